/*
 * Applies the same sine-plus-Perlin height offset as a wave effect to the mesh, but only once in
 * Start, using the Time.time of that moment, so the surface keeps that shape afterwards.
 */
using UnityEngine;

public class Poly : MonoBehaviour 
{
    public float scale = 0.1f;
    public float speed = 1.0f;
    public float noiseStrength = 1f;
    public float noiseWalk = 1f;

    Vector3[] baseHeight;



    void Start() 
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;

        if (baseHeight == null)
        {
            baseHeight = mesh.vertices;
        }

        // Offsets are built from the untouched base heights into a new array, then assigned to the
        // mesh in one go, and normals are recalculated so shading follows the new shape.
        Vector3[] vertices = new Vector3[baseHeight.Length];

        for (int i = 0; i < vertices.Length; i++)
        {
            Vector3 vertex = baseHeight[i];
            vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
            vertex.y += Mathf.PerlinNoise(baseHeight[i].x + noiseWalk, baseHeight[i].y + Mathf.Sin(Time.time * 0.1f)) * noiseStrength;
            vertices[i] = vertex;
        }

        mesh.vertices = vertices;
        mesh.RecalculateNormals();
        
    }

}
