/*
 * Caches the screen size and the first CannonController found in the scene when it starts.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    private Vector2 screenSize;
    private CannonController controller;

    // Use this for initialization
    void Start()
    {
        screenSize = new Vector2(Screen.width, Screen.height);
        controller = FindObjectOfType<CannonController>();
    }
}
