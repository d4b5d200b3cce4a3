/*
 * Moves the object every frame by gonder horizontally and speed vertically, flipping the vertical
 * direction every derece seconds, and destroys it after 30 seconds. A collision with a
 * "Top"-tagged object while canli clears canli so movement stops, updates counters and calls methods on
 * oyunkontrol.instance, hands the body to physics, disables the child Animator and destroys the
 * object 5 seconds later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Bird : MonoBehaviour
{
    public bool canli;
    public float speed;
    public float derece;
    public float gonder;
    private bool cevir;

    // Start is called before the first frame update
    void Start()
    {
        this.canli = true;
        this.cevir = true;
        // degis schedules itself again each time it runs, so this one call keeps the direction
        // alternating until the object is destroyed.
        base.Invoke("degis", this.derece);
        UnityEngine.Object.Destroy(base.gameObject, 30f);
    }

    // Update is called once per frame
    void Update()
    {
        if (this.canli == true)
        {
            if (this.cevir == true)
            {
                base.transform.Translate(gonder, speed, 0f);
            }
            else
            {
                base.transform.Translate(gonder, -speed, 0f);
            }
        }
    }

    private void degis()
    {
        if (this.cevir == true)
        {
            this.cevir = false;
        }
        else
        {
            this.cevir = true;
        }
        base.Invoke("degis", this.derece);
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Top" && this.canli == true)
        {
            this.canli = false;
            oyunkontrol.instance.vurulansayi++;
            oyunkontrol.instance.yenivurulan++;
            oyunkontrol.instance.sayiKontrol();
            oyunkontrol.instance.kusOldu();
            // Switching to Dynamic lets the physics engine move the body now that Update no longer
            // translates it.
            base.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
            base.GetComponentInChildren<Animator>().enabled = false;
            UnityEngine.Object.Destroy(base.gameObject, 5f);
        }
    }
}
