/*
 * Rotates the object every frame by pos, read as Euler degrees per frame, so the speed follows the
 * frame rate.
 */
using UnityEngine;

public class dondur : MonoBehaviour
{
    public Vector3 pos;
    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        transform.Rotate(pos.x, pos.y, pos.z);
    }
}
