using UnityEngine;
using UnityEngine.UI;

public class menu : MonoBehaviour {
	public static menu instance;
	public BicakKontrol bck;
	public Text paratext;
	public Text bestpuantext;
	public Text bestpuanwar;
	private AudioSource ses;
	public AudioClip buton;
	public GameObject kaskpanel;
	public GameObject videizlendipanel;
	public GameObject marketpanel;
	public GameObject noadsaktifbuton;
	public GameObject noadspasifbuton;
	public GameObject satinalimyapildipanel;
	public GameObject satinalimhataPanel;
	public GameObject modsecimpanel;
	public GameObject player;
	public GameObject anaekran;
	public GameObject levelarea;
	public GameObject StatsPanel;
	public GameObject SpearsPanel;
	public GameObject SpearsAciklamaPanel;
	public GameObject newSpears;
	public GameObject anamenuNoads;
	public GameObject warAktif;
	public GameObject warKapali;
	public GameObject WarUyariPanel;
	public GameObject ArmorAlindiPanel;
	public GameObject levelsatinAlPanel;
	public CannonController cannon;
	public Text videokazanilanpara;
	public Text satinalimTexti;
	public GameObject[] leveller;
	public string[] Gorevler;
	public Sprite siyah;
	public Sprite turuncu;
	public Sprite kirmizi;
	public ScrollRect levelScrool;
	public Image sesButon;
	public Sprite sesAcik;
	public Sprite sesKapali;
	public Sprite levelOn;
	public Sprite LevelOff;
	public Sprite[] silah;
	public string[] silahAcikamasi;
	public Text SilahAciklamasiText;
	public Image silahLogosu;
	public Image spearFill;
	public float ToplamSilahSayisi;

	public GameObject kalicikaskAktif;
	public GameObject kalicikaskBuy;

	int basilanBicak;
	public Color sari;
	public Color koyusari;
	public Color yesil;
	public Color kara;
	public Color beyaz;

	// Dunyalar Menusu //
	public GameObject archeryworldButon;
	public GameObject wildwordButon;
	public GameObject fantasyworldButon;
	public GameObject warworld1Buton;
	public GameObject warworld2Buton;

	public Sprite archeryworld;
	public Sprite archeryworldLock;

	public Sprite wildword;
	public Sprite wildwordLock;

	public Sprite fantasyworld;
	public Sprite fantasyworldLock;

	public Sprite warworld1;
	public Sprite warworld1Lock;

	public Sprite warworld12;
	public Sprite warworld2Lock;

	public GameObject DunyaPanel;
	public GameObject CannonPanel;
	public GameObject ArcheryPanel;
	public GameObject WildPanel;
	public GameObject FantasyPanel;
	public GameObject War1Panel;
	public GameObject War2Panel;
	
	public GameObject Bicak_1_Aktif;
	public GameObject Bicak_1_Sec;
	public GameObject Bicak_1_Buy;

	public GameObject Bicak_2_Aktif;
	public GameObject Bicak_2_Sec;
	public GameObject Bicak_2_Buy;

	public GameObject Bicak_3_Aktif;
	public GameObject Bicak_3_Sec;
	public GameObject Bicak_3_Buy;

	public GameObject Bicak_4_Aktif;
	public GameObject Bicak_4_Sec;
	public GameObject Bicak_4_Buy;

	public GameObject Bicak_5_Aktif;
	public GameObject Bicak_5_Sec;
	public GameObject Bicak_5_Buy;

	public GameObject Bicak_6_Aktif;
	public GameObject Bicak_6_Sec;
	public GameObject Bicak_6_Buy;

	public GameObject Bicak_7_Aktif;
	public GameObject Bicak_7_Sec;
	public GameObject Bicak_7_Buy;

	public GameObject Bicak_8_Aktif;
	public GameObject Bicak_8_Sec;
	public GameObject Bicak_8_Buy;

	public GameObject Bicak_9_Aktif;
	public GameObject Bicak_9_Sec;
	public GameObject Bicak_9_Buy;

	public GameObject Bicak_10_Aktif;
	public GameObject Bicak_10_Sec;
	public GameObject Bicak_10_Buy;

	public GameObject Bicak_11_Aktif;
	public GameObject Bicak_11_Sec;
	public GameObject Bicak_11_Buy;

	public GameObject Bicak_12_Aktif;
	public GameObject Bicak_12_Sec;
	public GameObject Bicak_12_Buy;

	public GameObject Bicak_13_Aktif;
	public GameObject Bicak_13_Sec;
	public GameObject Bicak_13_Buy;

	public GameObject Bicak_14_Aktif;
	public GameObject Bicak_14_Sec;
	public GameObject Bicak_14_Buy;

	public GameObject Bicak_15_Aktif;
	public GameObject Bicak_15_Sec;
	public GameObject Bicak_15_Buy;

	public GameObject Bicak_16_Aktif;
	public GameObject Bicak_16_Sec;
	public GameObject Bicak_16_Buy;

	public GameObject Bicak_17_Aktif;
	public GameObject Bicak_17_Sec;
	public GameObject Bicak_17_Buy;

	public GameObject Bicak_18_Aktif;
	public GameObject Bicak_18_Sec;
	public GameObject Bicak_18_Buy;

	public Text genelOynama;
	public Text deathmatchOynama;
	public Text warOynama;
	public Text challengeOynama;
	public Text genelOlunen;
	public Text genelAtilan;
	public Text genelOldurulen;
	public Text genelYuzde;
	public Text toplamHeadshot;


