/*
 * Swings the object back and forth around z by speed degrees per frame, so the rate depends on
 * frame rate. Degis flips the direction every derece seconds by rescheduling itself through
 * Invoke, and dustu removes the Rigidbody2D.
 */
using UnityEngine;

public class Donduryanlara : MonoBehaviour
{
    public float speed;
    public float derece;
    bool sol;


    // Use this for initialization
    void Start()
    {
        sol = true;
        Invoke("Degis", derece);
    }

    void Update()
    {
        if (sol)
        {
            transform.Rotate(0, 0, speed);
        }
        else
        {
            transform.Rotate(0, 0, -speed);
        }
        
    }

    void Degis()
    {
        if(sol)
        {
            sol = false;
        }
        else
        {
            sol = true;
        }
        Invoke("Degis", derece);
    }

   public void dustu()
    {
        Destroy(GetComponent<Rigidbody2D>());
    }
}
