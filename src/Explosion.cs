/*
 * Handles a projectile's impact. Touching another "Top"-tagged object destroys this one at once.
 * Any other contact plays the hit sound and, on the first such contact only, starts a timer. After
 * explosionDelay, the timer pushes nearby rigidbodies (only when "Levelmi" is 0), spawns the explo
 * effect and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Explosion : MonoBehaviour
{

    public GameObject explo;
    public GameObject kapat;
    Transform myTransform;
    

    public float explosionDelay = 2f;

    public float explosionForce = 300f;
    public float explosionRadius = 10f;
    AudioSource ses;
    public AudioClip saplanma;
    float depth;
    /// <summary>
    /// Ensures that only the first non-"Top" collision starts the explosion coroutine; later hits
    /// only replay the sound.
    /// </summary>
    bool carpti;

    // Use this for initialization
    void Awake()
    {
        ses = GetComponent<AudioSource>();
        kapat.SetActive(true);
        myTransform = transform;
    }


    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Top")
        {
            Destroy(gameObject);
            Debug.Log("TOP_TOPA_DEGDİ_+++++++++++++++++++++++++_"+other.gameObject.name);
        }
        else
        {
        	Debug.Log("TOPPATLADI_+++++++++++++++++++++++++_" + other.gameObject.name); 
            ses.PlayOneShot(saplanma);
            if (!carpti)
            {
                carpti = true;
                StartCoroutine(DestroyObject());
            }
         
           
     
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
            // Checks for a null collider and skips bodies tagged "Top", so other projectiles are
            // not pushed.
            if (objects && objects.GetComponent<Rigidbody2D>() != null)
            {
                if (objects.tag != "Top")
                {
                   AddExplosionForce(objects.GetComponent<Rigidbody2D>());
                }
                        
                    }

                    


        }
     
        
        


        
            // The effect is placed one unit further along z than the projectile.
            Instantiate(explo, transform.position + new Vector3(0f, 0f, 1f), Quaternion.identity);
            
            Carpmavar();
        
    }

    void AddExplosionForce(Rigidbody2D target)
    {
        if (PlayerPrefs.GetInt("Levelmi")==0)
        {
            Vector2 distanceVector = target.transform.position - myTransform.position;
            // The force falls off linearly to zero at the radius. For example, with radius 10 and
            // a body 4 units away, the effect is 0.6, giving 180 of the 300 force.
            float effect = Mathf.Clamp(1 - (distanceVector.magnitude / explosionRadius), 0f, 1f);
            target.AddForce(distanceVector.normalized * explosionForce * effect);
        }
        
    }

    void Carpmavar()
    {
        // Removes the physics and spin components first. Destroy takes effect at the end of the
        // frame, and the whole object follows.
        Destroy(GetComponent<BoxCollider2D>());
        Destroy(GetComponent<Rigidbody2D>());
        Destroy(GetComponent<CircleCollider2D>());
        
      
        if (GetComponent<dondur>())
        {
            Destroy(GetComponent<dondur>());
        }
        if(GetComponent<aci>())
        {
            Destroy(GetComponent<aci>());
        }
        Destroy(gameObject);

    }

    void destroyET()
    {
       
    }
}