	void Awake()
	{
		instance = this;
	}

	void Start () {
		Time.timeScale = 1f;

		GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Menu");

		SA.Analytics.Google.Manager.StartTracking();

		if (PlayerPrefs.GetFloat("levelScroll") == 0)
		{
			PlayerPrefs.SetFloat("levelScroll", 1);
		}

		if (PlayerPrefs.GetInt("Level") == 0)
		{
			PlayerPrefs.SetInt("Level", 1);
		}

		if (PlayerPrefs.GetInt("FakeLevel") == 0)
		{
			PlayerPrefs.SetInt("FakeLevel", 1);
		}


		if (PlayerPrefs.GetInt("AktifBicak2") == 0)
		{
			PlayerPrefs.SetInt("AktifBicak2", 1);
		}

		if (PlayerPrefs.GetInt("Bicaks_1") == 0)
		{
			PlayerPrefs.SetInt("Bicaks_1", 1);
		}

		if (PlayerPrefs.GetFloat("spearFill") == 0)
		{
			var fill = 1f / ToplamSilahSayisi;
			PlayerPrefs.SetFloat("spearFillEkle", fill);
			PlayerPrefs.SetFloat("spearFill", fill);
		}
		
		DunyaPanel.SetActive(false);
		CannonPanel.SetActive(false);
		ArcheryPanel.SetActive(false);
		WildPanel.SetActive(false);
		FantasyPanel.SetActive(false);
		War1Panel.SetActive(false);
		War2Panel.SetActive(false);
		levelsatinAlPanel.SetActive(false);

		ArmorAlindiPanel.SetActive(false);
		WarUyariPanel.SetActive(false);
		newSpears.SetActive(false);
		SpearsPanel.SetActive(false);
		SpearsAciklamaPanel.SetActive(false);
		StatsPanel.SetActive(false);
		player.SetActive(true);
		anaekran.SetActive(true);
		videizlendipanel.SetActive(false);
		satinalimyapildipanel.SetActive(false);
		levelarea.SetActive(false);
		satinalimhataPanel.SetActive(false);
		modsecimpanel.SetActive(false);
		marketpanel.SetActive(false);
		ses = GetComponent<AudioSource>();
		kaskpanel.SetActive(false);
		paratext.text = "" + PlayerPrefs.GetInt("para");
		bestpuantext.text = "" + PlayerPrefs.GetInt("best");
		bestpuanwar.text = "" + PlayerPrefs.GetInt("Level");
		if(PlayerPrefs.GetInt("armorac") == 1)
		{
			PlayerPrefs.SetInt("armorac", 0);
			armorButon();
		}
		if(PlayerPrefs.GetInt("videoizlendi") == 1)
		{
			PlayerPrefs.SetInt("videoizlendi", 0);
			videizlendiUyariAc();
		}

		if (PlayerPrefs.GetInt("reklamaktif") == 1)
		{
			noadsaktifbuton.SetActive(true);
			noadspasifbuton.SetActive(false);
			anamenuNoads.SetActive(false);
		}	
		else
		{
			noadsaktifbuton.SetActive(false);
			noadspasifbuton.SetActive(true);
			anamenuNoads.SetActive(true);
		}
		MenuBicakKontrol();
		LevelKontrol();


		levelScrool.verticalNormalizedPosition = PlayerPrefs.GetFloat("levelScroll");
		Stats();
		if(PlayerPrefs.GetInt("Ses") == 0)
		{
			AudioListener.volume = 1;
			sesButon.sprite = sesAcik;
		}
		else
		{
			AudioListener.volume = 0;
			sesButon.sprite = sesKapali;
		}
		if (PlayerPrefs.GetInt("levelpanel") == 1)
		{
			PlayerPrefs.SetInt("levelpanel", 0);

			if (PlayerPrefs.GetInt("Bolum") + 1 > 0 && PlayerPrefs.GetInt("Bolum") + 1 < 11)
			{
				___CannonWorldSecimButonu();
			}
			else if (PlayerPrefs.GetInt("Bolum") + 1 >= 11 && PlayerPrefs.GetInt("Bolum") + 1 < 21)
			{
				___ArcheryWorldSecimButonu();
			}
			else if (PlayerPrefs.GetInt("Bolum") + 1 >= 21 && PlayerPrefs.GetInt("Bolum") + 1 < 31)
			{
				___WildWorldSecimButonu();
			}
			else if (PlayerPrefs.GetInt("Bolum") + 1 >= 31 && PlayerPrefs.GetInt("Bolum") + 1 < 41)
			{
				___FantasyWorldSecimButonu();
			}
			else if (PlayerPrefs.GetInt("Bolum") + 1 >= 41 && PlayerPrefs.GetInt("Bolum") + 1 < 51)
			{
				___WarWorld_1_SecimButonu();
			}
			else if (PlayerPrefs.GetInt("Bolum") + 1 >= 51)
			{
				___WarWorld_2_SecimButonu();
			}
		}

		KaliciKaskKontrolET();

	}
		public void warUyariAc()
	{
		ses.PlayOneShot(buton);
		WarUyariPanel.SetActive(true);
	}
	public void warUyariKapat()
	{
		ses.PlayOneShot(buton);
		WarUyariPanel.SetActive(false);
	}
	public void satinalimHataPanelKapat()
	{
		ses.PlayOneShot(buton);
		satinalimhataPanel.SetActive(false);
	}
	public void satinalimHataPanelAc()
	{
		ses.PlayOneShot(buton);
		satinalimhataPanel.SetActive(true);
	}
	public void satinalimyapildiPanelKapat()
	{
		ses.PlayOneShot(buton);
		satinalimyapildipanel.SetActive(false);
	}
	public void satinalim_parakontrolet()
	{
		paratext.text = "" + PlayerPrefs.GetInt("para");


		if (PlayerPrefs.GetInt("reklamaktif") == 1)
		{
			noadsaktifbuton.SetActive(true);
			noadspasifbuton.SetActive(false);
			anamenuNoads.SetActive(false);
		}
		else
		{
			noadsaktifbuton.SetActive(false);
			noadspasifbuton.SetActive(true);
			anamenuNoads.SetActive(true);
		}


		satinalimTexti.text = "" + PlayerPrefs.GetString("satinalimText");
		marketpanel.SetActive(false);
		satinalimyapildipanel.SetActive(true);
	}
	public void videizlendiUyariAc()
	{
		videokazanilanpara.text = "+" + PlayerPrefs.GetInt("videoparasi");
		ses.PlayOneShot(buton);
		videizlendipanel.SetActive(true);
	}
	public void videizlendiUyariKapat()
	{
		ses.PlayOneShot(buton);
		videizlendipanel.SetActive(false);
	}
	public void playButon()
	{
		ses.PlayOneShot(buton);
		modsecimpanel.SetActive(true);
	}
	public void deathMatchButon()
	{
		ses.PlayOneShot(buton);
		PlayerPrefs.SetInt("iskele", 0);
		PlayerPrefs.SetInt("Levelmi", 0);
		PlayerPrefs.SetInt("GorevTanimi", 0);
		PlayerPrefs.SetInt("HeadShot",0);
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent("DM");
		PlayerPrefs.SetInt("MermiVar", 0);
		SA.Analytics.Google.Manager.Client.SendEventHit("menu", "dm", "buton", 0, false);
		Application.LoadLevel("Game");
	}
	public void WarButon()
	{
		ses.PlayOneShot(buton);
		PlayerPrefs.SetInt("iskele", 1);
		PlayerPrefs.SetInt("Levelmi", 0);
		PlayerPrefs.SetInt("GorevTanimi", 0);
		PlayerPrefs.SetInt("HeadShot", 0);
		PlayerPrefs.SetInt("MermiVar", 0);
		SA.Analytics.Google.Manager.Client.SendEventHit("menu", "war", "buton", 0, false);
		Application.LoadLevel("Game");
	}
	public void modSecimKapt()
	{
		ses.PlayOneShot(buton);
		modsecimpanel.SetActive(false);
	}
	public void LevelModuButonu()
	{
		SA.Analytics.Google.Manager.Client.SendEventHit("menu", "challenge", "buton", 0, false);
		ses.PlayOneShot(buton);
		PlayerPrefs.SetInt("Levelmi", 1);
		modsecimpanel.SetActive(false);
		player.SetActive(false);
		anaekran.SetActive(false);
		levelarea.SetActive(true);
	}
	public void levelselectKapat()
	{
		ses.PlayOneShot(buton);
		modsecimpanel.SetActive(false);
		player.SetActive(true);
		anaekran.SetActive(true);
		levelarea.SetActive(false);
	}
	public void LevelModuKapat()
	{
		ses.PlayOneShot(buton);
		modsecimpanel.SetActive(true);
		player.SetActive(true);
		anaekran.SetActive(true);
		levelarea.SetActive(false);
	}

