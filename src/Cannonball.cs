/*
 * A projectile that keeps its sprite pointed along its flight and is destroyed on its first
 * collision. Its collider and trail start off and turn on 0.03 s after spawn, so it cannot collide
 * with anything in that time.
 */
using UnityEngine;

public class Cannonball : MonoBehaviour
{
    #region Variables

    Rigidbody2D rigid;
    public GameObject trailObject;
    public BoxCollider2D col;

    #endregion

    #region Methods

    private void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
        trailObject.SetActive(false);
        col.enabled = false;
        Invoke("ac", 0.03f);
    }

    private void Update()
    {
        Vector2 v = rigid.velocity;
        // Example: a velocity of (1,1) gives 45° and (0,-1) gives -90°; a zero velocity gives 0,
        // which faces right.
        float angle = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

    void ac()
    {

        trailObject.SetActive(true);
        col.enabled = true;
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        Destroy(gameObject);

    }

    #endregion
}
