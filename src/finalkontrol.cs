/*
 * Drives the end-of-round flow for a level or score run. Whichever of final (loss) or Winner (win)
 * is called first fills the result panel, credits coins to PlayerPrefs "para", may show the next
 * button or a task panel, and calls reklam for an interstitial. The tek flag makes that first call
 * the only one that counts. The coin amounts from that call stay in fields so that a finished
 * rewarded video can credit the same amount again. The pause, replay, menu and next buttons
 * restore Time.timeScale before loading a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using SA.Analytics.Google;
using UnityEngine.Advertisements;

public class finalkontrol : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it always points at the most recently awoken instance.
    /// </summary>
    public static finalkontrol instance;

    private AudioSource ses;
    public AudioClip buton,finalses,winses;
    public GameObject el;
    public GameObject pausePanel, finalPanel,score_t,bestscore_t,nextbuton;
    public Text bestpuantext, puantext,paratext;
    public int extrapara;
    private int levelparasi;
    /// <summary>
    /// One-shot guard shared by final and Winner; after either runs, both do nothing.
    /// </summary>
    private bool tek;

    public Text levelFinalText;

     public string[] Gorev;
    public Sprite[] silah;
    public Image uyariLogo;
    public Text GorevAciklamaText;

    public GameObject adsbuton,GorevUyariPaneli;

    /// <summary>
    /// Holds the raw puan from the round end, without extrapara, because the reward adds extrapara
    /// separately.
    /// </summary>
    private int kazanilanpara;


    
    void Awake()
    {
        // Resets a timeScale of 0 left by a paused scene that was reloaded or left, so the new
        // scene runs.
        Time.timeScale = 1;
        instance = this;
      
    }


    // Use this for initialization
    void Start()
    {
        Manager.StartTracking();
        GorevUyariPaneli.SetActive(false);
        nextbuton.SetActive(false);

        levelparasi = 0;
        extrapara = 0;
        kazanilanpara = 0;

        ReklamScript.InterstitialReklamAl();

        tek = true;
       
        ses = gameObject.GetComponent<AudioSource>();
        pausePanel.SetActive(false);
        finalPanel.SetActive(false);


        // The same "reklamaktif" value of 0 that shows this button also lets reklam run.
        if (PlayerPrefs.GetInt("reklamaktif") == 0)
        {
            adsbuton.SetActive(true);
        }
        else
        {
            adsbuton.SetActive(false);
        }

        elkontrol();

    }

    public void elkapat()
    {
        el.SetActive(false);
    }
    private void elkontrol()
    {
        // The hint object shows only while "genelAtilan" is 1 or less, and then hides itself after
        // 5 s.
        if (PlayerPrefs.GetInt("genelAtilan") > 1)
        {
            el.SetActive(false);
        }
        else
        {
            el.SetActive(true);
            // Invoke uses the method name as a string, so renaming elkapat breaks this silently.
            // It also runs on scaled time, so it stalls while paused.
            Invoke("elkapat", 5.0f);
        }
    }

    public void final(int puan)
    {

        if (tek)
        {

            int newpuan = puan + extrapara;
            

            

            // Both this and GorevKontrol check "newSpears"; the outer check just skips the call.
            if(PlayerPrefs.GetInt("newSpears") == 1)
            {
                GorevKontrol();
            }

            // "next" is cleared here, so each time it is set the next button is offered once.
            if (PlayerPrefs.GetInt("Levelmi") == 1 && PlayerPrefs.GetInt("next") == 1)
            {
                PlayerPrefs.SetInt("next",0);
                nextbuton.SetActive(true);
            }
            else
            {
                nextbuton.SetActive(false);
            }


            tek = false;
            PlayerPrefs.SetInt("cizgivar", 0);
            ses.PlayOneShot(finalses);

            // In score mode ("Levelmi" 0), "iskele" picks which best-score key is compared and
            // shown.
            if (PlayerPrefs.GetInt("Levelmi") == 0)
            {

                score_t.SetActive(true);
                bestscore_t.SetActive(true);
                levelFinalText.text = string.Empty;


                // puan kontrolü
                if (PlayerPrefs.GetInt("iskele") == 0)
                {

                    if (newpuan > PlayerPrefs.GetInt("best"))
                    {
                        PlayerPrefs.SetInt("best", newpuan);
                    }
                }
                else
                {

                    if (newpuan > PlayerPrefs.GetInt("bestwar"))
                    {
                        PlayerPrefs.SetInt("bestwar", newpuan);
                    }
                }


                if (PlayerPrefs.GetInt("iskele") == 0)
                {
                    bestpuantext.text = "" + PlayerPrefs.GetInt("best");
                }
                else
                {
                    bestpuantext.text = "" + PlayerPrefs.GetInt("bestwar");
                }

                puantext.text = "" + newpuan;

            }
            else
            {

                score_t.SetActive(false);
                bestscore_t.SetActive(false);

                levelFinalText.text = "you fail";
                bestpuantext.text = string.Empty;
                puantext.text = string.Empty;

            }



            // For example, puan 40 and extrapara 10 add 50 coins. levelparasi stays 0 on a loss
            // because only Winner sets it.
            int paracek = puan + extrapara;

            PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") + paracek);

            kazanilanpara = puan;
           

            Debug.Log("para setlendi");
            paratext.text = "" + (puan + extrapara);



            finalPanel.SetActive(true);



            reklam();
        }
    }


    public void Winner(int puan)
    {

        if (tek)
        {
            // Reports level completion to GameAnalytics with the "Bolum" number and puan as the
            // score.
            GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, "Level", PlayerPrefs.GetInt("Bolum").ToString(), puan);


            if (PlayerPrefs.GetInt("newSpears") == 1)
            {
                GorevKontrol();
            }

            if (PlayerPrefs.GetInt("Levelmi") == 1 && PlayerPrefs.GetInt("next") == 1)
            {
                PlayerPrefs.SetInt("next", 0);
                nextbuton.SetActive(true);
            }
            else
            {
                nextbuton.SetActive(false);
            }
            tek = false;
            PlayerPrefs.SetInt("cizgivar", 0);
            ses.PlayOneShot(winses);

            // With "ParaliLevel" 0, the 25 bonus is paid only when "Bolum" equals the highest
            // reached "Level", so replaying an earlier level gives 0.
            if (PlayerPrefs.GetInt("ParaliLevel") == 0)
            {
                if (PlayerPrefs.GetInt("Bolum") == PlayerPrefs.GetInt("Level"))
                {
                    levelparasi = 25;
                }
                else
                {
                    levelparasi = 0;
                }
            }
            else
            {
                string bolumadi = PlayerPrefs.GetInt("Bolum").ToString();

                // The key is the level number as text, for example Bolum 7 reads and writes key
                // "7", so the bonus is paid only on the first win.
                if (PlayerPrefs.GetInt(bolumadi) == 1)
                {
                    levelparasi = 0;
                }
                else
                {
                    levelparasi = 25;
                    PlayerPrefs.SetInt(bolumadi, 1);
                }
            }


            // para kısmı

            int paracek = puan + extrapara + levelparasi;

            PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") + paracek);


            kazanilanpara = puan;

            Debug.Log("para setlendi");
            paratext.text = "" + (puan + extrapara + levelparasi);




            puantext.text = string.Empty;
            levelFinalText.text = "you win";
            bestpuantext.text = string.Empty;

            score_t.SetActive(false);
            bestscore_t.SetActive(false);



            // This runs after levelparasi is computed. Raising "Level" earlier would make Bolum
            // differ from Level and drop the bonus.
            if (PlayerPrefs.GetInt("ParaliLevel") == 0 && PlayerPrefs.GetInt("Bolum") == PlayerPrefs.GetInt("Level"))
            {
                PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
            }

            finalPanel.SetActive(true);
            reklam();
        }
    }


    public void pauseButoon()
    {
        ses.PlayOneShot(buton);
        pausePanel.SetActive(true);
        // A timeScale of 0 stops physics and scaled-time Invokes until backButon or a scene change
        // sets it to 1.
        Time.timeScale = 0;
    }

    public void backButon()
    {
        Time.timeScale = 1;

        ses.PlayOneShot(buton);
        pausePanel.SetActive(false);
    }

    public void replayButoon()
    {
        ses.PlayOneShot(buton);
        pausePanel.SetActive(false);
        Time.timeScale = 1;
        // Reloads the current scene by index, which runs Awake and Start again with tek true.
        Application.LoadLevel(Application.loadedLevel);

    }

    public void ArmorButon()
    {
        ses.PlayOneShot(buton);
        PlayerPrefs.SetInt("armorac", 1);

        Application.LoadLevel("Menu");
    }

    public void menuButon()
    {
       
        // Pause may have set timeScale to 0, so it is restored before leaving.
        Time.timeScale = 1;

        ses.PlayOneShot(buton);

       
       

        Application.LoadLevel("Menu");

    }

    public void nexButon()
    {
        Time.timeScale = 1;

        ses.PlayOneShot(buton);
        PlayerPrefs.SetInt("levelpanel", 1);

        Application.LoadLevel("Menu");

    }

    private void reklam()
    {
        // Nothing happens when "reklamaktif" is nonzero. While "reklam" is 0, an analytics event
        // is sent and an interstitial is shown; any other value is incremented instead.
        if (PlayerPrefs.GetInt("reklamaktif") == 0)
        {
            if (PlayerPrefs.GetInt("reklam") == 0)
            {
                PlayerPrefs.SetInt("reklam", 0);

                GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, "Reklam", PlayerPrefs.GetInt("Bolum").ToString(), 1);

                ReklamScript.InsterstitialGoster();
                
            }
            else
            {
                PlayerPrefs.SetInt("reklam", PlayerPrefs.GetInt("reklam") + 1);
            }
        }
        
       
    }



    public void ShowRewardedVideo()
    {
        ShowOptions options = new ShowOptions();
        // The ad result arrives later through HandleShowResult.
        options.resultCallback = HandleShowResult;

        // Show rewarded video ad
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            // Reward the user for watching the ad to completion.
            int paracek = PlayerPrefs.GetInt("para") + kazanilanpara + extrapara + levelparasi;
            PlayerPrefs.SetInt("para", paracek);

            // These stored values and the Menu load below happen only for a finished video.
            PlayerPrefs.SetInt("videoizlendi", 1);
             
            int videopara = kazanilanpara + extrapara + levelparasi;

            PlayerPrefs.SetInt("videoparasi", videopara);


            Manager.Client.SendEventHit("menu", "x2video", "buton");
            menuButon();
        }
        else if (result == ShowResult.Skipped)
        {
            // Skipped and failed results change no coins and leave this panel open.
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }


    public void GorevKontrol()
    {
        if (PlayerPrefs.GetInt("newSpears") == 1)
        {
            // "SilahKodu" indexes both silah and Gorev, so it must be within both array lengths.
            uyariLogo.sprite = silah[PlayerPrefs.GetInt("SilahKodu")];
            GorevAciklamaText.text = "" + Gorev[PlayerPrefs.GetInt("SilahKodu")];
            GorevUyariPaneli.SetActive(true);
        }
    }

    public void GorevUyarisiKapat()
    {
        GorevUyariPaneli.SetActive(false);
    }

    void Update()
    {
        // Screen orientation follows the device only for the two landscape orientations; any other
        // reading leaves it unchanged.
        if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
        {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }

    }
}
