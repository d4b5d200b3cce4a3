/*
 * Drives a figure built from Rigidbody2D parts. The parts stay static while the Animator moves
 * them and turn dynamic when the figure breaks. StickDetect on each part calls in here when a ball
 * hits, and canHit makes each reaction happen only once. Regular enemies break at once and the
 * player depends on the kask flag. A giant (devmi) loses can until devmefta breaks it, counts the
 * hit and stops its walk through CannonController.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ragdoll : MonoBehaviour
{
    #region Variables

    public GameObject root;
    public bool Player;
    public Rigidbody2D[] bodies;
    public bool canHit;

    /// <summary>
    /// The giant's health. Each counted hit elsewhere lowers it by 10, and sliderkontrol copies it
    /// into canslider.
    /// </summary>
    public float can;
    public bool devmi;
    /// <summary>
    /// True for 0.3 s after a counted giant hit. While it is set, further ball contacts do no
    /// damage, so one ball touching several parts costs only 10.
    /// </summary>
    public bool devinbool;
    public Slider canslider;

    public bool parasutcu;

    #endregion

    #region Methods

    private void Start()
    {
        for (int i = 0; i < bodies.Length; i++)
        {
            // Static parts ignore physics, so only the Animator moves them until a hit switches
            // them to dynamic.
            bodies[i].bodyType = RigidbodyType2D.Static;
        }
        canHit = true;

        if (devmi)
        {
            sliderkontrol();
        }
    }

    public void devmefta()
    {
        // Cleared first, so any later ball contact on the dead giant is ignored.
        canHit = false;
        oyunkontrol.instance.yenivurulan++;
        oyunkontrol.instance.vurulansayi++;
        oyunkontrol.instance.sayiKontrol();
        oyunkontrol.instance.devOldu();

        GetComponent<Animator>().enabled = false;

        root.GetComponent<CannonController>().yurumesonlandir = true;

        for (int i = 0; i < bodies.Length; i++)
        {
            bodies[i].bodyType = RigidbodyType2D.Dynamic;
        }
    }

    public void DevKazandi()
    {
        Debug.Log("FAIL_____________________________Stck_Devkazandi");
        oyunkontrol.instance.fail1();
        GetComponent<Animator>().enabled = false;
        root.GetComponent<CannonController>().yurumesonlandir = true;
    }

    public void sliderkontrol()
    {
        canslider.value = can;
    }

    public void AnimatorFalse()  //Parçalanmalarının kontrolü
    {
        if (canHit)
        {
            if (Player)
            {
                // With a helmet the body stays intact and canHit is off for only 1 s through tr.
                // playerDie runs in both cases and chooses between death and kaskkapat.
                if (PlayerPrefs.GetInt("kask") == 0)
                {
                    canHit = false;
                    GetComponent<Animator>().enabled = false;
                    root.GetComponent<enemy>().playerParcalanma();
                    for (int i = 0; i < bodies.Length; i++)
                    {
                        bodies[i].bodyType = RigidbodyType2D.Dynamic;
                    }
                }
                else
                {
                    canHit = false;
                    Invoke("tr", 1);
                }
                root.GetComponent<PlayerHealth>().playerDie();
            }
            else
            {
                canHit = false;
                root.GetComponent<enemy>().Die();
                for (int i = 0; i < bodies.Length; i++)
                {
                    bodies[i].bodyType = RigidbodyType2D.Dynamic;
                }

            }

        }
    }

    void tr()
    {
        canHit = true;
    }

    public void devinBoolKapat()
    {
        devinbool = true;
        Invoke("devinBoolAc", 0.3f);
    }

    public void devinBoolAc()
    {
        devinbool = false;
    }
    #endregion
}
