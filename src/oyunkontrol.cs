/*
 * Runs one gameplay scene. Start reads saved settings and counters from PlayerPrefs. The class
 * then spawns enemies, tracks bullets, hits and headshots, and ends the round through Win1 or
 * fail1, which hand off to finalkontrol after two seconds. Start picks one of three modes from the
 * "Levelmi" and "iskele" keys: a challenge mode that spawns from per-type quotas up to
 * "LevelHedefSayisi" enemies, an iskele mode that spawns archers at fixed slots, and a default
 * mode whose enemy type ramps with the spawn count cikansayi. Death callbacks route through
 * enemyHazirla, which schedules the next spawn with Invoke. When bullets first run out, a paused
 * countdown offers a rewarded video; watching it resumes play or adds five bullets, and declining
 * fails a challenge round.
 */
using System.Collections;
using System.Collections.Generic;
using SA.Analytics.Google;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Awake stores this object in the static instance, so the last copy to wake in a scene is the one
/// reached through oyunkontrol.instance.
/// </summary>
public class oyunkontrol : MonoBehaviour
{
    public static oyunkontrol instance;
    /// <summary>
    /// Indexed 0 to 6 by YeniDusmanYukleme, matching the PlayerPrefs keys "0" to "6". The loop in
    /// enemyHazirla indexes prefkontrol by every index of this array, so prefkontrol must be at
    /// least as long.
    /// </summary>
    public GameObject[] Dusmanlar;
    /// <summary>
    /// Ground spawn points; Random.Range(0, pos.Length) uses an exclusive int upper bound, so any
    /// entry can be picked and the index stays in range.
    /// </summary>
    public Transform[] pos;

    public Text vurulansayitext;
    public Text para;
    public Text aciklamatext;
    public Text gerisayimText;
    public Text secondtext;                
    /// <summary>
    /// Kill count. enemyHazirla picks spawn delays from it, and Win1 and fail1 add it to lifetime
    /// stats and test it against unlock thresholds.
    /// </summary>
    public int vurulansayi;         
    /// <summary>
    /// Enemies spawned this round. In the challenge mode it is compared with "LevelHedefSayisi"; in
    /// the default mode it selects the prefab band in EnemyYukle.
    /// </summary>
    private int cikansayi;
    public GameObject enemy;
    public GameObject enemyokcu;
    public GameObject headShotpanel;
    public GameObject aciklamaPanel;
    public GameObject iskele;
    public GameObject enemyParasutcu;
    public GameObject kus;
    public GameObject dev;
    public GameObject devamPanel;
    public GameObject enemywarokcu;
    public GameObject enemywaratesli;
    public GameObject enemywarmizrak;


    private int ranNum;
    private int ranNum2;

    /// <summary>
    /// EnemyYukle spawns only while this is true; Win1 and fail1 clear it so no spawn follows the
    /// end of a round.
    /// </summary>
    public bool oyunaktif;
    /// <summary>
    /// False in the challenge mode, so Start skips the first EnemyYukle there and the first spawn
    /// waits for AciklamaPanelKapat.
    /// </summary>
    public bool oyunhazir;
    /// <summary>
    /// When set, Awake leaves oyunhazir at its serialized value, and Start skips all panel setup.
    /// </summary>
    public bool burasiMenu;
    /// <summary>
    /// kaskkontrol and kaskkapat loop from index 1, so kask[0] is not toggled by this class.
    /// </summary>
    public GameObject[] kask;
    [Header("Player Settings")]
    public Ragdoll playerStck;
    /// <summary>
    /// True while the continue countdown runs. FinalVideoizle clears it so the coroutine's end does
    /// not treat the player as having declined.
    /// </summary>
    private bool videokontrol;



    /// <summary>
    /// Unity runs every Awake in a loaded scene before any Start, so instance and the zeroed
    /// counters are ready before other objects' Start methods call in.
    /// </summary>
    void Awake()
    {
        yenivurulan = 0;
        birkeregirme = false;
        headShotDevam = false;
        instance = this;
        cikansayi = 0;
        vurulansayi = 0;
        if (!burasiMenu)
        {
            // In the challenge mode the round waits for the description panel, so no enemy is
            // spawned from Start.
            if(PlayerPrefs.GetInt("Levelmi") ==1)
            {
                oyunhazir = false;
            }
            else
            {
                oyunhazir = true;
            }
            
        }

    
    }



    /// <summary>
    /// Enemy type indices whose saved quota was positive at Start. The list is not refilled, so
    /// spent types stay listed and are filtered by prefkontrol in enemyHazirla.
    /// </summary>
    public List<int> aktifdusman = new List<int>();
    /// <summary>
    /// Rebuilt by enemyHazirla from types that still have quota, then consumed and cleared by
    /// YeniDusmanYukleme one second later.
    /// </summary>
    public List<int> secilendusman = new List<int>();

