/*
 * Keeps a thrown spear turned along its flight: every frame its rotation follows its Rigidbody2D's
 * velocity, as Cannonball does. Explosion removes it once the spear has stuck.
 */
using UnityEngine;

public class aci : MonoBehaviour
{
    Rigidbody2D rigid;

    void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        Vector2 v = rigid.velocity;
        float angle = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }
}
