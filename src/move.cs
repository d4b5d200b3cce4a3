/*
 * Moves the object back and forth along one axis, chosen once at start; each frame applies the
 * direction flags from last frame, then resets them from the current position.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    public bool yukari;
    bool yukaricik;
    bool asagiIn;
    bool solaGit;
    bool sagaGit;
    public float speed = 0.01f;
    // Use this for initialization
    void Start()
    {
        // Integer Range excludes the maximum, so roll is 0 or 1 and each axis has even odds.
        int roll = Random.Range(0, 2);
        if (roll == 1)
        {
            yukari = true;
        }
        else
        {
            yukari = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (yukaricik)
        {
            // Steps are speed units per frame, not scaled by frame time.
            transform.Translate(0, speed, 0);
        }
        if (asagiIn)
        {
            transform.Translate(0, -speed, 0);
        }
        if (solaGit)
        {
            transform.Translate(speed, 0, 0);
        }
        if (sagaGit)
        {
            transform.Translate(-speed, 0, 0);
        }

        if (yukari)
        {
            if (transform.position.y < 3 && !asagiIn)
            {
                yukaricik = true;
            }
            else
            {
                yukaricik = false;
                asagiIn = true;
            }

            // Dropping below 0 clears the descent flag, so the next frame climbs again, keeping y
            // between about 0 and 3.
            if (transform.position.y < 0)
            {
                asagiIn = false;
            }
        }
        else
        {
            if (transform.position.x < 6 && !solaGit)
            {
                sagaGit = true;
            }
            else
            {
                sagaGit = false;
                solaGit = true;
                if (transform.position.x > 6)
                {
                    solaGit = false;
                    sagaGit = true;
                }
            }

            // Below 3 forces +x until x passes 6, then -x, so x cycles between 3 and 6.
            if (transform.position.x < 3)
            {
                solaGit = true;
                sagaGit = false;
            }
        }
    }
}