    void Start()
    {

        secilendusman.Clear();
        aktifdusman.Clear();
        // Each positive saved quota makes that type eligible. Example: keys "0"=3, "2"=0 and "4"=2
        // give aktifdusman {0, 4}.
        if (PlayerPrefs.GetInt("0") > 0)
        {
            aktifdusman.Add(0);
        }
        if (PlayerPrefs.GetInt("1") > 0)
        {
            aktifdusman.Add(1);
        }
        if (PlayerPrefs.GetInt("2") > 0)
        {
            aktifdusman.Add(2);
        }
        if (PlayerPrefs.GetInt("3") > 0)
        {
            aktifdusman.Add(3);
        }
        if (PlayerPrefs.GetInt("4") > 0)
        {
            aktifdusman.Add(4);
        }
        if (PlayerPrefs.GetInt("5") > 0)
        {
            aktifdusman.Add(5);
        }
        if (PlayerPrefs.GetInt("6") > 0)
        {
            aktifdusman.Add(6);
        }




        // Working copy of the same quotas that YeniDusmanYukleme decrements, leaving the saved
        // values untouched. The array is not allocated here, so its serialized length must be at
        // least seven.
        prefkontrol[0] = PlayerPrefs.GetInt("0");
        prefkontrol[1] = PlayerPrefs.GetInt("1");
        prefkontrol[2] = PlayerPrefs.GetInt("2");
        prefkontrol[3] = PlayerPrefs.GetInt("3");
        prefkontrol[4] = PlayerPrefs.GetInt("4");
        prefkontrol[5] = PlayerPrefs.GetInt("5");
        prefkontrol[6] = PlayerPrefs.GetInt("6");




        // Starts tracking through the SA.Analytics.Google Manager; FinalVideoizle later sends an
        // event through Manager.Client.
        Manager.StartTracking();
        oyundevam = true;
        araver = false;
        mermikontrolicin = false;

        // With "kalicikask" set, helmet 2 is re-enabled every round before kaskkontrol reads
        // "kask" and "hangikask" below.
        if(PlayerPrefs.GetInt("kalicikask") == 1)
        {
            PlayerPrefs.SetInt("kask", 1);
            PlayerPrefs.SetInt("hangikask", 2);
        }

        // Per-round resets. newSpears is cleared so only this round's unlocks raise it,
        // DeathMatchHeadShot3 counts this round's headshots, and firsat at 0 allows one second
        // chance per round.
        PlayerPrefs.SetInt("newSpears", 0);
        PlayerPrefs.SetInt("DeathMatchHeadShot3", 0);
        PlayerPrefs.SetInt("firsat", 0);

        // One play counter per mode; "deathmatchOynama" feeds the 30- and 100-play unlocks in
        // fail1.
        if (PlayerPrefs.GetInt("Levelmi") == 1)
        {
            PlayerPrefs.SetInt("challengeOynama", PlayerPrefs.GetInt("challengeOynama") + 1);
        }
        else if (PlayerPrefs.GetInt("iskele") == 1)
        {
            PlayerPrefs.SetInt("warOynama", PlayerPrefs.GetInt("warOynama") + 1);
        }
        else
        {
            PlayerPrefs.SetInt("deathmatchOynama", PlayerPrefs.GetInt("deathmatchOynama") + 1);
        }
        
        headShotKac = 0;
        savasaBasla = false;
        mermiBitti = false;
        // The iskele mode switches EnemyYukle and enemyHazirla to the archer path through
        // okcuCikar.
        if (PlayerPrefs.GetInt("iskele") == 1)
        {
            okcuCikar = true;

            iskele.SetActive(true);
            Debug.Log("iskele acildı");
        }
        else
        {
            okcuCikar = false;
    
            iskele.SetActive(false);
            Debug.Log("iskele kapatıldı");
        }

        if (!burasiMenu)
        {
            devamPanel.SetActive(false);
            // Challenge setup: the description panel is shown and bullet and target counters are
            // loaded from the level's keys.
            if (PlayerPrefs.GetInt("Levelmi") ==1)
            {
                parasutcuzemin.SetActive(true);
                devcollider.SetActive(true);
                aciklamabaslik.text = "challenge " + PlayerPrefs.GetInt("Bolum");
                aciklamatext.text = "" + PlayerPrefs.GetString("aciklama");

                aciklamaPanel.SetActive(true);
                atilanmermi = 0;
                vurulantarget = 0;
                mermisayisi = PlayerPrefs.GetInt("MermiSayisi");
                targetText.text = "" + PlayerPrefs.GetInt("LevelHedefSayisi");
                MermiSayisiText.text = "" + mermisayisi;

                // With "MermiVar" at 0 the bullet counter is hidden, and AtilanmermiGuncelle does
                // not count shots either.
                if (PlayerPrefs.GetInt("MermiVar") == 0)
                {
                    
                    MermiSayisiPanel.SetActive(false);
                }
                else
                {
                    MermiSayisiPanel.SetActive(true);
                }
                targetTextPanel.SetActive(true);
            }
            else
            {
                devcollider.SetActive(false);
                aciklamaPanel.SetActive(false);
                MermiSayisiPanel.SetActive(false);
                targetTextPanel.SetActive(false);
                parasutcuzemin.SetActive(false);
            }
        }

        
        genelAtilanMermiSayisi = 0;
        cikandev = 0;
        cikankus = 0;
        cikanparasut = 0;
        headshotSayisi = 0;
        pos1Sayi = 0;
        pos2Sayi = 0;
        pos3Sayi = 0;
        okcuicinilk = false;
        oyunaktif = true;
        // sayiKontrol reads finalkontrol.instance, so that object must exist before this Start
        // runs.
        if (oyunhazir)
        {
            headShotpanel.SetActive(false);
            EnemyYukle();
            sayiKontrol();
        }
        kaskkontrol();

        // "Ses" at 0 means full volume; any other value mutes all audio.
        if (PlayerPrefs.GetInt("Ses") == 0)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }

