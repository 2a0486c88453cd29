/*
 * Switches to the scene named MainScene as soon as this object awakes.
 */
using UnityEngine;

public class Preload : MonoBehaviour
{
    private void Awake()
    {
        Application.LoadLevel("MainScene");
    }
}
