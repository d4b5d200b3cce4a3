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
        canli = true;
        cevir = true;
        // degis schedules itself again each time it runs, so this one call keeps the direction
        // alternating until the object is destroyed.
        Invoke("degis", derece);
        Destroy(gameObject, 30f);
    }

    // Update is called once per frame
    void Update()
    {
        if (canli == true)
        {
            if (cevir == true)
            {
                transform.Translate(gonder, speed, 0f);
            }
            else
            {
                transform.Translate(gonder, -speed, 0f);
            }
        }
    }

    private void degis()
    {
        if (cevir == true)
        {
            cevir = false;
        }
        else
        {
            cevir = true;
        }
        Invoke("degis", derece);
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Top" && canli == true)
        {
            canli = false;
            oyunkontrol.instance.vurulansayi++;
            oyunkontrol.instance.yenivurulan++;
            oyunkontrol.instance.sayiKontrol();
            oyunkontrol.instance.kusOldu();
            // Switching to Dynamic lets the physics engine move the body now that Update no longer
            // translates it.
            GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
            GetComponentInChildren<Animator>().enabled = false;
            Destroy(gameObject, 5f);
        }
    }
}