        // The multi-ball buttons are optional in a scene; without this check cokluTopKontrolu
        // would dereference a null button.
        if (coklutopButonu != null)
        {
            cokluTopKontrolu();
        }




    }

    /// <summary>
    /// Costs 10 from "para" and only applies when the flag is not already set. Example: para 25
    /// becomes 15 and coklutop becomes 1, then the buttons refresh.
    /// </summary>
    public void CokluTopAl()
    {
        if(PlayerPrefs.GetInt("para") >= 10 && PlayerPrefs.GetInt("coklutop")==0)
        {
            PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 10);
            PlayerPrefs.SetInt("coklutop", 1);
            cokluTopKontrolu();
        }
    }
    /// <summary>
    /// Outside the menu scene it clears the multi-ball flag and refreshes the buttons; in the menu
    /// it does nothing.
    /// </summary>
    public void cokluTopKapat()
    {
        if (!burasiMenu)
        {
            PlayerPrefs.SetInt("coklutop", 0);
            cokluTopKontrolu();
        }
    }
    


    /// <summary>
    /// The button shows when the player can afford it (para of 10 or more) or already owns it. The
    /// active look shows when owned, the price object otherwise. Example: para 5 with coklutop 0
    /// hides the button.
    /// </summary>
    public void cokluTopKontrolu()
    {
        if(PlayerPrefs.GetInt("para") >= 10 || PlayerPrefs.GetInt("coklutop") == 1)
        {
            coklutopButonu.SetActive(true);


            if(PlayerPrefs.GetInt("coklutop") == 1)
            {
                coklutopButonuAktif.SetActive(true);
                coklutopParaobjesi.SetActive(false);
            }
            else
            {
                coklutopButonuAktif.SetActive(false);
                coklutopParaobjesi.SetActive(true);
            }

        }
        else
        {
            coklutopButonu.SetActive(false);
        }
    }


    private int mermisayisi;
    private int atilanmermi;
    private int vurulantarget;
    private int cikanparasut;
    private int cikankus;
    private int cikandev;
    /// <summary>
    /// Shots fired this round; it is the divisor of the hit percentage in Win1 and fail1.
    /// </summary>
    public int genelAtilanMermiSayisi;
    /// <summary>
    /// Hit percentage computed by fail1.
    /// </summary>
    public int h2;
    public Text statsAtilan;
    public Text statsVurulan;
    public Text StatsYuzde;

    /// <summary>
    /// Counts a shot only in bullet-limited rounds; the counter text shows bullets left. Example:
    /// with mermisayisi 10, the tenth shot makes atilanmermi 10 and triggers the out-of-bullets
    /// handling.
    /// </summary>
    public void AtilanmermiGuncelle()
    {
        if (PlayerPrefs.GetInt("MermiVar") ==1)
        {
            
            atilanmermi++;
            MermiSayisiText.text = "" + (mermisayisi - atilanmermi);
            Debug.Log("AtilanmermiGuncelle");
            // mermikontrolicin latches so shots past the limit do not trigger this again until a
            // rewarded video clears it.
            if (atilanmermi >= mermisayisi && mermikontrolicin == false)
            {
                mermikontrolicin = true;
                

                // The first exhaustion in a round opens the second-chance countdown after 3
                // seconds. Because firsat is then 1, a later exhaustion, such as after the five
                // bonus bullets, takes the else branch and fails after 3 seconds.
                if (PlayerPrefs.GetInt("firsat") == 0)
                {
                    
                    PlayerPrefs.SetInt("firsat", 1);
                    mermiBitti = true;


                    Invoke("FinaliciGeriSayim", 3);
                    araver = true;

                    Debug.Log("FAIL___________fırsat" + PlayerPrefs.GetInt("firsat"));
                    
                }
                else
                {
                    mermiBitti = true;

                    MermiSayisiText.text = "0";

                    Invoke("fail1", 3);
                    Debug.Log("FAIL_____________________________oyunkontrol_AtilanmermiGuncelle");
                    print("Merm bitti");
                }
            }
        }

    }

    
    /// <summary>
    /// The display is clamped at zero, but vurulantarget keeps growing. Example: target 5 after 6
    /// hits shows 0. It is called from YeniDusmanYukleme and HeadShot.
    /// </summary>
    public void LevelTargetGuncelle()
    {
        vurulantarget++;

        int kalan = PlayerPrefs.GetInt("LevelHedefSayisi") - vurulantarget;

        if (kalan > 0)
        {
            targetText.text = "" + kalan;
        }
        else
        {       
            targetText.text = "0";
        }

    }


    /// <summary>
    /// With "kask" at 1, only kask[hangikask] is shown. A "hangikask" of 0 or outside the array
    /// leaves every helmet hidden. Example: hangikask 2 in a four-entry array activates only
    /// kask[2].
    /// </summary>
    public void kaskkontrol()
    {
        if (PlayerPrefs.GetInt("kask") == 1)
        {
            for (int i = 1; i < kask.Length; i++)
            {
                if (i == PlayerPrefs.GetInt("hangikask"))
                {
                    kask[i].SetActive(true);
             
                }
                else
                {
                    kask[i].SetActive(false);
             
                }
            }

        }
        else
        {
            for (int i = 1; i < kask.Length; i++)
            {           
                    kask[i].SetActive(false);         
            }

        }


    }

    /// <summary>
    /// Clears both helmet keys so the next kaskkontrol also shows none.
    /// </summary>
    public void kaskkapat()
    {
        PlayerPrefs.SetInt("kask", 0);
        PlayerPrefs.SetInt("hangikask", 0);


        for (int i = 1; i < kask.Length; i++)
        {
            kask[i].SetActive(false);
        }
    }


    /// <summary>
    /// Both texts show the same sum of this object's yenivurulan and the extra coins held by
    /// finalkontrol.
    /// </summary>
    public void sayiKontrol()
    {
        int skor = yenivurulan + finalkontrol.instance.extrapara;
        vurulansayitext.text = "" + skor;
        para.text = "" + skor;
    }






    /// <summary>
    /// Each death callback only funnels into enemyHazirla, which decides the delay and the spawner.
    /// </summary>
    public void parasutcuGeberdi()
    {
        enemyHazirla();

    }

    public void kusOldu()
    {
        enemyHazirla();
    }

    public void devOldu()
    {
        enemyHazirla();
    }


    /// <summary>
    /// In the challenge mode it collects every type that is both in aktifdusman and still has
    /// working quota, then spawns one second later through YeniDusmanYukleme.
    /// </summary>
    public void enemyHazirla()
    {
        if(PlayerPrefs.GetInt("Levelmi")==1)
        {
       
            for (int i = 0; i < Dusmanlar.Length; i++)
            {
                if(aktifdusman.Contains(i) && prefkontrol[i]>0)
                {
                    secilendusman.Add(i);
                    
                }        
            }
            Invoke("YeniDusmanYukleme", 1);

        }
        else if (okcuCikar)
        {
            EnemyYukle();
        }

        else if (vurulansayi < 5)
        {
            Invoke("EnemyYukle", 3);
        }
        else if (vurulansayi >= 5 && vurulansayi < 10)
        {
            Invoke("EnemyYukle", 1);
        }
        else if (vurulansayi >= 10 && vurulansayi < 16)
        {
            Invoke("EnemyYukle", .2f);
        }
        else if (vurulansayi >= 16 && vurulansayi < 23)
        {
            Invoke("EnemyYukle", 3);
        }
        else if (vurulansayi >= 23 && vurulansayi < 35)
        {
            Invoke("EnemyYukle", 1);
        }
        else if (vurulansayi >= 35)
        {
            Invoke("EnemyYukle", 1);
        }
    }


    /// <summary>
    /// The first call comes from the description panel path (AciklamaPanelKapat,
    /// LevelIcinDusmanYukle, enemyHazirla), not from a death. birkeregirme therefore skips the
    /// target update once, and every later call counts one target.
    /// </summary>
    private void YeniDusmanYukleme()
    {

        Debug.Log("AktifDusmancount" + aktifdusman.Count);
        Debug.Log("SecilenDusmancount" + secilendusman.Count);

        if (!birkeregirme)
        {

            birkeregirme = true;

        }
        else
        {
            LevelTargetGuncelle();

        }

        Debug.Log("çikansayikaç" + cikansayi);
        // Spawns while cikansayi is below the target; the call after the last spawned enemy dies
        // wins the round. Example: target 3 spawns on calls 1 to 3 and calls Win1 on call 4.
        if (cikansayi < PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            if (okcuCikar)
            {

            }
            else
            {
                if (secilendusman.Count >0)
                {



                    // Picks one entry of secilendusman uniformly; the loop only copies
                    // secilendusman[hangisi] into hangiGelenint.
                    int hangisi = Random.Range(0, secilendusman.Count);



                    int hangiGelenint = 0;



                    for (int i = 0; i < secilendusman.Count; i++)
                    {

                        if (i == hangisi)
                        {
                            hangiGelenint = secilendusman[i];

                        }
                    }


                    // Types 2, 3 and 4 use parasutcuPos, kusPos and devPos with the rotation of
                    // enemyParasutcu, kus and dev. The others use pos with no rotation. Each spawn
                    // takes one unit from that type's working quota.
                    if (hangiGelenint == 0)
                    {
                        Instantiate(Dusmanlar[0], pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                        prefkontrol[0]--;
                    }

                    if (hangiGelenint == 1)
                    {
                        Instantiate(Dusmanlar[1], pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                        prefkontrol[1]--;
                    }
                    if (hangiGelenint == 2)
                    {
                        Instantiate(Dusmanlar[2], parasutcuPos[Random.Range(0, parasutcuPos.Length)].position, enemyParasutcu.transform.rotation);
                        prefkontrol[2]--;
                    }
                    if (hangiGelenint == 3)
                    {
                        Instantiate(Dusmanlar[3], kusPos[Random.Range(0, kusPos.Length)].position, kus.transform.rotation);
                        prefkontrol[3]--;
                    }
                    if (hangiGelenint == 4)
                    {
                        Instantiate(Dusmanlar[4], devPos[Random.Range(0, devPos.Length)].position, dev.transform.rotation);
                        prefkontrol[4]--;
                    }
                    if (hangiGelenint == 5)
                    {
                        Instantiate(Dusmanlar[5], pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                        prefkontrol[5]--;
                    }
                    if (hangiGelenint == 6)
                    {
                        Instantiate(Dusmanlar[6], pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                        prefkontrol[6]--;
                    }

                    cikansayi++;
                }
                else
                {
                    print("secilen düsman listesinde adam yok ____ LEVEL HEDEF SAYıSı iLE CiKACAK DÜSMANLARıN SAYıSıNıN TOPLAMı AYNı OLMALı");
                }
            }

        }
        else
        {
            Win1();
        }
        // Cleared so the next enemyHazirla builds the eligible list from current quotas only.
        secilendusman.Clear();
    }

    /// <summary>
    /// "GorevTanimi" selects the challenge spawner: 0 uses the quota path through enemyHazirla, 1
    /// ParasutcuCikar, 2 KusCikar and 3 DevCikar. Any other value leaves the panel open and spawns
    /// nothing.
    /// </summary>
    public void AciklamaPanelKapat()
    {
        if (PlayerPrefs.GetInt("GorevTanimi") == 0)
        {
            aciklamaPanel.SetActive(false);
            LevelIcinDusmanYukle();
        }
        else if (PlayerPrefs.GetInt("GorevTanimi") == 1)
        {
            aciklamaPanel.SetActive(false);
            ParasutcuCikar();

        }
        else if (PlayerPrefs.GetInt("GorevTanimi") == 2)
        {
            aciklamaPanel.SetActive(false);
            KusCikar();

        }
        else if (PlayerPrefs.GetInt("GorevTanimi") == 3)
        {
            aciklamaPanel.SetActive(false);
            DevCikar();
        }
        // Scheduled for every value of "GorevTanimi", one second after the button press.
        Invoke("vurmayiAktifEt", 1);

    }

    /// <summary>
    /// Cleared in Start and raised by vurmayiAktifEt one second after the description panel closes.
    /// </summary>
    public bool savasaBasla;

    void vurmayiAktifEt()
    {
        savasaBasla = true;
    }

    /// <summary>
    /// With enemyHazirla's own one-second Invoke, the first quota enemy appears about two seconds
    /// after the panel closes.
    /// </summary>
    private void LevelIcinDusmanYukle()
    {
        Invoke("enemyHazirla", 1);
    }

    /// <summary>
    /// A parasutcu reaching the ground ends the round as a loss.
    /// </summary>
    public void parasutluYereDegdi()
    {
        fail1();
        Debug.Log("FAIL_____________________________oyunkontrol_parasutluYereDegdi");
    }

    /// <summary>
    /// Default mode: cikansayi selects the prefab and the Kaskli and Hareket keys, written just
    /// before Instantiate; Scale is 0 in every band. Bands: 0-9 enemy, 10-16 enemy with Hareket,
    /// 17-23 enemy with Kaskli, 24-35 enemywarokcu, 36-46 enemywarmizrak, 47-57 enemywaratesli,
    /// 58-68 enemy with Hareket, 69-79 enemywarokcu with Hareket, 80-90 enemywarmizrak with Kaskli,
    /// 91-101 enemywaratesli with Hareket, 102 and up enemy. Example: cikansayi 20 spawns enemy
    /// with Kaskli 1.
    /// </summary>
    public void EnemyYukle()
    {
        if (oyunaktif)
        {
            if (okcuCikar == false)
            {
                if (cikansayi < 10)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    int ran = Random.Range(0, pos.Length);
                    Instantiate(enemy, pos[ran].position, Quaternion.identity);
                  
                    Debug.Log("randCik " + ran);
                }
                else if (cikansayi >= 10 && cikansayi <= 16)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 1);
                    Instantiate(enemy, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi >= 17 && cikansayi <= 23)
                {
                    PlayerPrefs.SetInt("Kaskli", 1);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemy, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi >= 24 && cikansayi <= 35)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemywarokcu, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);

                }
                else if (cikansayi >= 36 && cikansayi <= 46)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemywarmizrak, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi >= 47 && cikansayi <= 57)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemywaratesli, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);

                }
                else if (cikansayi >= 58 && cikansayi <= 68)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 1);
                    Instantiate(enemy, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi >= 69 && cikansayi <= 79)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 1);
                    Instantiate(enemywarokcu, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi >= 80 && cikansayi <= 90)
                {
                    PlayerPrefs.SetInt("Kaskli", 1);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemywarmizrak, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);

                }
                else if (cikansayi >= 91 && cikansayi <= 101)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 1);
                    Instantiate(enemywaratesli, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi >= 102)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemy, pos[Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                cikansayi++;
            }
            else
            {
                // The first archer call places the opening archers through ilkOkcuYukleme. Later
                // calls place one archer at slot hangiPos, which this class does not change.
                if (okcuicinilk == false)
                {
                    okcuicinilk = true;
                    ilkOkcuYukleme();
                }
                else
                {
                    
                    


                    // The walk target's x is random between the slot's posMax and posMin x, at
                    // posMax's y and z. The slot index is stored in the spawned enemy's posne.
                    GameObject tutOk = Instantiate(enemyokcu, OkcuPos[hangiPos].position, enemyokcu.transform.rotation);
                    tutOk.GetComponent<CannonController>().YurumeTarget = new Vector3(Random.Range(posMax[hangiPos].position.x, posMin[hangiPos].position.x), posMax[hangiPos].position.y, posMax[hangiPos].position.z);
                    
                    tutOk.GetComponent<enemy>().posne = hangiPos;
                    cikansayi++;

                }
            }
        }
    }
    /// <summary>
    /// Reset to 0 in Start; they keep ilkOkcuYukleme from spawning more than once.
    /// </summary>
    private int pos1Sayi;
    private int pos2Sayi;
    private int pos3Sayi;

    /// <summary>
    /// On the first run all three counters are 0, so it places one archer at each of OkcuPos 1, 2
    /// and 3 and reschedules itself. It then raises all counters to 1. The rerun finds pos1Sayi at
    /// 1, spawns nothing and leaves them at 2, so OkcuPos, posMin and posMax need at least four
    /// entries. These archers do not add to cikansayi.
    /// </summary>
    void ilkOkcuYukleme()
    {

        if (pos1Sayi < 1)
        {
            GameObject tutOk1 = Instantiate(enemyokcu, OkcuPos[1].position, enemyokcu.transform.rotation);
            tutOk1.GetComponent<CannonController>().YurumeTarget = new Vector3(Random.Range(posMax[1].position.x, posMin[1].position.x), posMax[1].position.y, posMax[1].position.z);
            tutOk1.GetComponent<enemy>().posne = 1;
            if (pos2Sayi < 1)
            {
                GameObject tutOk2 = Instantiate(enemyokcu, OkcuPos[2].position, enemyokcu.transform.rotation);
                tutOk2.GetComponent<CannonController>().YurumeTarget = new Vector3(Random.Range(posMax[2].position.x, posMin[2].position.x), posMax[2].position.y, posMax[2].position.z);
                tutOk2.GetComponent<enemy>().posne = 2;
            }
            if (pos3Sayi < 1)
            {


                GameObject tutOk3 = Instantiate(enemyokcu, OkcuPos[3].position, enemyokcu.transform.rotation);
                tutOk3.GetComponent<CannonController>().YurumeTarget = new Vector3(Random.Range(posMax[3].position.x, posMin[3].position.x), posMax[3].position.y, posMax[3].position.z);
                tutOk3.GetComponent<enemy>().posne = 3;

            }



            Invoke("ilkOkcuYukleme", 1);
        }
        pos1Sayi++;
        pos2Sayi++;
        pos3Sayi++;
    }
    private int headshotSayisi;
    /// <summary>
    /// oyundevam makes the end-of-round work run once; whichever of Win1 and fail1 comes first
    /// wins. Each unlock block checks a threshold and its own one-time flag, then unlocks a weapon,
    /// raises newSpears, adds "spearFillEkle" to "spearFill" and sets "SilahKodu". When several
    /// unlock together, "SilahKodu" keeps the last one. Example: toplamHeadShot 16 with both flags
    /// unset unlocks Bicaks_3 then Bicaks_7, and ends with SilahKodu 7.
    /// </summary>
    public void Win1()
    {
        if (oyundevam)
        {
            oyundevam = false;
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 8)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot3") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot3", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_3", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 3);
                }
            }
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 15)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot15") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot15", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_7", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 7);
                }
            }

            if (PlayerPrefs.GetInt("Bolum") >= 8)
            {
                if (PlayerPrefs.GetInt("Bolum8") == 0)
                {
                    PlayerPrefs.SetInt("Bolum8", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_6", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 6);
                }
            }

            if (PlayerPrefs.GetInt("kasktoplam") >= 5)
            {
                if (PlayerPrefs.GetInt("kasktoplam5") == 0)
                {
                    PlayerPrefs.SetInt("kasktoplam5", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_9", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 9);
                }
            }

            if (PlayerPrefs.GetInt("toplamHeadShot") >= 25)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot25") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot25", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_10", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 10);
                }
            }


            if (PlayerPrefs.GetInt("Bolum") >= 14)
            {
                if (PlayerPrefs.GetInt("Bolum14") == 0)
                {
                    PlayerPrefs.SetInt("Bolum14", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_15", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 15);
                }
            }
            if (PlayerPrefs.GetInt("kasktoplam") >= 10)
            {
                if (PlayerPrefs.GetInt("kasktoplam10") == 0)
                {
                    PlayerPrefs.SetInt("kasktoplam10", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_16", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 16);
                }
            }
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 50)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot50") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot50", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_17", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 17);
                }
            }
            if (PlayerPrefs.GetInt("Bolum") >= 20)
            {
                if (PlayerPrefs.GetInt("Bolum20") == 0)
                {
                    PlayerPrefs.SetInt("Bolum20", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_18", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 18);
                }
            }

            // "next" is 1 after a win and 0 after a loss.
            PlayerPrefs.SetInt("next", 1);
            PlayerPrefs.SetInt("genelAtilan", PlayerPrefs.GetInt("genelAtilan") + genelAtilanMermiSayisi);
            PlayerPrefs.SetInt("genelOldurulen", PlayerPrefs.GetInt("genelOldurulen") + vurulansayi);


            // Integer percentage that truncates. Example: 7 kills from 20 shots gives 700 / 20 =
            // 35, shown as "% 35"; 7 from 30 gives 23.
            int stats = vurulansayi * 100;
            int stats2 = stats / genelAtilanMermiSayisi;
            statsAtilan.text = "" + genelAtilanMermiSayisi;
            statsVurulan.text = "" + vurulansayi;
            StatsYuzde.text = "% " + stats2;

            // Stops further spawns. Two seconds later Win2 passes yenivurulan to
            // finalkontrol.instance.Winner.
            oyunaktif = false;
            Invoke("Win2", 2);
        }

    }

    /// <summary>
    /// True from Start; the first of Win1 or fail1 clears it.
    /// </summary>
    private bool oyundevam;

    public void Win2()
    {
        finalkontrol.instance.Winner(yenivurulan);
    }
    // FAİL KODLARI
    public void fail1()
    {
        if (oyundevam)
        {
            oyundevam = false;
            if (PlayerPrefs.GetInt("DeathMatchHeadShot3") >= 3)
            {
                if (PlayerPrefs.GetInt("DeathMatchHeadShot3OK") == 0)
                {
                    PlayerPrefs.SetInt("DeathMatchHeadShot3OK", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_2", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 2);
                }
            }

            if (PlayerPrefs.GetInt("toplamHeadShot") >= 8)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot3") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot3", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_3", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 3);
                }
            }

            if (vurulansayi >= 25)
            {
                if (PlayerPrefs.GetInt("vurulansayi25") == 0)
                {
                    if (PlayerPrefs.GetInt("Levelmi") == 0)
                    {
                        PlayerPrefs.SetInt("vurulansayi25", 1);
                        PlayerPrefs.SetInt("newSpears", 1);
                        PlayerPrefs.SetInt("Bicaks_4", 1);
                        PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                        PlayerPrefs.SetInt("SilahKodu", 4);
                    }
                }
            }
            if (PlayerPrefs.GetInt("deathmatchOynama") >= 30)
            {
                if (PlayerPrefs.GetInt("deathmatchOynama30") == 0)
                {
                    PlayerPrefs.SetInt("deathmatchOynama30", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_5", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 5);
                }
            }
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 15)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot15") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot15", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_7", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 7);
                }
            }
            if (PlayerPrefs.GetInt("deathmatchOynama") >= 100)
            {
                if (PlayerPrefs.GetInt("deathmatchOynama100") == 0)
                {
                    PlayerPrefs.SetInt("deathmatchOynama100", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_8", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 8);
                }
            }
            if (PlayerPrefs.GetInt("kasktoplam") >= 5)
            {
                if (PlayerPrefs.GetInt("kasktoplam5") == 0)
                {
                    PlayerPrefs.SetInt("kasktoplam5", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_9", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 9);
                }
            }

            if (PlayerPrefs.GetInt("toplamHeadShot") >= 25)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot25") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot25", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_10", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 10);
                }
            }

            if (vurulansayi >= 75)
            {
                if (PlayerPrefs.GetInt("vurulansayi75") == 0)
                {
                    if (PlayerPrefs.GetInt("Levelmi") == 0)
                    {
                        PlayerPrefs.SetInt("vurulansayi75", 1);
                        PlayerPrefs.SetInt("newSpears", 1);
                        PlayerPrefs.SetInt("Bicaks_11", 1);
                        PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                        PlayerPrefs.SetInt("SilahKodu", 11);
                    }
                }
            }

            if (vurulansayi >= 200)
            {
                if (PlayerPrefs.GetInt("vurulansayi200") == 0)
                {
                    if (PlayerPrefs.GetInt("Levelmi") == 0)
                    {
                        PlayerPrefs.SetInt("vurulansayi200", 1);
                        PlayerPrefs.SetInt("newSpears", 1);
                        PlayerPrefs.SetInt("Bicaks_12", 1);
                        PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                        PlayerPrefs.SetInt("SilahKodu", 12);
                    }
                }
            }

            // These two unlocks need the iskele mode outside the challenge mode, with 75 or 100
            // kills.
            if (PlayerPrefs.GetInt("iskele") == 1 && PlayerPrefs.GetInt("Levelmi") == 0 && vurulansayi >= 75)
            {
                if (PlayerPrefs.GetInt("warsay75") == 0)
                {
                    PlayerPrefs.SetInt("warsay75", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_13", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 13);
                }
            }
            if (PlayerPrefs.GetInt("iskele") == 1 && PlayerPrefs.GetInt("Levelmi") == 0 && vurulansayi >= 100)
            {
                if (PlayerPrefs.GetInt("warsay100") == 0)
                {
                    PlayerPrefs.SetInt("warsay100", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_14", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 14);
                }
            }


            if (PlayerPrefs.GetInt("kasktoplam") >= 10)
            {
                if (PlayerPrefs.GetInt("kasktoplam10") == 0)
                {
                    PlayerPrefs.SetInt("kasktoplam10", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_16", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 16);
                }
            }
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 50)
            {
                if (PlayerPrefs.GetInt("toplamHeadShot50") == 0)
                {
                    PlayerPrefs.SetInt("toplamHeadShot50", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_17", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 17);
                }
            }




            PlayerPrefs.SetInt("next", 0);
            PlayerPrefs.SetInt("genelAtilan", PlayerPrefs.GetInt("genelAtilan") + genelAtilanMermiSayisi);
            PlayerPrefs.SetInt("genelOlunen", PlayerPrefs.GetInt("genelOlunen") + 1);
            PlayerPrefs.SetInt("genelOldurulen", PlayerPrefs.GetInt("genelOldurulen") + vurulansayi);
            // With no shots, the divisor becomes 1 and the percentage equals kills times 100.
            // Example: 3 kills and 0 shots shows "% 300".
            if(genelAtilanMermiSayisi == 0)
            {
                genelAtilanMermiSayisi = 1;
            }
            int stats = vurulansayi * 100;
            h2 = stats / genelAtilanMermiSayisi;
            Debug.Log("vurulansayi" + vurulansayi + "genelatilan" + genelAtilanMermiSayisi + "h2" + h2);

            statsAtilan.text = "" + genelAtilanMermiSayisi;
            statsVurulan.text = "" + vurulansayi;
            StatsYuzde.text = "% " + h2;



            oyunaktif = false;

            Debug.Log("fail oldu");
            // After two seconds fail2 hands yenivurulan to finalkontrol.instance.final.
            Invoke("fail2", 2);

            Debug.Log("bb");
        }

    }

    void fail2()
    {
        finalkontrol.instance.final(yenivurulan);
    }

    //Yeni Sistem

    public int yenivurulan;
    /// <summary>
    /// Cleared in Awake; YeniDusmanYukleme uses it to skip the target update on its first call.
    /// </summary>
    private bool birkeregirme;

    /// <summary>
    /// Adds to the lifetime headshot count. Only outside the iskele and challenge modes does it
    /// also add to the per-round count used by fail1.
    /// </summary>
    public void HeadShot()
    {
        PlayerPrefs.SetInt("toplamHeadShot", PlayerPrefs.GetInt("toplamHeadShot") + 1);


        if(PlayerPrefs.GetInt("iskele") == 0 && PlayerPrefs.GetInt("Levelmi") == 0)
        {
            PlayerPrefs.SetInt("DeathMatchHeadShot3", PlayerPrefs.GetInt("DeathMatchHeadShot3") + 1);
        }

        Invoke("headShotKapa", 2);


        // With "HeadShot" at 1, a headshot also counts toward the challenge target display.
        if (PlayerPrefs.GetInt("HeadShot") == 1)
        {
            headshotSayisi++;
            LevelTargetGuncelle();
        }
        // Multiplier: the first headshot jumps straight to 2x, then each one adds 1, and extrapara
        // grows by the new value. Example: two headshots show "2x" then "3x" and add 5 in total.
        // Start resets the multiplier to 0.
        headShotKac++;

        if (headShotKac <= 1)
        {
            headShotTextSayisi.text = "2x";
            headShotKac = 2;

        }
        else
        {
            headShotTextSayisi.text = "" +headShotKac+"x";
        }
        finalkontrol.instance.extrapara = finalkontrol.instance.extrapara + headShotKac;
        // Turning the panel off then on re-activates it even when it is already showing;
        // headShotKapa hides it two seconds after each headshot.
        headShotpanel.SetActive(false);
        headShotpanel.SetActive(true);
    }




    

    void headShotKapa()
    {
        headShotpanel.SetActive(false);
    }

    /// <summary>
    /// Enabled only in the challenge mode, where Start turns it on.
    /// </summary>
    public GameObject parasutcuzemin;
    public GameObject devcollider;

    /// <summary>
    /// Reschedules itself every 2 seconds until cikanparasut reaches the target. Example: target 4
    /// gives four spawns over 6 seconds, then it stops.
    /// </summary>
    public void ParasutcuCikar()
    {
        if (cikanparasut < PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Instantiate(enemyParasutcu, parasutcuPos[Random.Range(0, parasutcuPos.Length)].position, enemyParasutcu.transform.rotation);
            cikanparasut++;
            Invoke("ParasutcuCikar", 2);
        }
    }
    /// <summary>
    /// Spawns every 3 seconds while below the target. The Invoke sits outside the if, so it keeps
    /// rescheduling itself after the target without spawning.
    /// </summary>
    public void KusCikar()
    {
        if (cikankus < PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Instantiate(kus, kusPos[Random.Range(0, kusPos.Length)].position, kus.transform.rotation);
            cikankus++;
        }
        Invoke("KusCikar", 3);
    }
    /// <summary>
    /// Same pattern as ParasutcuCikar, with a 2-second step and devPos spawn points.
    /// </summary>
    public void DevCikar()
    {
        if (cikandev < PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Instantiate(dev, devPos[Random.Range(0, devPos.Length)].position, dev.transform.rotation);
            cikandev++;
            Invoke("DevCikar", 2);
        }
    }



    /// <summary>
    /// Outside the challenge mode it opens the continue panel unconditionally. In the challenge
    /// mode it opens it only while targets remain (target minus vurulantarget is above 0).
    /// Time.timeScale 0 freezes scaled time, and countdownTimer uses realtime waits, so it still
    /// counts down.
    /// </summary>
    public void FinaliciGeriSayim()
    {
        if (PlayerPrefs.GetInt("Levelmi") == 0)
        {
            secondtext.text = "Second Chance";
            araver = true;
            devamPanel.SetActive(true);
            StartCoroutine(countdownTimer());
            Time.timeScale = 0;
            Debug.Log("zaman");
            videokontrol = true;
        }
        else
        {
            int tutar = PlayerPrefs.GetInt("LevelHedefSayisi") - vurulantarget;

            if (tutar > 0)
            {
                secondtext.text = "add +5 ball";
                araver = true;
                devamPanel.SetActive(true);
                StartCoroutine(countdownTimer());
                Time.timeScale = 0;
                Debug.Log("zaman");
                videokontrol = true;
            }
        }
    }

    /// <summary>
    /// timeScale persists across scene loads, so it is restored before loading "Menu"; otherwise a
    /// paused continue panel would leave the menu frozen.
    /// </summary>
    public void HomeButon()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// Declining outside the challenge mode resumes play: time runs again, the panel hides,
    /// playerStck.AnimatorFalse is called and araver clears at once. In the challenge mode,
    /// declining ends the round through fail1 with the counter at 0.
    /// </summary>
    public void FinalVideoizlenmedi()
    {
        if (PlayerPrefs.GetInt("Levelmi") == 0)
        {
            Time.timeScale = 1;
            devamPanel.SetActive(false);
            playerStck.AnimatorFalse();
            araver = false;
        }
        else
        {
            devamPanel.SetActive(false);
            Time.timeScale = 1;
            mermiBitti = true;

            MermiSayisiText.text = "0";

            fail1();
        }
    }


    /// <summary>
    /// videokontrol is cleared before the ad so the countdown's end does not call
    /// FinalVideoizlenmedi while the video is chosen.
    /// </summary>
    public void FinalVideoizle()
    {
        videokontrol = false;
        ShowRewardedVideo();
        Manager.Client.SendEventHit("menu", "videodevam", "buton", 0, false);
    }

    /// <summary>
    /// Invoked three seconds after a rewarded continue; timeScale is already back to 1 then, so the
    /// delay runs in game time.
    /// </summary>
    private void aravermeBitti()
    {
        araver = false;
    }


    /// <summary>
    /// Shows the Unity Ads placement "rewardedVideo"; the result arrives in HandleShowResult.
    /// </summary>
    public void ShowRewardedVideo()
    {
        var options = new ShowOptions
        {
            resultCallback = HandleShowResult

        };
        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// Finished sends a GameAnalytics progression event, then resumes play. In the challenge mode
    /// it also adds five bullets and clears the latch and mermiBitti. Example: 10 bullets with 10
    /// fired become 15, shown as "5". Skipped and Failed take the decline path.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {

            
            GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, "VideoReklam", PlayerPrefs.GetInt("Bolum").ToString(), 1);


            if (PlayerPrefs.GetInt("Levelmi") == 0)
            {
                Time.timeScale = 1;
                devamPanel.SetActive(false);
                Invoke("aravermeBitti", 3);
            }
            else
            {
                mermiBitti = false;
                mermikontrolicin = false;
 
                devamPanel.SetActive(false);
                Time.timeScale = 1;
                mermisayisi = mermisayisi + 5;
                MermiSayisiText.text = "" + (mermisayisi - atilanmermi);
                Invoke("aravermeBitti", 3);
            }
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");
            FinalVideoizlenmedi();
        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
            FinalVideoizlenmedi();
        }
    }


    /// <summary>
    /// Set while a second-chance offer is pending, and cleared by aravermeBitti or by declining
    /// outside the challenge mode.
    /// </summary>
    public bool araver;
    /// <summary>
    /// Latch for the out-of-bullets check in AtilanmermiGuncelle.
    /// </summary>
    private bool mermikontrolicin;


    public int[] prefkontrol;
    public GameObject coklutopButonu;
    public GameObject coklutopButonuAktif;
    public GameObject coklutopParaobjesi;

    
    /// <summary>
    /// Shows 5 down to 0 at one real second per step, about six seconds in total. It then declines
    /// on the player's behalf if the video was not chosen.
    /// </summary>
    IEnumerator countdownTimer()
    {
        gerisayimText.text = "5";
        yield return new WaitForSecondsRealtime(1);
        gerisayimText.text = "4";
        yield return new WaitForSecondsRealtime(1);
        gerisayimText.text = "3";
        yield return new WaitForSecondsRealtime(1);
        gerisayimText.text = "2";
        yield return new WaitForSecondsRealtime(1);
        gerisayimText.text = "1";
        yield return new WaitForSecondsRealtime(1);
        gerisayimText.text = "0";
        yield return new WaitForSecondsRealtime(1);
        if (videokontrol == true)
        {
            FinalVideoizlenmedi();
        }
    }



    /// <summary>
    /// Archer slots; ilkOkcuYukleme uses indices 1 to 3 and EnemyYukle uses hangiPos.
    /// </summary>
    public Transform[] OkcuPos;
    public Transform[] posMin;
    public Transform[] posMax;
    public Transform[] parasutcuPos;
    public Transform[] kusPos;
    public Transform[] devPos;

    /// <summary>
    /// Set in Start from "iskele"; it selects the archer path in EnemyYukle and enemyHazirla.
    /// </summary>
    public bool okcuCikar;
    public bool mermiBitti;
    private bool okcuicinilk;

    public int hangiPos;
    public Text headShotTextSayisi;
    public bool headShotDevam;
    /// <summary>
    /// Current headshot multiplier; HeadShot raises it and adds it to extrapara.
    /// </summary>
    public int headShotKac;



    //requirements
    public Text MermiSayisiText;
    /// <summary>
    /// Shows the challenge targets still needed, clamped at 0 by LevelTargetGuncelle.
    /// </summary>
    public Text targetText;
    public Text aciklamabaslik;
    public GameObject MermiSayisiPanel;
    public GameObject targetTextPanel;
}
