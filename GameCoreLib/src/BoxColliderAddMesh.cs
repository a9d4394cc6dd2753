/*
 * Builds visible copies of the colliders under this GameObject. AddMesh first destroys copies from
 * an earlier run and makes sure a container object exists, then walks the descendants depth first.
 * Each BoxCollider, CapsuleCollider, or MeshCollider with a MeshFilter gets a Cube or Capsule
 * prefab, loaded through HKResLoad and parented under the container. The copy is then matched to
 * the source's size and placement. Every copy is recorded in m_colliderObjects, which ClearObject
 * uses to destroy them and the walk uses to skip them.
 */
using UnityEngine;
using System.Collections.Generic;


public class BoxColliderAddMesh : MonoBehaviour
{
    //BoxCollider
    public GameObject m_collider;

    /// <summary>
    /// Copies made by this component. The list is hidden in the Inspector but stays public, and
    /// ClearObject and DeleteObject empty it.
    /// </summary>
    [HideInInspector]
    public List<Transform> m_colliderObjects = new List<Transform>();


    /// <summary>
    /// 创建物体
    /// </summary>
    public void AddMesh()
    {
        // Old copies are removed first so that repeated calls do not stack duplicates.
        ClearObject();
        // Unity's overloaded null check also catches a container destroyed by DeleteObject, so a
        // fresh one is made after that call.
        if (m_collider == null)
        {
            // A new GameObject sits at the scene root with identity rotation, so local positions
            // under it equal world positions.
            m_collider = new GameObject();
            m_collider.transform.localScale = Vector3.one;
            m_collider.transform.localPosition = Vector3.zero;
        }
        //开始创建
        CreateMeshByCollider(this.gameObject.transform);
    }

    /// <summary>
    /// 遍历下面所有子物体
    /// </summary>
    /// <param name="_transform"></param>
    public void CreateMeshByCollider(Transform _transform)
    {
        // Iterating a Transform yields only its direct children, and the recursive call reaches
        // deeper levels. Transforms already in m_colliderObjects, such as copies when the
        // container lies under this object, are skipped along with their whole subtree.
        foreach (Transform _tf in _transform)
        {
            //检查是否有mesh
            if (m_colliderObjects.Contains(_tf) == false)
            {
                //boxCollider
                BoxCollider boxCollider = _tf.GetComponent<BoxCollider>();
                // One object may carry several collider kinds, and then it gets one copy for each
                // kind.
                if (boxCollider != null)
                {
                    CreateCube(boxCollider.transform, boxCollider);
                }
                //CapsuleCollider
                CapsuleCollider capsuleCollider = _tf.GetComponent<CapsuleCollider>();
                if (capsuleCollider != null)
                {
                    CreateCapsuleCollider(capsuleCollider.transform, capsuleCollider);
                }
                //MeshCollider
                MeshCollider collider = _tf.GetComponent<MeshCollider>();
                if (collider != null)
                {
                    MeshFilter filter = collider.GetComponent<MeshFilter>();
                    // Mesh colliders are shown as a box of the mesh's bounds; objects without a
                    // MeshFilter are skipped.
                    if (filter != null)
                    {
                        CreateCube(collider.transform, filter);
                    }
                }
                //递归
                CreateMeshByCollider(_tf);
            }
        }
    }

    /// <summary>
    /// 清除对象
    /// </summary>
    void ClearObject()
    {
        //清除对象
        foreach (Transform _transform in m_colliderObjects)
        {
            if (_transform != null)
            {
                // DestroyImmediate removes the object at once. The null check skips copies that
                // were already destroyed, which Unity reports as null.
                DestroyImmediate(_transform.gameObject);
            }
        }
        m_colliderObjects.Clear();
    }

