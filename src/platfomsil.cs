/*
 * Fades the sprite out step by step and turns its polygon collider off 1.5 seconds after start, so
 * the platform stops colliding while it may still be visible.
 */
using UnityEngine;

public class platfomsil : MonoBehaviour
{
    #region Variables

    public float speed;
    private SpriteRenderer sp;


    #endregion

    #region Methods

    private void Start()
    {

        sp = GetComponent<SpriteRenderer>();
        silmeyebasla();
        Invoke("coliderkapa", 1.5f);
    }

    private void silmeyebasla()  //sp Sprite Renderer'i silmeye basla
    {
        // Reschedules itself every speed seconds with no end. Each call lowers alpha by 0.05, so
        // from full opacity the sprite is invisible after 20 calls, for example 2 s at a speed of
        // 0.1.
        Invoke("silmeyebasla", speed);
        sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, sp.color.a - 0.05f);
    }

    private void coliderkapa()
    {
        if(GetComponent<PolygonCollider2D>()){
        GetComponent<PolygonCollider2D>().enabled=false;}
    }

    #endregion
}
