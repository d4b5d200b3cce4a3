/*
 * Checks the menu scene through the Play fixture: first-run defaults and the display of saved
 * state, mode and level selection, and the helmet, aim-line and spear shops. It also covers stats,
 * sound, the market, the developer panel and the cross-promotion window. Tests set PlayerPrefs
 * before Load("Menu"), then read UI texts, sprites and prefs. M reads menu.instance at each use,
 * so it follows each reload. The cross-promotion tests serve a descriptor from a local
 * HttpListener or from a file under persistentDataPath. They pass its URL through the PROMO_URL
 * environment variable only while the menu loads.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Velnotia.CrossPromo;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Read at each use, so after a scene change it gives the current menu.instance rather than an
    /// earlier one.
    /// </summary>
    static menu M { get { return menu.instance; } }

    [Fact]
    public void M1_MenuOpens_FirstRunDefaults_ThenSavedStateShown()
    {
        Load("Menu");
        // A first run sets Level, FakeLevel, AktifBicak2 and Bicaks_1 to 1, and sets both spear
        // fill values to 1/18.
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1, PlayerPrefs.GetInt("FakeLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("AktifBicak2"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bicaks_1"));
        Assert.Equal(1f / 18, PlayerPrefs.GetFloat("spearFill"));
        Assert.Equal(1f / 18, PlayerPrefs.GetFloat("spearFillEkle"));
        Assert.Equal(1f, M.levelScrool.verticalNormalizedPosition);
        Assert.Equal(new[] { "0", "0", "1" }, new[] { M.paratext.text, M.bestpuantext.text, M.bestpuanwar.text });
        // An unlocked level shows its number on the levelOn sprite. A locked level is blank on
        // LevelOff.
        Assert.Equal("1", M.leveller[1].GetComponentInChildren<Text>().text);
        Assert.Same(M.levelOn, M.leveller[1].GetComponent<Image>().sprite);
        Assert.Equal("", M.leveller[2].GetComponentInChildren<Text>().text);
        Assert.Same(M.LevelOff, M.leveller[2].GetComponent<Image>().sprite);
        Assert.Same(M.archeryworldLock, M.archeryworldButon.GetComponent<Image>().sprite);
        Assert.Same(M.sesAcik, M.sesButon.sprite);
        Assert.False(M.kaskpanel.activeSelf);

        // These saved values then drive the display. Level 12 unlocks the archery world but not
        // the wild world, and Ses 1 shows the sound-off sprite.
        foreach (var (key, value) in new[] { ("Level", 12), ("para", 70), ("best", 33), ("armorac", 1), ("videoizlendi", 1), ("videoparasi", 40), ("levelpanel", 1), ("Bolum", 9), ("Ses", 1) })
            PlayerPrefs.SetInt(key, value);
        Load("Menu");
        Assert.Equal(new[] { "70", "33", "12" }, new[] { M.paratext.text, M.bestpuantext.text, M.bestpuanwar.text });
        Assert.Equal("12", M.leveller[12].GetComponentInChildren<Text>().text);
        Assert.Same(M.archeryworld, M.archeryworldButon.GetComponent<Image>().sprite);
        Assert.Same(M.wildwordLock, M.wildwordButon.GetComponent<Image>().sprite);
        // The flags armorac, videoizlendi and levelpanel open their panels and are cleared to 0 on
        // load.
        Assert.True(M.kaskpanel.activeSelf);
        Assert.True(M.videizlendipanel.activeSelf);
        Assert.Equal("+40", M.videokazanilanpara.text);
        Assert.True(M.CannonPanel.activeSelf);
        Assert.Same(M.sesKapali, M.sesButon.sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("armorac") + PlayerPrefs.GetInt("videoizlendi") + PlayerPrefs.GetInt("levelpanel"));
        NoExceptions();
    }

    [Fact]
    public void M2_Play_OpensModes_DeathmatchAndWarLoadGame()
    {
        Load("Menu");
        // Play opens mode selection. Deathmatch sets iskele and Levelmi to 0 and hides iskele in
        // Game.
        M.playButon();
        Assert.True(M.modsecimpanel.activeSelf);
        M.deathMatchButon();
        Frames(0.05f);
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("iskele") + PlayerPrefs.GetInt("Levelmi"));
        Assert.False(oyunkontrol.instance.iskele.activeSelf);

        Load("Menu");
        // War sets iskele to 1 and shows the iskele object.
        M.WarButon();
        Frames(0.05f);
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("iskele"));
        Assert.True(oyunkontrol.instance.iskele.activeSelf);
    }

    [Fact]
    public void M3_Challenge_LockedWorldAndLevelOpenUnlockPanel_OpenLevelWritesSettingsAndLoads()
    {
        Load("Menu");
        M.LevelModuButonu();
        Assert.True(M.levelarea.activeSelf);
        Assert.False(M.player.activeSelf);
        M.___DunyaSecimButonu();
        Assert.True(M.DunyaPanel.activeSelf);
        // The archery world is still locked, so its button opens the purchase panel instead.
        M.___ArcheryWorldSecimButonu();
        Assert.True(M.levelsatinAlPanel.activeSelf);
        Assert.False(M.ArcheryPanel.activeSelf);
        M.unlockLevelPanelKapat();
        M.___CannonWorldSecimButonu();
        Assert.True(M.CannonPanel.activeSelf);

        // Locked level 2 opens the purchase panel and stays in Menu.
        M.levelButon(2);
        Engine.Frame();
        Assert.True(M.levelsatinAlPanel.activeSelf);
        Assert.Equal("Menu", Application.loadedLevelName);

        // Level 1 saves its settings before Game loads: target 3, 20 spears, keys "0" and "6" as 3
        // and 0, Bolum 1, and its task text.
        M.levelButon(1);
        Engine.Frame();
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.Equal(new[] { 3, 20, 3, 0, 1 }, new[] { "LevelHedefSayisi", "MermiSayisi", "0", "6", "Bolum" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("Gorev 1", PlayerPrefs.GetString("aciklama"));
    }

    [Fact]
    public void M4_ArmorShop_HelmetPermanentHelmetAimLine_TooFewCoinsOpensMarket()
    {
        PlayerPrefs.SetInt("para", 10300);
        Load("Menu");
        GameObject helmet = oyunkontrol.instance.kask[1];
        Assert.False(helmet.activeSelf);
        // Helmet 1 costs 150, leaving 10150. It shows at once, and kasktoplam becomes 1.
        M.kaskAlButon(1);
        Assert.Equal(10150, PlayerPrefs.GetInt("para"));
        Assert.Equal(1, PlayerPrefs.GetInt("kask"));
        Assert.True(helmet.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("kasktoplam"));
        Assert.True(M.ArmorAlindiPanel.activeSelf);
        // Buying helmet 1 again while it is worn costs nothing.
        M.kaskAlButon(1);
        Assert.Equal(10150, PlayerPrefs.GetInt("para"));

        // The permanent helmet costs 10000, leaving 150.
        M.kaskAlButon(2);
        Assert.Equal(150, PlayerPrefs.GetInt("para"));
        Assert.Equal(1, PlayerPrefs.GetInt("kalicikask"));
        Assert.True(M.kalicikaskAktif.activeSelf);

        // Without the cizgi pref, the aim-line button opens the market. With cizgi 1 it sets
        // cizgivar and the coins show 0.
        M.cizgiAlButon();
        Assert.True(M.marketpanel.activeSelf);
        M.marketKapt();
        PlayerPrefs.SetInt("cizgi", 1);
        M.cizgiAlButon();
        Assert.Equal(1, PlayerPrefs.GetInt("cizgivar"));
        Assert.Equal("0", M.paratext.text);
        // At 0 coins, the permanent helmet button opens the market.
        M.kaskAlButon(2);
        Assert.True(M.marketpanel.activeSelf);
    }

    [Fact]
    public void M5_Spears_ChosenSpearIsThrown_LongPressShowsDescription()
    {
        PlayerPrefs.SetInt("newSpears", 1);
        PlayerPrefs.SetInt("Bicaks_3", 1);
        Load("Menu");
        Assert.True(M.newSpears.activeSelf);
        // Opening the spears panel clears the new-spears badge.
        M.SpearsAcButon();
        Assert.False(M.newSpears.activeSelf);
        Assert.True(M.Bicak_1_Sec.activeSelf);
        // Choosing spear 3 moves the selection mark to it and makes Bicak_3 the player's
        // projectile.
        M.BicakSecButon(3);
        Assert.True(M.Bicak_3_Sec.activeSelf);
        Assert.False(M.Bicak_1_Sec.activeSelf);
        Assert.Equal("Bicak_3", M.player.GetComponent<CannonController>().projectile.name);

        // A 0.5 s press that is released shows no description. Holding for 1.1 s shows it for
        // spear 4.
        M.OnPointerDown(4);
        Frames(0.5f);
        M.OnPointerUp();
        Frames(1f);
        Assert.False(M.SpearsAciklamaPanel.activeSelf);
        M.OnPointerDown(4);
        Frames(1.1f);
        Assert.True(M.SpearsAciklamaPanel.activeSelf);
        Assert.Equal("Bicak 4", M.SilahAciklamasiText.text);

        M.deathMatchButon();
        Frames(3.5f);
        // The chosen spear is the one thrown in the next round.
        Throw(Foe().transform.position);
        Assert.Contains(All<Explosion>(), e => e.name == "Bicak_3(Clone)");
    }

    [Fact]
    public void M6_Stats_PlaysDeathsThrownKilledHitPercentHeadShots()
    {
        foreach (var (key, value) in new[] { ("deathmatchOynama", 3), ("warOynama", 2), ("challengeOynama", 1), ("genelOlunen", 4), ("genelAtilan", 9), ("genelOldurulen", 5), ("toplamHeadShot", 2) })
            PlayerPrefs.SetInt(key, value);
        Load("Menu");
        M.StatsAc();
        Assert.True(M.StatsPanel.activeSelf);
        // Total plays are 6 = 3 + 2 + 1. The other counts show as saved, and the hit rate reads "%
        // 50".
        Assert.Equal(new[] { "6", "3", "2", "1", "4", "9", "5", "% 50", "2" },
            new[] { M.genelOynama, M.deathmatchOynama, M.warOynama, M.challengeOynama, M.genelOlunen, M.genelAtilan, M.genelOldurulen, M.genelYuzde, M.toplamHeadshot }.Select(t => t.text));
    }

    [Fact]
    public void M7_Sound_TogglesAndGameFollows()
    {
        Load("Menu");
        // Ses 1 means muted, so the volume is 0. Game applies the mute again even after the volume
        // is set back to 1.
        M.SesAcKapat();
        Assert.Equal(1, PlayerPrefs.GetInt("Ses"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Same(M.sesKapali, M.sesButon.sprite);
        AudioListener.volume = 1;
        M.deathMatchButon();
        Frames(0.05f);
        Assert.Equal(0f, AudioListener.volume);
        Load("Menu");
        // Toggling again unmutes the sound and shows the sound-on sprite.
        M.SesAcKapat();
        Assert.Equal(1f, AudioListener.volume);
        Assert.Same(M.sesAcik, M.sesButon.sprite);
    }

    [Fact]
    public void M8_Market_OpensCloses_UnpaidStoreShowsFailure_SuccessHandlersFromTest()
    {
        Load("Menu");
        M.marketAc();
        Assert.True(M.marketpanel.activeSelf);
        // With no working store, the first market button shows the failure panel.
        M.marketpanel.transform.GetChild(0).GetComponent<Button>().onClick.Invoke();
        Assert.True(M.satinalimhataPanel.activeSelf);
        M.satinalimHataPanelKapat();
        M.marketKapt();
        Assert.False(M.marketpanel.activeSelf);

        PlayerPrefs.SetInt("para", 500);
        PlayerPrefs.SetString("satinalimText", "+500");
        // Updates the coin text and shows the amount saved under satinalimText.
        M.satinalim_parakontrolet();
        Assert.Equal(new[] { "500", "+500" }, new[] { M.paratext.text, M.satinalimTexti.text });
        Assert.True(M.satinalimyapildipanel.activeSelf);
        // After level 1 is chosen, LevelSatinAlndi unlocks every level up to 60.
        M.levelButon(1);
        M.LevelSatinAlndi();
        Assert.Equal(60, PlayerPrefs.GetInt("Level"));
        Assert.Equal("60", M.leveller[60].GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void M9_RateTwitterFacebook_OpenTheirAddresses()
    {
        Load("Menu");
        M.rateButon();
        M.twitterButon();
        M.facebookButon();
        // Each of the three buttons opens one https address. The rate button opens the game's
        // store page.
        Assert.Equal(3, Logs.Count(l => l.StartsWith("OpenURL: https://")));
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.examplestudio.archerygame", Logs);
    }

    [Fact]
    public void M10_DeveloperPanel_AfterTwentyPresses_SetsLevelsCoinsAds_ResetClears()
    {
        Load("Menu");
        develop dev = UnityEngine.Object.FindObjectOfType<develop>();
        // Twenty presses are not enough; the twenty-first opens the control panel.
        for (int i = 0; i < 20; i++) dev.DevelopButon();
        Assert.False(dev.kontrolPaneli.activeSelf);
        dev.DevelopButon();
        Assert.True(dev.kontrolPaneli.activeSelf);
        dev.levelleriAc();
        Assert.Equal(100, PlayerPrefs.GetInt("Level"));
        // After levelleriKapat, Siradakileveliac leaves Level at 2.
        dev.levelleriKapat();
        dev.Siradakileveliac();
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        dev.parasetle();
        dev.reklamKapat();
        Assert.Equal(1, PlayerPrefs.GetInt("reklamaktif"));
        // After closing and 0.05 s, the menu shows 99999999 coins and hides the no-ads button. The
        // develop object is then looked up again.
        dev.kapat();
        Frames(0.05f);
        Assert.Equal("99999999", menu.instance.paratext.text);
        Assert.False(menu.instance.anamenuNoads.activeSelf);
        dev = UnityEngine.Object.FindObjectOfType<develop>();
        dev.reklamAC();
        Assert.Equal(0, PlayerPrefs.GetInt("reklamaktif"));
        // Reset brings coins back to 0 and Level back to 1.
        dev.Reset();
        Frames(0.05f);
        Assert.Equal("0", menu.instance.paratext.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }

    static int FreePort()
    {
        // Binding to port 0 lets the system pick a free port. The port is read and released, so
        // HttpListener can take it.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// Body served for every request other than the descriptor path.
    /// </summary>
    static readonly byte[] Icon = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 64, 0, 0, 0, 32, 8, 6, 0, 0, 0 };

    static string Descriptor(bool enabled, string iconUrl)
    {
        // The descriptor's colors are FrameColor red with a leading #, NewTextColor green at alpha
        // 0x80, and PlayBtnColor blue; M11 asserts exactly these.
        return "{\"IsEnabled\": " + (enabled ? "true" : "false") + ", \"App-Android\": {\"AppTitle\": \"Other\", \"IconUrl\": \"" + iconUrl +
            "\", \"Id\": \"com.example.other\"}, \"FrameColor\": \"#FF0000\", \"NewTextColor\": \"00FF0080\", \"PlayBtnColor\": \"0000FF\", \"PlayBtnTextColor\": \"FFFFFF\"}";
    }

    void OpenMenuWithPromo(string url)
    {
        // The variable is cleared in finally, so a later Load, even after a failed one, sees no
        // URL left over.
        Environment.SetEnvironmentVariable("PROMO_URL", url);
        try { Load("Menu"); }
        finally { Environment.SetEnvironmentVariable("PROMO_URL", null); }
    }

    [Fact]
    public void M11_CrossPromo_DownloadsDescriptorAndIcon_ShowsWindow_ButtonsOpenStore()
    {
        int port = FreePort();
        string root = "http://127.0.0.1:" + port + "/";
        var server = new HttpListener();
        server.Prefixes.Add(root);
        server.Start();
        // Answers exactly two requests, the descriptor and then the icon. The descriptor's icon
        // URL points back at this server.
        Task serving = Task.Run(() =>
        {
            for (int i = 0; i < 2; i++)
            {
                HttpListenerContext c = server.GetContext();
                byte[] body = c.Request.Url.AbsolutePath == "/promo.json" ? System.Text.Encoding.UTF8.GetBytes(Descriptor(true, root + "icon.png")) : Icon;
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        });
        OpenMenuWithPromo(root + "promo.json");
        CrossPromoController promo = UnityEngine.Object.FindObjectOfType<CrossPromoController>();
        // Waits for the promo window to open before stopping the server.
        Download(() => promo.PromoWindow.activeSelf);
        server.Stop();

        Assert.Equal(64, promo.PromoImage.sprite.texture.width);
        // The frame, new-label and play button take the descriptor's colors.
        Assert.Equal(new Color(1, 0, 0), promo.FrameImage.color);
        Assert.Equal(new Color(0, 1, 0, 128 / 255f), promo.NewTextImage.color);
        Assert.Equal(new Color(0, 0, 1), promo.PlayBtn.image.color);
        // OK opens the promoted app's store page through a market: URL and sets AdShown.
        promo.OkBtn.onClick.Invoke();
        Assert.Contains("OpenURL: market://details?id=com.example.other", Logs);
        Assert.True(CrossPromoController.AdShown);
        NoExceptions();
    }

    [Fact]
    public void M11_CrossPromo_Disabled_LogsOnly_ErrorClearsAdShownForALaterTry()
    {
        string folder = Application.persistentDataPath;
        File.WriteAllText(Path.Combine(folder, "off.json"), Descriptor(false, "file:///none.png"));
        OpenMenuWithPromo(new Uri(Path.Combine(folder, "off.json")).AbsoluteUri);
        // A disabled descriptor only logs and keeps the window hidden.
        Download(() => Logs.Contains("CrossPromo: promo window disabled on server"));
        Assert.False(UnityEngine.Object.FindObjectOfType<CrossPromoController>().PromoWindow.activeSelf);

        // AdShown is reset so that the next load tries again. A free port with no listener
        // produces a WWW error, and AdShown stays false.
        CrossPromoController.AdShown = false;
        OpenMenuWithPromo("http://127.0.0.1:" + FreePort() + "/promo.json");
        Download(() => Logs.Any(l => l.StartsWith("CrossPromo: WWW error: ")));
        Assert.False(CrossPromoController.AdShown);

        // A descriptor whose icon file is missing logs the image failure, leaves AdShown false and
        // keeps the window hidden.
        File.WriteAllText(Path.Combine(folder, "noicon.json"), Descriptor(true, new Uri(Path.Combine(folder, "missing.png")).AbsoluteUri));
        OpenMenuWithPromo(new Uri(Path.Combine(folder, "noicon.json")).AbsoluteUri);
        Download(() => Logs.Contains("CrossPromo: Failded to load image"));
        Assert.False(CrossPromoController.AdShown);
        Assert.False(UnityEngine.Object.FindObjectOfType<CrossPromoController>().PromoWindow.activeSelf);
    }
}