    /// <summary>
    /// 创建碰撞体
    /// </summary>
    /// <param name="_tranform"></param>
    /// <param name="_collider"></param>
    void CreateCube(Transform _tranform, BoxCollider _collider)
    {
        GameObject _cube = HKResLoad.GetInstance().Load("Cube", true, AssetBundleType.Prefab, "HKTest", false) as GameObject;
        _cube.transform.parent = m_collider.transform;

        Vector3 _rotation = _tranform.eulerAngles;
        _cube.transform.localEulerAngles = _rotation;
        Vector3 _scale = _tranform.lossyScale;
        Vector3 _position = _tranform.position;
        Vector3 _size = _collider.size;
        Vector3 _center = _collider.center;

        // The prefab's own collider is reset to unit size and zero center, so the copy's
        // localScale alone sets its extent.
        _cube.GetComponent<BoxCollider>().size = Vector3.one;
        _cube.GetComponent<BoxCollider>().center = Vector3.zero;

        // For example, lossyScale (2,1,1) and size (1,2,3) give localScale (2,2,3).
        _cube.transform.localScale = new Vector3(_scale.x * _size.x, _scale.y * _size.y, _scale.z * _size.z);
        float _x = _position.x;
        float _y = _position.y;
        float _z = _position.z;
        // The collider center is scaled per axis, then rotated by the source's world rotation.
        // Center (0.5,0,0), scale (2,1,1) and a 90° Y rotation give an offset of (0,0,-1), so a
        // pivot at (5,0,0) puts the copy at (5,0,-1).
        Vector3 _offset = Quaternion.Euler(_rotation.x, _rotation.y, _rotation.z) * new Vector3(_center.x * _scale.x, _center.y * _scale.y, _center.z * _scale.z);

        _cube.name = _tranform.gameObject.name;
        _position = new Vector3(_x,_y,_z)+ _offset;
        // This is written as a local position under m_collider. It equals the world position when
        // the container has an identity transform, as the one created by AddMesh does.
        _cube.transform.localPosition = _position;
        m_colliderObjects.Add(_cube.transform);
    }

    /// <summary>
    /// This works like the BoxCollider overload, except that size and center come from the shared
    /// mesh's local bounds, and rotation and scale are read as local values.
    /// </summary>
    void CreateCube(Transform _tranform, MeshFilter _meshFilter)
    {
        GameObject _cube = HKResLoad.GetInstance().Load("Cube", true, AssetBundleType.Prefab, "HKTest", false) as GameObject;
        _cube.transform.parent = m_collider.transform;

        Vector3 _rotation = _tranform.localEulerAngles;
        _cube.transform.localEulerAngles = _rotation;
        Vector3 _scale = _tranform.localScale;
        Vector3 _position = _tranform.position;
        Vector3 _size = _meshFilter.sharedMesh.bounds.size;
        Vector3 _center = _meshFilter.sharedMesh.bounds.center;

        _cube.GetComponent<BoxCollider>().size = Vector3.one;
        _cube.GetComponent<BoxCollider>().center = Vector3.zero;
        
        _cube.transform.localScale = new Vector3(_scale.x * _size.x, _scale.y * _size.y, _scale.z * _size.z);
        float _x = _position.x;
        float _y = _position.y;
        float _z = _position.z;
        Vector3 _offset = Quaternion.Euler(_rotation.x, _rotation.y, _rotation.z) * new Vector3(_center.x * _scale.x, _center.y * _scale.y, _center.z * _scale.z);

        _cube.name = _tranform.gameObject.name;
        _position = new Vector3(_x, _y, _z) + _offset;
        _cube.transform.localPosition = _position;
        m_colliderObjects.Add(_cube.transform);
    }

    public void CreateCapsuleCollider(Transform _transform, CapsuleCollider _capsuleCollider)
    {
        // The capsule is placed at the source's world position but takes the source's local
        // rotation and scale.
        GameObject _cap = HKResLoad.GetInstance().Load("Capsule", true, AssetBundleType.Prefab, "HKTest", false) as GameObject;
        _cap.transform.parent = m_collider.transform;
        _cap.transform.position = _transform.position;
        _cap.transform.localEulerAngles = _transform.localEulerAngles;
        _cap.transform.localScale = _transform.localScale;

        CapsuleCollider _collider = _cap.GetComponent<CapsuleCollider>();
        _collider.center = Vector3.zero;
        // Radius and height are copied as they are. The source's center offset is not carried
        // over, so the capsule is centered on the source object's pivot.
        _collider.radius = _capsuleCollider.radius;
        _collider.height = _capsuleCollider.height;

        m_colliderObjects.Add(_cap.transform);
    }

    /// <summary>
    /// 删除对象
    /// </summary>
    public void DeleteObject()
    {
        // Only the tracked list is cleared here. The copies go away because Unity destroys
        // children together with the container.
        m_colliderObjects.Clear();
        DestroyImmediate(m_collider);
    }
}
