/*
 * Sits on each body part of a ragdoll and turns collisions into game events through the Ragdoll on
 * root. It does nothing once that Ragdoll's canHit is false. A Top ball is ignored while
 * oyunkontrol.instance.araver is set; otherwise it removes an enemy helmet, scores a head shot,
 * breaks the figure, starts the player's one-time countdown or damages a giant. A DevFinal contact
 * lets a giant win, and a ParasutColider contact lands a parachutist.
 */
using UnityEngine;

public class StickDetect : MonoBehaviour
{
    #region Variables

    public GameObject root;
    public bool head;

    /// <summary>
    /// Stops the same head part from scoring HeadShot twice.
    /// </summary>
    private bool headTek;
    bool genelTek;
    #endregion

    #region Methods

    private void Start()
    {
        headTek = true;
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {

        if (root.GetComponent<Ragdoll>().canHit)  // asadus yada dev cisimler içindi
        {
            // DevKazandi leaves canHit set, so destroying the DevFinal object is what keeps this
            // from firing again.
            if (coll.gameObject.tag == "DevFinal" && root.GetComponent<Ragdoll>().devmi)
            {
                root.GetComponent<Ragdoll>().DevKazandi();
                Destroy(coll.gameObject);
                Debug.Log("dev kazndi");
            }

            if (coll.gameObject.tag == "Top" && !oyunkontrol.instance.araver)
            {
                if (!root.GetComponent<Ragdoll>().devmi)  //Asadus
                {
                    if (head)  //head shot
                    {
                        if (headTek)
                        {
                            if (root.GetComponent<Ragdoll>().canHit)  //root.GetComponent<Ragdoll>().canHit daha önceden bize döden ve kasklı adam varsa
                            {
                                // A head hit on a helmeted figure scores nothing. The ball is
                                // destroyed, and further down the same hit removes the helmet.
                                if (root.GetComponent<Ragdoll>().root.GetComponent<enemy>().DusmanKask)  //kask
                                {
                                    Destroy(coll.gameObject);
                                }
                                else    //Player head shot
                                {
                                    headTek = false;
                                    oyunkontrol.instance.HeadShot();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!root.GetComponent<Ragdoll>().Player)
                        {
                            // Body hits on figures other than the player reset headShotKac to
                            // zero; body hits on the player leave it as it is.
                            oyunkontrol.instance.headShotKac = 0;
                        }
                    }

                    if (root.GetComponent<Ragdoll>().Player)  //player
                    {
                        if (PlayerPrefs.GetInt("kask") == 0)
                        {
                            // Happens once per saved state. The first hit without a helmet, while
                            // firsat and Levelmi are both 0, sets firsat and calls
                            // FinaliciGeriSayim instead of breaking the player; later hits break
                            // it.
                            if (PlayerPrefs.GetInt("firsat") == 0 && PlayerPrefs.GetInt("Levelmi") == 0)
                            {
                                PlayerPrefs.SetInt("firsat", 1);
                                oyunkontrol.instance.FinaliciGeriSayim();

                            }
                            else
                            {
                                root.GetComponent<Ragdoll>().AnimatorFalse();
                            }
                        }
                        else
                        {
                            // With a helmet, AnimatorFalse keeps the body intact and leaves the
                            // outcome to playerDie.
                            root.GetComponent<Ragdoll>().AnimatorFalse();
                        }
                    }
                    else
                    {
                        // The first ball on a helmeted enemy only strips the helmet and hides its
                        // object; the next ball breaks the figure.
                        if (root.GetComponent<Ragdoll>().root.GetComponent<enemy>().DusmanKask)  //enemy kask
                        {
                            root.GetComponent<Ragdoll>().root.GetComponent<enemy>().DusmanKask = false;
                            root.GetComponent<Ragdoll>().root.GetComponent<enemy>().kask.SetActive(false);
                            Destroy(coll.gameObject);
                        }
                        else  //enemy normal
                        {
                            root.GetComponent<Ragdoll>().AnimatorFalse();
                        }
                    }
                }
                else  //dev can
                {
                    if (root.GetComponent<Ragdoll>().canHit)
                    {
                        // Example: a can of 30 needs three counted hits at least 0.3 s apart.
                        // Contacts inside that window skip the subtraction but still reach the
                        // death check and the slider update.
                        if (!root.GetComponent<Ragdoll>().devinbool)
                        {
                            root.GetComponent<Ragdoll>().devinBoolKapat();
                            root.GetComponent<Ragdoll>().can -= 10;
                        }

                        if (root.GetComponent<Ragdoll>().can <= 0)
                        {
                            // Clamped so the slider never shows a negative value. devmefta clears
                            // canHit, so later balls are ignored.
                            root.GetComponent<Ragdoll>().can = 0;
                            root.GetComponent<Ragdoll>().devmefta();
                        }

                        root.GetComponent<Ragdoll>().sliderkontrol();
                    }

                }
            }

            if (coll.gameObject.tag == "ParasutColider" && root.GetComponent<Ragdoll>().parasutcu)
            {
                oyunkontrol.instance.parasutluYereDegdi();
                // Disabling Donduryanlara only stops its Unity callbacks; dustu is still called
                // directly on it right after.
                root.GetComponent<Ragdoll>().root.GetComponent<Donduryanlara>().enabled = false;
                root.GetComponent<Ragdoll>().root.GetComponent<Donduryanlara>().dustu();
                Debug.Log("yere degdi");
            }

            if (PlayerPrefs.GetInt("GorevTanimi") == 1)
            {
            }
        }
    }

    #endregion
}
