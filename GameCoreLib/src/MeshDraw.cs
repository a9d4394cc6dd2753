/*
 * Draws short-lived flat shapes (rectangle, thin line, trapezoid, ring sector) on this object's
 * own mesh in the XZ plane, extending along local +Z from the object's origin. Start must run
 * before any draw call, because it creates the mesh and takes the material that SetColor tints.
 * Each draw call clears the mesh, moves the object to the given point and rebuilds the vertices
 * and triangles. It then starts a coroutine that empties the mesh after lastTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MeshFilter),typeof(MeshRenderer))]
public class MeshDraw : MonoBehaviour {

    private Mesh mesh;
    Vector3[] vertices;
    int[] triangles;
    public static Color COLOR_GREEN = new Color(1, 0, 0, 0.2f);
    public static Color COLOR_RED = new Color(1, 0, 0, 0.2f);

    Material meshMaterial;

    Material _material;
    

    Vector3 point = Vector3.right;
    int numberOfPoint = 10;

    /// <summary>
    /// Seconds a drawn shape stays before ClearMeshInfo empties the mesh.
    /// </summary>
    float lastTime = 1f;
    // Use this for initialization
    void Start()
    {
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        mesh = new Mesh();
        meshFilter.mesh = mesh;
        mesh.name = "areaMesh";

        // Reading .material gives this renderer its own material instance, so SetColor tints only
        // this object.
        _material = GetComponent<MeshRenderer>().material;
        _material.color = COLOR_GREEN;
    }
    void AdjustPosition(Vector3 srcPosi)
    {
        // Lifts the shape 0.1 units above the given point. srcPosi is a struct copy, so the
        // caller's vector is unchanged.
        srcPosi.y += 0.1f;
        this.transform.position = srcPosi;
    }
    //绘制矩形扇区
    public void DrawRect(Vector3 srcPosi, float pRectWidth, float pRectHeight)
    {
        mesh.Clear();

        AdjustPosition(srcPosi);


        // Rectangle centred on local X, running from the origin to pRectHeight along +Z. The two
        // triangles share vertices 0 and 2.
        vertices = new Vector3[]{
            new Vector3(pRectWidth /2 ,0,0 ),  //1
            new Vector3(-pRectWidth /2 ,0,0 ), //2
            new Vector3(-pRectWidth /2,0, pRectHeight),  //3
            new Vector3(pRectWidth  /2 ,0,pRectHeight),  //4
        };

        triangles = new int[] {
        0, 1, 2,//1-2-3顶点
         0, 2, 3,//1-3-4顶点
        };

        mesh.vertices = vertices;
        mesh.triangles = triangles;

        mesh.RecalculateBounds();


        StartCoroutine(ClearMeshInfo());
    }

    //绘制直线
    public void DrawLine(Vector3 srcPosi, float pLineLenth)
    {
        // A line is a rectangle 0.1 units wide.
        DrawRect(srcPosi, 0.1f, pLineLenth);
    }

    //绘制梯形
    public void DrawTrapezoid(Vector3 srcPosi, float pRectWidth, float pRectHeight, float cutLength)
    {
        mesh.Clear();

        AdjustPosition(srcPosi);

        // The near edge is narrowed by cutLength at each end: width 4 with cut 1 gives a near edge
        // from -1 to 1 and a far edge from -2 to 2.
        vertices = new Vector3[]{
            new Vector3(pRectWidth /2  - cutLength,0,0 ),  //1
            new Vector3(-pRectWidth /2 + cutLength,0,0 ), //2
            new Vector3(-pRectWidth /2,0, pRectHeight),  //3
            new Vector3(pRectWidth  /2 ,0,pRectHeight),  //4
        };

        triangles = new int[] {
        0, 1, 2,//1-2-3顶点
         0, 2, 3//1-3-4顶点
        };

        mesh.vertices = vertices;
        mesh.triangles = triangles;

        mesh.RecalculateBounds();

        StartCoroutine(ClearMeshInfo());
    }


    public void SetColor(Color color)
    {
        _material.color = color;
    }

    //绘制扇形
    /// <summary>
    /// 绘制扇形
    /// </summary>
    /// <param name="srcPosi">起始点</param>
    /// <param name="radiusLong">扇形长半径</param>
    /// <param name="radiusShort">扇形小半径</param>
    /// <param name="angle">扇形角度</param>
    /// <param name="useMiniAngle">未使用</param>
    public void DrawSector(Vector3 srcPosi, float radiusLong, float radiusShort, float angle,bool useMiniAngle)
    {
        mesh.Clear();

        AdjustPosition(srcPosi);


        // Each use turns a vector 1 degree about Y, from +X toward -Z.
        Matrix4x4 matrix4X4 = GetYAxisMatrix(1);
        Vector3 startVector = new Vector3(radiusShort, 0, 0);
        Vector3 endVector = new Vector3(radiusLong, 0, 0);
        List<Vector3> vector3List = new List<Vector3>();
        
        vector3List.Add(startVector);
        vector3List.Add(endVector);
        // One step per degree, rounded up. An angle of 90 gives 90 steps and 182 points,
        // alternating inner and outer radius.
        for (int i = 0; i < angle / (1f); i++)
        {
            Vector3 tempStartVector = matrix4X4.MultiplyVector(startVector);
            Vector3 tempEndVector = matrix4X4.MultiplyVector(endVector);

            vector3List.Add(tempStartVector);
            vector3List.Add(tempEndVector);

          

            startVector = tempStartVector;
            endVector = tempEndVector;

        }


        List<Vector3> tempList = new List<Vector3>();
        List<int> tempIntList = new List<int>();
        // Each consecutive triple of points becomes one triangle with its own vertex copies, so
        // 182 points give 180 triangles.
        for (int i = 2; i < vector3List.Count; i++)
        {
            tempList.Add(vector3List[i - 2]);
            tempList.Add(vector3List[i - 1]);
            tempList.Add(vector3List[i]);
        }

        int counts = tempList.Count / 3;
        for (int i = 0; i < counts; i++)
        {
            // Neighbouring strip triangles run in opposite directions, so every odd one is
            // reversed to keep all faces wound the same way.
            if (i % 2 == 0)
            {
                tempIntList.Add(i * 3 );
                tempIntList.Add(i * 3 + 1);
                tempIntList.Add(i * 3 + 2);
            }
            else
            {
                tempIntList.Add(i * 3 + 2);
                tempIntList.Add(i * 3 + 1);
                tempIntList.Add(i * 3 );
            }
        }

        for (int i = 0; i < tempList.Count; i++)
        {
            // The points span yaw 0 to angle from +X. Turning them by 270 minus half the angle
            // centres the sector on local +Z, like the rectangle.
            tempList[i] = Quaternion.Euler(0, 270-angle/2, 0) * tempList[i];
        }

        mesh.vertices = tempList.ToArray();
        mesh.triangles = tempIntList.ToArray();

        mesh.RecalculateBounds();


        StartCoroutine(ClearMeshInfo());
    }

    public Matrix4x4 GetYAxisMatrix(float angle)
    {
        // Degrees become radians here. m33 stays zero, which is harmless because MultiplyVector
        // uses only the 3x3 part.
        Matrix4x4 matrix4X4 = new Matrix4x4()
        {
            m00 = Mathf.Cos(angle / 180f * Mathf.PI),//第一行
            m02 = Mathf.Sin(angle / 180f * Mathf.PI),
            m20 = -Mathf.Sin(angle / 180f * Mathf.PI),//第三行
            m22 = Mathf.Cos(angle / 180f * Mathf.PI),
            m11 = 1
        };

        return matrix4X4;
    }

    IEnumerator ClearMeshInfo()
    {
        yield return new WaitForSeconds(lastTime);
        mesh.Clear();
    }
}
