/*
 * Scrolls this renderer's main texture leftward, using a negative speed, only while
 * GeneralManager.Scene equals 4.
 */
using UnityEngine;

public class ParallaxBackground2 : MonoBehaviour
{
    public float ScrollSpeedX = -0.06f;

    void Start()
    {
        // Initial offset is twice the speed: -0.12.
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(ScrollSpeedX * 2, 0));
    }

    void Update()
    {
        if (GeneralManager.Scene == 4)
        {
            float offset = Time.time * ScrollSpeedX;
            GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
        }
    }
}