	public void ___DunyaSecimButonu()
	{
		ses.PlayOneShot(buton);
		PlayerPrefs.SetInt("Levelmi", 1);
		DunyaPanel.SetActive(true);
	}

	public void ___CannonWorldSecimButonu()
	{
		ses.PlayOneShot(buton);
		DunyaPanel.SetActive(false);
		CannonPanel.SetActive(true);
	}

	public void ___ArcheryWorldSecimButonu()
	{
		

		if (PlayerPrefs.GetInt("Level") >= 10)
		{
			ses.PlayOneShot(buton);
			DunyaPanel.SetActive(false);
			ArcheryPanel.SetActive(true);
		}
		else
		{
			unlockLevelPanelAc();
			
		}
	}

	public void ___WildWorldSecimButonu()
	{
		

		if (PlayerPrefs.GetInt("Level") >= 21)
		{
			ses.PlayOneShot(buton);
			DunyaPanel.SetActive(false);
			WildPanel.SetActive(true);
		}
		else
		{
			unlockLevelPanelAc();
			
		}
	}

	public void ___FantasyWorldSecimButonu()
	{
		

		if (PlayerPrefs.GetInt("Level") >= 31)
		{
			ses.PlayOneShot(buton);
			DunyaPanel.SetActive(false);
			FantasyPanel.SetActive(true);
		}
		else
		{
			unlockLevelPanelAc();
			
		}
	}

	public void ___WarWorld_1_SecimButonu()
	{
	

		if (PlayerPrefs.GetInt("Level") >= 41)
		{
			ses.PlayOneShot(buton);
			DunyaPanel.SetActive(false);
			War1Panel.SetActive(true);
		}
		else
		{
			unlockLevelPanelAc();
			
		}
	}

	public void ___WarWorld_2_SecimButonu()
	{
		

		if (PlayerPrefs.GetInt("Level") >= 51)
		{
			ses.PlayOneShot(buton);
			DunyaPanel.SetActive(false);
			War2Panel.SetActive(true);
		}
		else
		{
			unlockLevelPanelAc();
			
		}
	}

	public void ___DunyaPaneliKapat()
	{
		ses.PlayOneShot(buton);
		DunyaPanel.SetActive(false);

	}

