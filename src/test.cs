/*
 * Adds a LineRenderer in Start and redraws it each frame as a moving sine wave. Point i sits at x
 * = 0.5·i, y = sin(i + time), so the default 20 points span x from 0 to 9.5.
 */
using UnityEngine;

public class test : MonoBehaviour {

    public Color c1 = Color.yellow;
    public Color c2 = Color.red;
    public int lengthOfLineRenderer = 20;

    void Start()
    {

        LineRenderer lineRenderer = this.gameObject.AddComponent<LineRenderer>();
        lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
        lineRenderer.SetColors(c1, c2);
        lineRenderer.SetWidth(0.2f, 0.2f);
        lineRenderer.SetVertexCount(lengthOfLineRenderer);
    }

    void Update()
    {
        LineRenderer lineRenderer = GetComponent<LineRenderer>();
        for (int i = 0; i < lengthOfLineRenderer; i++)
        {
            var pos = new Vector3(i * 0.5f, Mathf.Sin(i + Time.time), 0.0f);

            lineRenderer.SetPosition(i, pos);
        }



    }

}
