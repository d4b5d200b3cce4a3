/*
 * Sets up one stickman when the scene starts and handles its death once. Start reads PlayerPrefs
 * flags to add movement and show or hide the helmet. Die swaps the intact body objects for their
 * broken counterparts and reports the hit to oyunkontrol.instance, which then decides the next
 * enemy. It also plays a random death clip and either schedules this object's removal or hands off
 * to PlayerHealth when this is the player.
 */
using UnityEngine;

public class enemy : MonoBehaviour {

    public Animator stickmanAnimator;
    public GameObject platform, Fakeplatform, canon, fakeCanon, ayak, fakeayak, yay, yaydie, okdie;
    public bool canli, okcu;
    public AudioSource FirstSound, SecondSound;
    public AudioClip[] adamses;
    public AudioClip[] kirilmases;
    public int posne;
    public bool DusmanKask;
    public GameObject kask;
    public bool kaskvarmi;
    public bool hareketedebilir;
    void Start()
    {

        // Only non-"Player" objects get movement or a helmet, and each needs both the PlayerPrefs
        // flag and its own inspector flag set.
        if (gameObject.tag != "Player")
        {
            if (PlayerPrefs.GetInt("Hareket") == 1 && hareketedebilir)
            {
                gameObject.AddComponent<move>();
            }
            if (PlayerPrefs.GetInt("Kaskli") == 1 && kaskvarmi)
            {
                DusmanKask = true;
            }
            else
            {
                DusmanKask = false;
            }
            // kask is used in both branches, so it must be assigned on every non-player, even one
            // that never shows a helmet.
            if (DusmanKask)
            {
                kask.SetActive(true);
            }
            else
            {
                kask.SetActive(false);
            }
        }

        
        // canli is set for player and enemies alike; Die treats it as a one-time guard.
        canli = true;

        if (okcu)
        {
            yay.SetActive(true);
            yaydie.SetActive(false);
        }
    }


    public void Die () {



        // The guard makes a second hit do nothing, so score, counters and sound run once per
        // death.
        if (canli)
        {

            canli = false;
            if (GetComponent<Donduryanlara>())
            {
                Destroy(GetComponent<Donduryanlara>());
            }

            platform.SetActive(false);
            Fakeplatform.SetActive(true);
            ayak.SetActive(false);
            fakeayak.SetActive(true);
            if (stickmanAnimator != null)
            {
                stickmanAnimator.enabled = false;
            }


            // Counters are updated before sayiKontrol runs so that it sees this kill.
            oyunkontrol.instance.hangiPos = posne;
            oyunkontrol.instance.vurulansayi++;
            oyunkontrol.instance.yenivurulan++;
            oyunkontrol.instance.sayiKontrol();

            // Exactly one of two oyunkontrol follow-ups runs, chosen by whether "GorevTanimi" is
            // 1.
            if (PlayerPrefs.GetInt("GorevTanimi") != 1)
            {
                oyunkontrol.instance.enemyHazirla();
            }
            else
            {
                oyunkontrol.instance.parasutcuGeberdi();
            }


            // A CannonController component is required here. An enemy is removed 5 s later, while
            // the player instead calls playerDie.
            if (GetComponent<CannonController>().playermi == false)
            {
                Destroy(gameObject, 5.0f);
            }
            else
            {
                GetComponent<PlayerHealth>().playerDie();
            }

            // Random.Range with ints excludes the maximum, so any index from 0 to Length-1 can be
            // picked; an empty array would throw.
            FirstSound.PlayOneShot(adamses[Random.Range(0, adamses.Length)]);

            if (okcu)
            {

                yay.SetActive(false);
                // Unparenting keeps the broken bow and okdie in the scene after this object is
                // destroyed.
                yaydie.transform.parent = null;
                okdie.transform.parent = null;
                yaydie.SetActive(true);


            }
            else
            {

                canon.SetActive(false);
                fakeCanon.SetActive(true);
            }
        }

        // This sits outside the guard, so it runs on every Die call.
        if (GetComponent<move>())
        {
            Destroy(GetComponent<move>());
        }

    }


    /// <summary>
    /// Does the same body swap as Die without the guard, scoring or sound, and it swaps the cannon
    /// even for archers.
    /// </summary>
    public void playerParcalanma()
    {
        platform.SetActive(false);
        Fakeplatform.SetActive(true);
        canon.SetActive(false);
        fakeCanon.SetActive(true);
        ayak.SetActive(false);
        fakeayak.SetActive(true);
    }
}
