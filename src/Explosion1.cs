/*
 * A variant of the projectile explosion: any collision starts a single delayed blast. The blast
 * always pushes rigidbodies not tagged "Top" within explosionRadius and switches affected ragdolls
 * out of animation. It then spawns explo, hides kapat and strips physics so the object stops
 * interacting, and destroys the object 3 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Explosion1 : MonoBehaviour
{

    public GameObject explo;
    public GameObject kapat;
    Transform myTransform;
    public float explosionDelay = 2f;

    public float explosionForce = 300f;
    public float explosionRadius = 10f;

    // Use this for initialization
    void Awake()
    {
        kapat.SetActive(true);
        myTransform = transform;
    }


    /// <summary>
    /// Set on the first collision so that repeated contacts during the delay do not start more
    /// coroutines.
    /// </summary>
    bool carpti;

    void OnCollisionEnter2D(Collision2D other)
    {
        if (!carpti)
        {
            carpti = true;
            StartCoroutine(DestroyObject());
        }
    }

    IEnumerator DestroyObject()
    {
        yield return new WaitForSeconds(explosionDelay);

        // Find all the colliders within the explosion radius.
        Collider2D[] colliders = Physics2D.OverlapCircleAll(myTransform.position, explosionRadius);

        // Go through and find their rigidbodies.
        foreach (Collider2D objects in colliders)
        {
            if (objects)
            {
                if (objects.GetComponent<Rigidbody2D>() != null)
                {
                  
                    if (objects.tag != "Top")
                    {
                        AddExplosionForce(objects.GetComponent<Rigidbody2D>());
                    }
                }

                // Any layer 8 collider with StickDetect, pushed or not, has its root's Ragdoll put
                // into AnimatorFalse.
                if (objects.gameObject.layer == 8 && objects.gameObject.GetComponent<StickDetect>() != null)
                {

                    objects.gameObject.GetComponent<StickDetect>().root.GetComponent<Ragdoll>().AnimatorFalse();

                }

               

            }




        }

        Instantiate(explo, transform.position + new Vector3(0f, 0f, 1f), Quaternion.identity);

        Carpmavar();
    }

    void AddExplosionForce(Rigidbody2D target)
    {
        Vector2 distanceVector = target.transform.position - myTransform.position;
        // Linear falloff: with radius 10, a body 5 units away receives half of explosionForce, and
        // bodies at or beyond the radius receive none.
        float effect = Mathf.Clamp(1 - (distanceVector.magnitude / explosionRadius), 0f, 1f);
        target.AddForce(distanceVector.normalized * explosionForce * effect);
    }

    void Carpmavar()
    {
        kapat.SetActive(false);

        Destroy(GetComponent<Rigidbody2D>());
        Destroy(GetComponent<CircleCollider2D>());
        

        // The object stays for 3 s without physics and with kapat hidden, and destroyET then
        // removes it.
        Invoke("destroyET", 3);
    }

    void destroyET()
    {
        Destroy(gameObject);
    }
}
