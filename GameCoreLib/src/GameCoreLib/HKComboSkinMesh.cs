using System.Collections.Generic;
using UnityEngine;

namespace GameCoreLib
{
    /// <summary>
    /// 换装合并: puts the given skinned meshes together into one skinned mesh on the skeleton,
    /// with their materials in the same order. The parts themselves are left as they are (they
    /// belong to the pooled source models).
    /// </summary>
    public class HKComboSkinMesh
    {
        public void Combo(GameObject _skeleton, SkinnedMeshRenderer[] _avatars)
        {
            if (null == _skeleton || null == _avatars)
            {
                return;
            }

            List<CombineInstance> combines = new List<CombineInstance>();
            List<Material> materials = new List<Material>();
            for (int index = 0; index < _avatars.Length; index++)
            {
                SkinnedMeshRenderer avatar = _avatars[index];
                // A part whose renderer was not found is skipped.
                if (null == avatar || null == avatar.sharedMesh)
                {
                    continue;
                }

                for (int sub = 0; sub < avatar.sharedMesh.subMeshCount; sub++)
                {
                    CombineInstance combine = new CombineInstance();
                    combine.mesh = avatar.sharedMesh;
                    combine.subMeshIndex = sub;
                    combines.Add(combine);
                }
                materials.AddRange(avatar.sharedMaterials);
            }

            SkinnedMeshRenderer target = _skeleton.GetComponent<SkinnedMeshRenderer>();
            if (null == target)
            {
                target = _skeleton.AddComponent<SkinnedMeshRenderer>();
            }

            // A new mesh each time, so a shared part mesh is never overwritten.
            Mesh mesh = new Mesh();
            mesh.name = _skeleton.name;
            mesh.CombineMeshes(combines.ToArray(), false, false);
            target.sharedMesh = mesh;
            target.sharedMaterials = materials.ToArray();
        }
    }
}