	public void ___WorldPanelleriKapat()
	{
		ses.PlayOneShot(buton);
		DunyaPanel.SetActive(true);
		CannonPanel.SetActive(false);
		ArcheryPanel.SetActive(false);
		WildPanel.SetActive(false);
		FantasyPanel.SetActive(false);
		War1Panel.SetActive(false);
		War2Panel.SetActive(false);
	}
	public void LevelKontrol()
	{
		for (int i = 1; i < leveller.Length; i++)
		{
			if (i <= PlayerPrefs.GetInt("Level"))
			{
				leveller[i].GetComponent<Button>().enabled = true;
				leveller[i].GetComponent<Image>().sprite = levelOn;
				leveller[i].GetComponentInChildren<Text>().text = "" + i;
			}
			else
			{
				leveller[i].GetComponent<Button>().enabled = true;
				leveller[i].GetComponent<Image>().sprite = LevelOff;
				leveller[i].GetComponentInChildren<Text>().text = "";
			}
		}

		if (PlayerPrefs.GetInt("Level") >= 10)
		{
			archeryworldButon.GetComponent<Button>().enabled = true;
			archeryworldButon.GetComponent<Image>().sprite = archeryworld;
		}
		else
		{
			archeryworldButon.GetComponent<Button>().enabled = true;
			archeryworldButon.GetComponent<Image>().sprite = archeryworldLock;
		}

		if (PlayerPrefs.GetInt("Level") >= 21)
		{
			wildwordButon.GetComponent<Button>().enabled = true;
			wildwordButon.GetComponent<Image>().sprite = wildword;
		}
		else
		{
			wildwordButon.GetComponent<Button>().enabled = true;
			wildwordButon.GetComponent<Image>().sprite = wildwordLock;
		}

		if (PlayerPrefs.GetInt("Level") >= 31)
		{
			fantasyworldButon.GetComponent<Button>().enabled = true;
			fantasyworldButon.GetComponent<Image>().sprite = fantasyworld;
		}
		else
		{
			fantasyworldButon.GetComponent<Button>().enabled = true;
			fantasyworldButon.GetComponent<Image>().sprite = fantasyworldLock;
		}

		if (PlayerPrefs.GetInt("Level") >= 41)
		{
			warworld1Buton.GetComponent<Button>().enabled = true;
			warworld1Buton.GetComponent<Image>().sprite = warworld1;
		}
		else
		{
			warworld1Buton.GetComponent<Button>().enabled = true;
			warworld1Buton.GetComponent<Image>().sprite = warworld1Lock;
		}

		if (PlayerPrefs.GetInt("Level") >= 51)
		{
			warworld2Buton.GetComponent<Button>().enabled = true;
			warworld2Buton.GetComponent<Image>().sprite = warworld12;
		}
		else
		{
			warworld2Buton.GetComponent<Button>().enabled = true;
			warworld2Buton.GetComponent<Image>().sprite = warworld2Lock;
		}

	}
	public void levelButon(int bolum)
	{
		ses.PlayOneShot(buton);
		if (bolum <= PlayerPrefs.GetInt("Level"))
		{
			GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, "Level", bolum.ToString(), bolum);
			PlayerPrefs.SetInt("Bolum", bolum);
			PlayerPrefs.SetInt("oynananlevel", bolum);
			if (bolum == PlayerPrefs.GetInt("Level"))
			{
				PlayerPrefs.SetFloat("levelScroll", levelScrool.verticalNormalizedPosition);
			}

			if (bolum == 1)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 3);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 3);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 2)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 5);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 3)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 5);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 1);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 3);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 2);
			}
			else if (bolum == 4)
			{

				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 3);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 3);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 5)
			{
				SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch5", "buton", 0, false);
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 5);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 30);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 1);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 6)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 6);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 23);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 6);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 7)
			{

				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 8);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 4);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 4);
			}
			else if (bolum == 8)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 5);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 23);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 1);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 9)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 7);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 26);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 7);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 10)
			{
				SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch10", "buton", 0, false);
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 8);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 30);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 1);
				PlayerPrefs.SetInt("0", 8);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 11)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 1);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 5);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 1);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 12)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 3);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 8);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 3);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 13)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 5);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 12);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 3);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 2);
			}
			else if (bolum == 14)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 6);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 15);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 4);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 2);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 15)
			{
				SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch15", "buton", 0, false);
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 10);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 3);
				PlayerPrefs.SetInt("6", 2);
			}
			else if (bolum == 16)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 12);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 9);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 3);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 17)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 15);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 25);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 10);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 5);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 18)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 6);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 22);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 1);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 6);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 19)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 15);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 25);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 7);
				PlayerPrefs.SetInt("6", 3);
			}
			else if (bolum == 20)
			{
				SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch20", "buton", 0, false);
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 20);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 30);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 10);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 10);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 21)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 3);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 3);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 22)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 4);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 14);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 2);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 2);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 23)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 1);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 24)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 7);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 25);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 6);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 25)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 2);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 1);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 26)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 12);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 2);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 27)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 4);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 30);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 3);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 28)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 5);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 9);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 3);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 2);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 29)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 6);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 29);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 5);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 30)
			{
				SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch30", "buton", 0, false);
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 11);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 30);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 5);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 31)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 3);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 5);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 1);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 2);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 32)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 4);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 15);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 3);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 33)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 6);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 8);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 2);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 4);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 34)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 6);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 9);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 3);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 3);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 35)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 8);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 10);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 4);
				PlayerPrefs.SetInt("6", 4);
			}
			else if (bolum == 36)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 8);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 20);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 2);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 5);
				PlayerPrefs.SetInt("6", 0);
			}
			else if (bolum == 37)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 13);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 34);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 1);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 6);
				PlayerPrefs.SetInt("6", 6);

			}
			else if (bolum == 38)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 13);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 16);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 2);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 1);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 5);
				PlayerPrefs.SetInt("6", 5);
			}
			else if (bolum == 39)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 14);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 40);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 1);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 2);
				PlayerPrefs.SetInt("5", 7);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 40)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 17);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 24);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 2);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 3);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 12);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 41)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 10);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 25);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 1);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 3);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 2);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 5);

			}
			else if (bolum == 42)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 13);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 50);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 1);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 2);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 6);

			}
			else if (bolum == 43)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 15);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 35);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 4);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 10);

			}
			else if (bolum == 44)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 20);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 24);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 10);
				PlayerPrefs.SetInt("6", 10);

			}
			else if (bolum == 45)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 15);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 17);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 5);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 10);

			}
			else if (bolum == 46)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 21);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 40);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 5);
				PlayerPrefs.SetInt("6", 15);

			}
			else if (bolum == 47)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 23);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 25);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 3);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 15);

			}
			else if (bolum == 48)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 20);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 25);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 1);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 8);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 12);

			}
			else if (bolum == 49)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 22);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 25);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 10);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 12);

			}
			else if (bolum == 50)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 21);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 34);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 0);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 10);

			}
			else if (bolum == 51)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 5);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 10);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 5);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 52)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 7);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 10);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 2);
				PlayerPrefs.SetInt("2", 5);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 53)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 10);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 13);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 3);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 7);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 54)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 14);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 15);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 2);
				PlayerPrefs.SetInt("2", 10);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 2);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 55)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 20);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 21);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 10);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 56)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 26);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 43);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 15);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 57)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 38);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 65);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 5);
				PlayerPrefs.SetInt("1", 5);
				PlayerPrefs.SetInt("2", 15);
				PlayerPrefs.SetInt("3", 1);
				PlayerPrefs.SetInt("4", 1);
				PlayerPrefs.SetInt("5", 10);
				PlayerPrefs.SetInt("6", 1);

			}
			else if (bolum == 58)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 34);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 76);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 30);
				PlayerPrefs.SetInt("3", 0);
				PlayerPrefs.SetInt("4", 4);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 59)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 34);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 36);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 30);
				PlayerPrefs.SetInt("3", 4);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			else if (bolum == 60)
			{
				PlayerPrefs.SetInt("GorevTanimi", 0);
				PlayerPrefs.SetInt("iskele", 0);
				PlayerPrefs.SetInt("HeadShot", 0);
				PlayerPrefs.SetInt("LevelHedefSayisi", 35);
				PlayerPrefs.SetInt("MermiVar", 1);
				PlayerPrefs.SetInt("MermiSayisi", 35);
				PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
				PlayerPrefs.SetInt("Hareket", 0);
				PlayerPrefs.SetInt("Kaskli", 0);
				PlayerPrefs.SetInt("0", 0);
				PlayerPrefs.SetInt("1", 0);
				PlayerPrefs.SetInt("2", 30);
				PlayerPrefs.SetInt("3", 5);
				PlayerPrefs.SetInt("4", 0);
				PlayerPrefs.SetInt("5", 0);
				PlayerPrefs.SetInt("6", 0);

			}
			Application.LoadLevel("Game");

		}
		else
		{
			unlockLevelPanelAc();
		}

	}
	public void moregameButon()
	{
		ses.PlayOneShot(buton);
	}

	public void rateButon()
	{
		ses.PlayOneShot(buton);
#if UNITY_ANDROID
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.archerygame");
#endif
#if UNITY_IOS
		Application.OpenURL("https://itunes.apple.com/us/app/archery-game/id0000000000?ls=1&mt=8");
#endif

	}
	public void twitterButon()
	{
		ses.PlayOneShot(buton);
		Application.OpenURL("https://twitter.com/examplestudio");
	}
	public void facebookButon()
	{
		ses.PlayOneShot(buton);
		Application.OpenURL("https://www.facebook.com/examplestudio");
	}
	public void kaskkapatButon()
	{
		ses.PlayOneShot(buton);
		kaskpanel.SetActive(false);
	}
	public void armorButon()
	{
		ses.PlayOneShot(buton);
		kaskpanel.SetActive(true);
	}
	void KaliciKaskKontrolET()
	{
		if (PlayerPrefs.GetInt("kalicikask") == 1)
		{
			kalicikaskAktif.SetActive(true);
			kalicikaskBuy.SetActive(false);
		}
		else
		{
			kalicikaskAktif.SetActive(false);
			kalicikaskBuy.SetActive(true);
		}
	}
	public void kaskAlButon(int kaskno)
	{
		if (kaskno == 2)
		{
			if (PlayerPrefs.GetInt("para") >= 10000)
			{
				PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 10000);
				PlayerPrefs.SetInt("kask", 1);
				kaskpanel.SetActive(false);
				PlayerPrefs.SetInt("kalicikask", 1);
				PlayerPrefs.SetInt("hangikask", kaskno);
				oyunkontrol.instance.kaskkontrol();
				paratext.text = "" + PlayerPrefs.GetInt("para");
				PlayerPrefs.SetInt("kasktoplam", PlayerPrefs.GetInt("kasktoplam") + 1);
				armorAlindiUyari_AC();
				KaliciKaskKontrolET();
				ses.PlayOneShot(buton);
			}
			else
			{
				marketAc();
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("para") >= 150)
			{
				if (PlayerPrefs.GetInt("kalicikask") == 0)
				{
					if (PlayerPrefs.GetInt("kask") != 1)
					{
						PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 150);
						PlayerPrefs.SetInt("kask", 1);
						kaskpanel.SetActive(false);
						PlayerPrefs.SetInt("hangikask", kaskno);
						oyunkontrol.instance.kaskkontrol();
						paratext.text = "" + PlayerPrefs.GetInt("para");
						PlayerPrefs.SetInt("kasktoplam", PlayerPrefs.GetInt("kasktoplam") + 1);
						armorAlindiUyari_AC();
						SA.Analytics.Google.Manager.Client.SendEventHit("menu", "armorsatinalim", "buton", 0, false);
						ses.PlayOneShot(buton);
					}
					else
					{
						Debug.Log("kask aktif");
					}
				}
			}
			else
			{
				Debug.Log("para yok");
				marketAc();
			}
		}
		
	}
	public void cizgiAlButon()
	{
		if (PlayerPrefs.GetInt("para") >= 150 && PlayerPrefs.GetInt("cizgi") == 1)
		{
			if (PlayerPrefs.GetInt("cizgivar") == 0)
			{
				PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 150);
				PlayerPrefs.SetInt("cizgivar", 1);
				kaskpanel.SetActive(false);
				paratext.text = "" + PlayerPrefs.GetInt("para");
				armorAlindiUyari_AC();
				ses.PlayOneShot(buton);
			}
		}
		else
		{
			Debug.Log("para yok");
			marketAc();
		}

	}
	public void marketAc()
	{
		SA.Analytics.Google.Manager.Client.SendEventHit("menu", "iap", "buton", 0, false);
		ses.PlayOneShot(buton);
		marketpanel.SetActive(true);
	}
	public void marketKapt()
	{
		ses.PlayOneShot(buton);
		marketpanel.SetActive(false);
	}

	public void MenuBicakKontrol()
	{

		spearFill.fillAmount = PlayerPrefs.GetFloat("spearFill");
		if (PlayerPrefs.GetInt("newSpears") == 1)
		{
			newSpears.SetActive(true);
		}
		else
		{
			newSpears.SetActive(false);
		}

		if (PlayerPrefs.GetInt("Bicaks_1") == 0)
		{
			Bicak_1_Aktif.GetComponent<Button>().enabled = false;
			Bicak_1_Buy.SetActive(true);
			Bicak_1_Sec.SetActive(false);
		}
		else
		{
			Bicak_1_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 1)
			{
				Bicak_1_Aktif.GetComponent<Button>().enabled = true;
				Bicak_1_Sec.SetActive(true);
			}
			else
			{
				Bicak_1_Aktif.GetComponent<Button>().enabled = true;
				Bicak_1_Sec.SetActive(false);
			}
		}


		if (PlayerPrefs.GetInt("Bicaks_2") == 0)
		{
			Bicak_2_Aktif.GetComponent<Button>().enabled = false;
			Bicak_2_Buy.SetActive(true);
			Bicak_2_Sec.SetActive(false);
		}
		else
		{
			Bicak_2_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 2)
			{
				Bicak_2_Aktif.GetComponent<Button>().enabled = true;
				Bicak_2_Sec.SetActive(true);
			}
			else
			{
				Bicak_2_Aktif.GetComponent<Button>().enabled = true;
				Bicak_2_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_3") == 0)
		{
			Bicak_3_Aktif.GetComponent<Button>().enabled = false;
			Bicak_3_Buy.SetActive(true);
			Bicak_3_Sec.SetActive(false);
		}
		else
		{
			Bicak_3_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 3)
			{
				Bicak_3_Aktif.GetComponent<Button>().enabled = true;
				Bicak_3_Sec.SetActive(true);
			}
			else
			{
				Bicak_3_Aktif.GetComponent<Button>().enabled = true;
				Bicak_3_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_4") == 0)
		{
			Bicak_4_Aktif.GetComponent<Button>().enabled = false;
			Bicak_4_Buy.SetActive(true);
			Bicak_4_Sec.SetActive(false);
		}
		else
		{
			Bicak_4_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 4)
			{
				Bicak_4_Aktif.GetComponent<Button>().enabled = true;
				Bicak_4_Sec.SetActive(true);
			}
			else
			{
				Bicak_4_Aktif.GetComponent<Button>().enabled = true;
				Bicak_4_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_5") == 0)
		{
			Bicak_5_Aktif.GetComponent<Button>().enabled = false;
			Bicak_5_Buy.SetActive(true);
			Bicak_5_Sec.SetActive(false);
		}
		else
		{
			Bicak_5_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 5)
			{
				Bicak_5_Aktif.GetComponent<Button>().enabled = true;
				Bicak_5_Sec.SetActive(true);
			}
			else
			{
				Bicak_5_Aktif.GetComponent<Button>().enabled = true;
				Bicak_5_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_6") == 0)
		{
			Bicak_6_Aktif.GetComponent<Button>().enabled = false;
			Bicak_6_Buy.SetActive(true);
			Bicak_6_Sec.SetActive(false);
		}
		else
		{
			Bicak_6_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 6)
			{
				Bicak_6_Aktif.GetComponent<Button>().enabled = true;
				Bicak_6_Sec.SetActive(true);
			}
			else
			{
				Bicak_6_Aktif.GetComponent<Button>().enabled = true;
				Bicak_6_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_7") == 0)
		{
			Bicak_7_Aktif.GetComponent<Button>().enabled = false;
			Bicak_7_Buy.SetActive(true);
			Bicak_7_Sec.SetActive(false);
		}
		else
		{
			Bicak_7_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 7)
			{
				Bicak_7_Aktif.GetComponent<Button>().enabled = true;
				Bicak_7_Sec.SetActive(true);
			}
			else
			{
				Bicak_7_Aktif.GetComponent<Button>().enabled = true;
				Bicak_7_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_8") == 0)
		{
			Bicak_8_Aktif.GetComponent<Button>().enabled = false;
			Bicak_8_Buy.SetActive(true);
			Bicak_8_Sec.SetActive(false);
		}
		else
		{
			Bicak_8_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 8)
			{
				Bicak_8_Aktif.GetComponent<Button>().enabled = true;
				Bicak_8_Sec.SetActive(true);
			}
			else
			{
				Bicak_8_Aktif.GetComponent<Button>().enabled = true;
				Bicak_8_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_9") == 0)
		{
			Bicak_9_Aktif.GetComponent<Button>().enabled = false;
			Bicak_9_Buy.SetActive(true);
			Bicak_9_Sec.SetActive(false);
		}
		else
		{
			Bicak_9_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 9)
			{
				Bicak_9_Aktif.GetComponent<Button>().enabled = true;
				Bicak_9_Sec.SetActive(true);
			}
			else
			{
				Bicak_9_Aktif.GetComponent<Button>().enabled = true;
				Bicak_9_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_10") == 0)
		{
			Bicak_10_Aktif.GetComponent<Button>().enabled = false;
			Bicak_10_Buy.SetActive(true);
			Bicak_10_Sec.SetActive(false);
		}
		else
		{
			Bicak_10_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 10)
			{
				Bicak_10_Aktif.GetComponent<Button>().enabled = true;
				Bicak_10_Sec.SetActive(true);
			}
			else
			{
				Bicak_10_Aktif.GetComponent<Button>().enabled = true;
				Bicak_10_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_11") == 0)
		{
			Bicak_11_Aktif.GetComponent<Button>().enabled = false;
			Bicak_11_Buy.SetActive(true);
			Bicak_11_Sec.SetActive(false);
		}
		else
		{
			Bicak_11_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 11)
			{
				Bicak_11_Aktif.GetComponent<Button>().enabled = true;
				Bicak_11_Sec.SetActive(true);
			}
			else
			{
				Bicak_11_Aktif.GetComponent<Button>().enabled = true;
				Bicak_11_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_12") == 0)
		{
			Bicak_12_Aktif.GetComponent<Button>().enabled = false;
			Bicak_12_Buy.SetActive(true);
			Bicak_12_Sec.SetActive(false);
		}
		else
		{
			Bicak_12_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 12)
			{
				Bicak_12_Aktif.GetComponent<Button>().enabled = true;
				Bicak_12_Sec.SetActive(true);
			}
			else
			{
				Bicak_12_Aktif.GetComponent<Button>().enabled = true;
				Bicak_12_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_13") == 0)
		{
			Bicak_13_Aktif.GetComponent<Button>().enabled = false;
			Bicak_13_Buy.SetActive(true);
			Bicak_13_Sec.SetActive(false);
		}
		else
		{
			Bicak_13_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 13)
			{
				Bicak_13_Aktif.GetComponent<Button>().enabled = true;
				Bicak_13_Sec.SetActive(true);
			}
			else
			{
				Bicak_13_Aktif.GetComponent<Button>().enabled = true;
				Bicak_13_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_14") == 0)
		{
			Bicak_14_Aktif.GetComponent<Button>().enabled = false;
			Bicak_14_Buy.SetActive(true);
			Bicak_14_Sec.SetActive(false);
		}
		else
		{
			Bicak_14_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 14)
			{
				Bicak_14_Aktif.GetComponent<Button>().enabled = true;
				Bicak_14_Sec.SetActive(true);
			}
			else
			{
				Bicak_14_Aktif.GetComponent<Button>().enabled = true;
				Bicak_14_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_15") == 0)
		{
			Bicak_15_Aktif.GetComponent<Button>().enabled = false;
			Bicak_15_Buy.SetActive(true);
			Bicak_15_Sec.SetActive(false);
		}
		else
		{
			Bicak_15_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 15)
			{
				Bicak_15_Aktif.GetComponent<Button>().enabled = true;
				Bicak_15_Sec.SetActive(true);
			}
			else
			{
				Bicak_15_Aktif.GetComponent<Button>().enabled = true;
				Bicak_15_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_16") == 0)
		{
			Bicak_16_Aktif.GetComponent<Button>().enabled = false;
			Bicak_16_Buy.SetActive(true);
			Bicak_16_Sec.SetActive(false);
		}
		else
		{
			Bicak_16_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 16)
			{
				Bicak_16_Aktif.GetComponent<Button>().enabled = true;
				Bicak_16_Sec.SetActive(true);
			}
			else
			{
				Bicak_16_Aktif.GetComponent<Button>().enabled = true;
				Bicak_16_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_17") == 0)
		{
			Bicak_17_Aktif.GetComponent<Button>().enabled = false;
			Bicak_17_Buy.SetActive(true);
			Bicak_17_Sec.SetActive(false);
		}
		else
		{
			Bicak_17_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 17)
			{
				Bicak_17_Aktif.GetComponent<Button>().enabled = true;
				Bicak_17_Sec.SetActive(true);
			}
			else
			{
				Bicak_17_Aktif.GetComponent<Button>().enabled = true;
				Bicak_17_Sec.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("Bicaks_18") == 0)
		{
			Bicak_18_Aktif.GetComponent<Button>().enabled = false;
			Bicak_18_Buy.SetActive(true);
			Bicak_18_Sec.SetActive(false);
		}
		else
		{
			Bicak_18_Buy.SetActive(false);

			if (PlayerPrefs.GetInt("AktifBicak2") == 18)
			{
				Bicak_18_Aktif.GetComponent<Button>().enabled = true;
				Bicak_18_Sec.SetActive(true);
			}
			else
			{
				Bicak_18_Aktif.GetComponent<Button>().enabled = true;
				Bicak_18_Sec.SetActive(false);
			}
		}
	}
	public void BicakSatinAlButon(int hangisi)
	{
	}
	public void BicakSecButon(int hangiBicak)
	{
		PlayerPrefs.SetInt("AktifBicak2", hangiBicak);
		ses.PlayOneShot(buton);
		MenuBicakKontrol();
		bck.BicakDegis();
		SA.Analytics.Google.Manager.Client.SendEventHit("menu", "silahdegisim", "buton", 0, false);
	}

	void Stats()
	{
		int toplamoynama = PlayerPrefs.GetInt("deathmatchOynama") + PlayerPrefs.GetInt("warOynama") + PlayerPrefs.GetInt("challengeOynama");
		int sayi1 = PlayerPrefs.GetInt("genelOldurulen") * 100;
		int sayi2 = PlayerPrefs.GetInt("genelAtilan") + 1;
		int yuzde = sayi1 / sayi2;
		genelOynama.text = "" + toplamoynama;
		deathmatchOynama.text = "" + PlayerPrefs.GetInt("deathmatchOynama");
		warOynama.text = "" + PlayerPrefs.GetInt("warOynama");
		challengeOynama.text = "" + PlayerPrefs.GetInt("challengeOynama");
		genelOlunen.text = "" + PlayerPrefs.GetInt("genelOlunen");
		genelAtilan.text = "" + PlayerPrefs.GetInt("genelAtilan");
		genelOldurulen.text = "" + PlayerPrefs.GetInt("genelOldurulen");

		genelYuzde.text = "% " + yuzde;
		toplamHeadshot.text = "" + PlayerPrefs.GetInt("toplamHeadShot");
	}


	public void StatsAc()
	{
		ses.PlayOneShot(buton);
		StatsPanel.SetActive(true);
	}

	public void StatsKapat()
	{
		ses.PlayOneShot(buton);
		StatsPanel.SetActive(false);
	}
	public void SesAcKapat()
	{
		if(PlayerPrefs.GetInt("Ses") == 0)
		{
			PlayerPrefs.SetInt("Ses", 1);
			AudioListener.volume = 0;
			sesButon.sprite = sesKapali;
		}
		else
		{
			PlayerPrefs.SetInt("Ses", 0);
			AudioListener.volume = 1;
			sesButon.sprite = sesAcik;
		}
	}
	public void SpearsAcButon()
	{
		ses.PlayOneShot(buton);
		PlayerPrefs.SetInt("newSpears", 0);
		MenuBicakKontrol();
		SpearsPanel.SetActive(true);
	}
	public void SpearsAcKapat()
	{
		ses.PlayOneShot(buton);
		SpearsPanel.SetActive(false);
	}
	public void SpearsAciklamaButon(int deger)
	{
		ses.PlayOneShot(buton);
		SilahAciklamasiText.text = "" + silahAcikamasi[deger];
		silahLogosu.sprite = silah[deger];
		SpearsAciklamaPanel.SetActive(true);
	}
	public void SpearsAciklamaKapatButon()
	{
		ses.PlayOneShot(buton);
		SpearsAciklamaPanel.SetActive(false);
	}
	void armorAlindiUyari_AC()
	{
		ArmorAlindiPanel.SetActive(true);
	}
	public void armorAlindiUyari_KAPAT()
	{
		ses.PlayOneShot(buton);
		ArmorAlindiPanel.SetActive(false);
	}
	void Update()
	{
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
		{
			Screen.orientation = ScreenOrientation.LandscapeRight;
		}
	}


	[SerializeField]
	[Tooltip("How long must pointer be down on this object to trigger a long press")]
	private float holdTime = 1f;

	public void OnPointerDown(int a)
	{
		basilanBicak = a;

		Debug.Log("BASILDI");
		
		Invoke("OnLongPress", holdTime);
	}
	

	public void OnPointerUp()
	{
		CancelInvoke("OnLongPress");
		Debug.Log("KALDIRILDI");
	}

	public void OnPointerExit()
	{
		Debug.Log("EXIT");
		CancelInvoke("OnLongPress");
	}

	private void OnLongPress()
	{
		SpearsAciklamaButon(basilanBicak);
		Debug.Log("LONG PRESS OLDU" + basilanBicak);
	}

	//unlockLevelPanel
	void unlockLevelPanelAc()
	{
		levelsatinAlPanel.SetActive(true);
	}

	public void unlockLevelPanelKapat()
	{
		ses.PlayOneShot(buton);
		levelsatinAlPanel.SetActive(false);
	}

	public void LevelSatinAlndi()
	{
		PlayerPrefs.SetInt("ParaliLevel", 1);
		PlayerPrefs.SetInt("Level", 60);
		levelsatinAlPanel.SetActive(false);
		LevelKontrol();
	}
}
