/*
 * Animates a wave surface by rewriting mesh heights each frame from the original vertices, using a
 * sine term that moves with time plus Perlin noise, then recalculating normals for lighting.
 */
using UnityEngine;

public class olas : MonoBehaviour
{
    public float scale = 0.1f;

    public float speed = 1.0f;
    public float noiseStrength = 1f;
    public float noiseWalk = 1f;

    Vector3[] baseHeight;


    void Update()
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;

         // Caching the first-frame vertices keeps offsets from stacking up frame after frame.
         if (baseHeight == null)
         {
             baseHeight = mesh.vertices;
         }

         Vector3[] vertices = new Vector3[baseHeight.Length];
// mete el frame   añadele tiempo   y los vertices los agarro de los originales
         for (int i=0;i<vertices.Length; i++)
         {
             Vector3 vertex = baseHeight[i];
             // Example: with scale 0.1, the sine term moves a vertex at most 0.1 up or down.
             vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
             vertex.y += Mathf.PerlinNoise(baseHeight[i].x + noiseWalk, baseHeight[i].y + Mathf.Sin(Time.time * 0.1f)) * noiseStrength;
             vertices[i] = vertex;
         }

         mesh.vertices = vertices;
         mesh.RecalculateNormals();

        
    }
}
