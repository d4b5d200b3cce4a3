/*
 * Runs game rounds through the shared Play fixture and checks gameplay rules against scene
 * objects, UI texts and saved PlayerPrefs values. Each test starts one or more rounds with
 * Deathmatch, OpenLevel, Challenge or the menu's War button. It moves the game on with Frames and
 * Until, and acts for the player with Throw, Hit and synthetic touches. PlayerPrefs values persist
 * between rounds within a test, so several tests set prefs before a round and read them back after
 * it. Steps depend on the time that earlier steps have already advanced, so their order matters.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void G1_DeathmatchRound_EnemyComesAtSpawnPoint_SpearBreaksIt_ScoreRises_NextAfterWaveDelay()
    {
        Deathmatch();
        enemy first = Foe();
        // The first enemy must appear exactly at one of the scene's spawn points, and the kill
        // counter must start at zero.
        Assert.Contains(first.transform.position, Scenes.SpawnPoints);
        Assert.Equal("0", O.vurulansayitext.text);
        // Waits up to 3.6 s for the first Explosion, the enemy's opening spear, before the player
        // aims.
        Until(() => All<Explosion>().Any(), 3.6f);

        CannonController cannon = Player().GetComponent<CannonController>();
        // The goal is 0.65 below the enemy's position, low on its body.
        Vector3 goal = first.transform.position + new Vector3(0, -0.65f);
        // A began touch at the point Pilot gives for this goal must show the aim line, so cizgi is
        // true after one frame.
        Input.SetTouches(new Touch(Pilot.AimPoint(cannon, goal), TouchPhase.Began));
        Engine.Frame();
        Assert.True(cannon.cizgi);
        // The position of dot 8 is kept, so the spear's real flight can later be checked against
        // the drawn path.
        Vector3 dot = cannon.motor.trajectoryList[8].transform.position;
        Throw(goal);
        // Throwing empties the cooldown bar. A second throw while the bar is empty must leave
        // genelAtilanMermiSayisi unchanged.
        Assert.Equal(0f, cannon.beklemeFill.fillAmount);
        int thrown = O.genelAtilanMermiSayisi;
        Throw(goal);
        Assert.Equal(thrown, O.genelAtilanMermiSayisi);
        // The player's spear is taken as the newest Explosion with negative x.
        GameObject spear = All<Explosion>().Last(e => e.transform.position.x < 0).gameObject;
        Frames(46f / 60);
        // 46/60 s after the throw, the spear must be within 0.25 of dot 8.
        Assert.True(Vector3.Distance(dot, spear.transform.position) < 0.25f);

        Until(() => !first.canli, 3);
        // The kill raises the counter text from 0 to 1.
        Assert.Equal("1", O.vurulansayitext.text);
        Frames(0.3f);
        // 0.3 s later the spear must still be stuck near the body, between 1 unit left of the
        // enemy's x and 0.5 right of it.
        Assert.InRange(spear.transform.position.x, first.transform.position.x - 1, first.transform.position.x + 0.5f);
        // By then the cooldown bar is full again, to three decimals.
        Assert.Equal(1f, cannon.beklemeFill.fillAmount, 3);
        Frames(2.3f);
        // The dead enemy has been removed 2.3 s later. The next enemy must follow within one more
        // second.
        Assert.Null(Foe());
        Until(() => Foe() != null, 1);
        NoExceptions();

        // In the next round the same touch must leave cizgi false and the trajectory root
        // inactive.
        Deathmatch();
        cannon = Player().GetComponent<CannonController>();
        Input.SetTouches(new Touch(Pilot.AimPoint(cannon, goal), TouchPhase.Began));
        Engine.Frame();
        Assert.False(cannon.cizgi);
        Assert.False(cannon.motor.trajectory.trajectoryRoot.gameObject.activeSelf);
    }

    [Fact]
    public void G2_HeadShots_RunMultipliesExtraCoins_BodyHitResetsRun()
    {
        Deathmatch();
        // A head hit opens the head-shot panel with 2x and adds 2 extra coins. The counter then
        // reads 3: the kill plus those 2 extra.
        Hit(Part(Foe().gameObject, "head"));
        Assert.True(O.headShotpanel.activeSelf);
        Assert.Equal("2x", O.headShotTextSayisi.text);
        Assert.Equal(2, F.extrapara);
        Assert.Equal("3", O.vurulansayitext.text);
        // The head-shot panel closes again within 2.1 s.
        Frames(2.1f);
        Assert.False(O.headShotpanel.activeSelf);

        Until(() => Foe() != null, 2);
        // A second head shot in a row raises the multiplier to 3x. Extra coins grow to 5, which is
        // 2 + 3.
        Hit(Part(Foe().gameObject, "head"));
        Assert.Equal("3x", O.headShotTextSayisi.text);
        Assert.Equal(5, F.extrapara);

        Until(() => Foe() != null, 4);
        // A torso hit resets the run counter headShotKac to 0 and adds no extra coins. The saved
        // total still counts the two head shots.
        Hit(Part(Foe().gameObject, "torso"));
        Assert.Equal(0, O.headShotKac);
        Assert.Equal(5, F.extrapara);
        Assert.Equal(2, PlayerPrefs.GetInt("toplamHeadShot"));
    }

    [Fact]
    public void G3_HelmetedEnemy_FirstSpearTakesHelmet_SecondBreaks()
    {
        // Level 8's description panel is closed first; the test expects no enemy until that is
        // done.
        OpenLevel(8);
        O.AciklamaPanelKapat();
        Until(() => Foe() != null, 3);
        enemy foe = Foe();
        // This enemy starts with its helmet flag set and the helmet object shown.
        Assert.True(foe.DusmanKask);
        Assert.True(foe.kask.activeSelf);
        // The first torso hit only takes the helmet: the flag is cleared, the helmet is hidden and
        // the enemy lives. The second torso hit breaks it.
        Hit(Part(foe.gameObject, "torso"));
        Assert.False(foe.DusmanKask);
        Assert.False(foe.kask.activeSelf);
        Assert.True(foe.canli);
        Hit(Part(foe.gameObject, "torso"));
        Assert.False(foe.canli);
    }

    [Fact]
    public void G4_SecondChance_CountdownRunsOut_PlayerBreaksAndRoundIsLost()
    {
        Deathmatch();
        // A torso hit on the player opens the second-chance panel and freezes time at scale 0.
        Hit(Part(Player(), "torso"));
        Assert.True(O.devamPanel.activeSelf);
        Assert.Equal("Second Chance", O.secondtext.text);
        Assert.Equal(0f, Time.timeScale);
        // The countdown starts at 5 and reads 2 after 3.05 s, even though the time scale is 0.
        Assert.Equal("5", O.gerisayimText.text);
        Frames(3.05f);
        Assert.Equal("2", O.gerisayimText.text);
        // When the countdown runs out, the panel closes, the player can no longer be hit and the
        // game is inactive. The final panel follows within 2.1 s.
        Frames(3f);
        Assert.False(O.devamPanel.activeSelf);
        Assert.False(O.playerStck.canHit);
        Assert.False(O.oyunaktif);
        Until(() => F.finalPanel.activeSelf, 2.1f);
    }

    [Fact]
    public void G4_SecondChance_FinishedVideoResumesWithThreeSecondsOfGrace()
    {
        Deathmatch();
        Hit(Part(Player(), "torso"));
        // A finished video closes the panel and restores time scale 1.
        O.FinalVideoizle();
        Assert.False(O.devamPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        // A head hit right after resuming leaves canHit true, because of the grace period.
        Hit(Part(Player(), "head"));
        Assert.True(O.playerStck.canHit);
        // After 3 s araver is false, and the next head hit ends the round.
        Frames(3f);
        Assert.False(O.araver);
        Hit(Part(Player(), "head"));
        Assert.False(O.playerStck.canHit);
        Assert.False(O.oyunaktif);
    }

    [Fact]
    public void G5_Helmet_EnemySpearTakesItOff_StopsThere_PlayerLivesOn()
    {
        // With this seed the spear that takes the helmet off meets the torso, then slides down it.
        UnityEngine.Random.InitState(1);
        // kask 1 with hangikask 1 puts helmet 1 on the player at round start.
        PlayerPrefs.SetInt("kask", 1);
        PlayerPrefs.SetInt("hangikask", 1);
        Deathmatch();
        Assert.True(O.kask[1].activeSelf);
        // After two kills the enemies throw at the player's distance, as AtesEt's table has it.
        for (int i = 0; i < 2; i++)
        {
            Until(() => Foe() != null, 4);
            Hit(Part(Foe().gameObject, "torso"));
        }
        // Waits up to 10 s for an enemy spear to take the helmet off. That clears the kask pref
        // and hides helmet 1.
        Until(() => PlayerPrefs.GetInt("kask") == 0, 10);
        Assert.False(O.kask[1].activeSelf);
        // Exactly one enemy-layer spear may lie at negative x. 0.3 s later it must rest between
        // the player's x and 0.5 beyond it.
        Explosion spear = All<Explosion>().Single(e => e.gameObject.layer == Scenes.EnemyMissileLayer && e.transform.position.x < 0);
        Frames(0.3f);
        Assert.InRange(spear.transform.position.x, Player().transform.position.x, Player().transform.position.x + 0.5f);
        // The helmet takes the hit: no second-chance panel opens, the game stays active, and
        // canHit is true again 0.75 s later.
        Assert.False(O.devamPanel.activeSelf);
        Assert.True(O.oyunaktif);
        Frames(0.75f);
        Assert.True(O.playerStck.canHit);
    }

    [Fact]
    public void G6_RoundLost_AwardsStatsThenResultPanelCoinsAndInterstitial()
    {
        // The round starts with 10 coins and scores 3: one head-shot kill, 1 + 2 extra.
        PlayerPrefs.SetInt("kasktoplam", 5);
        PlayerPrefs.SetInt("para", 10);
        Deathmatch();
        Hit(Part(Foe().gameObject, "head"));
        Hit(Part(Player(), "torso"));
        // Declining the video ends the round. Bicaks_9 becomes 1, genelOlunen counts one death and
        // the stats show one kill.
        O.FinalVideoizlenmedi();
        Assert.Equal(1, PlayerPrefs.GetInt("Bicaks_9"));
        Assert.Equal(1, PlayerPrefs.GetInt("genelOlunen"));
        Assert.Equal("1", O.statsVurulan.text);
        // The result panel appears between 1.9 and 2.1 s after the round ends.
        Frames(1.9f);
        Assert.False(F.finalPanel.activeSelf);
        Frames(0.2f);
        Assert.True(F.finalPanel.activeSelf);
        // Score, best and earned coins all read 3. The saved coins become 10 + 3 = 13, and best
        // becomes 3.
        Assert.Equal(new[] { "3", "3", "3" }, new[] { F.puantext.text, F.bestpuantext.text, F.paratext.text });
        Assert.Equal(13, PlayerPrefs.GetInt("para"));
        Assert.Equal(3, PlayerPrefs.GetInt("best"));
        // A video ad is requested through Advertisement.Show, and the task panel names task 9.
        Assert.Contains("Advertisement.Show: video", Logs);
        Assert.True(F.GorevUyariPaneli.activeSelf);
        Assert.Equal("Gorev 9", F.GorevAciklamaText.text);
        NoExceptions();
    }

    [Fact]
    public void G7_PauseBackReplayMenuNextArmor_X2Video_TaskPanel_HintHand()
    {
        Deathmatch();
        // The hint hand shows at round start and is gone within 5 s.
        Assert.True(F.el.activeSelf);
        Frames(5f);
        Assert.False(F.el.activeSelf);
        // Pause sets the time scale to 0, and back restores it to 1.
        F.pauseButoon();
        Assert.True(F.pausePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        F.backButon();
        Assert.Equal(1f, Time.timeScale);
        finalkontrol before = F;
        // After replay and 0.05 s, F must no longer be the same object as before.
        F.replayButoon();
        Frames(0.05f);
        Assert.NotSame(before, F);

        PlayerPrefs.SetInt("newSpears", 1);
        PlayerPrefs.SetInt("genelAtilan", 5);
        // With newSpears 1 and genelAtilan 5, final(4) shows the task warning panel, and
        // GorevUyarisiKapat hides it again.
        F.final(4);
        Assert.True(F.GorevUyariPaneli.activeSelf);
        F.GorevUyarisiKapat();
        Assert.False(F.GorevUyariPaneli.activeSelf);
        // A skipped rewarded video keeps the coins at 4 and stays in Game. A finished video
        // doubles them to 8, and the menu then shows +4.
        Advertisement.result = ShowResult.Skipped;
        F.ShowRewardedVideo();
        Assert.Equal(4, PlayerPrefs.GetInt("para"));
        Assert.Equal("Game", Application.loadedLevelName);
        Advertisement.result = ShowResult.Finished;
        F.ShowRewardedVideo();
        Assert.Equal(8, PlayerPrefs.GetInt("para"));
        Frames(0.05f);
        Assert.True(menu.instance.videizlendipanel.activeSelf);
        Assert.Equal("+4", menu.instance.videokazanilanpara.text);

        menu.instance.deathMatchButon();
        Frames(0.05f);
        // In a round started again from the menu, the hint hand is already hidden after 0.05 s.
        Assert.False(F.el.activeSelf);
        // The armor button opens the helmet panel in the menu.
        F.ArmorButon();
        Frames(0.05f);
        Assert.True(menu.instance.kaskpanel.activeSelf);
        menu.instance.deathMatchButon();
        Frames(0.05f);
        // With Bolum 12, the next button opens the level purchase panel rather than the archery
        // panel.
        PlayerPrefs.SetInt("Bolum", 12);
        F.nexButon();
        Frames(0.05f);
        Assert.True(menu.instance.ArcheryPanel.activeSelf == false && menu.instance.levelsatinAlPanel.activeSelf);
        menu.instance.deathMatchButon();
        Frames(0.05f);
        // The menu button returns to the Menu scene.
        F.menuButon();
        Frames(0.05f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void G8_MultiShot_TenCoinsBuyThreeSpearsForOneThrow()
    {
        // With 5 coins the multi-shot button stays hidden. With 25 coins it shows, and buying
        // costs 10, leaving 15.
        PlayerPrefs.SetInt("para", 5);
        Deathmatch();
        Assert.False(O.coklutopButonu.activeSelf);
        PlayerPrefs.SetInt("para", 25);
        Deathmatch();
        Assert.True(O.coklutopButonu.activeSelf);
        O.CokluTopAl();
        Assert.Equal(15, PlayerPrefs.GetInt("para"));
        Assert.True(O.coklutopButonuAktif.activeSelf);
        // The next throw sends three spears, clears the coklutop pref and hides the active marker.
        Throw(Foe().transform.position);
        Assert.Equal(3, All<Explosion>().Count(e => e.transform.position.x < 0));
        Assert.Equal(0, PlayerPrefs.GetInt("coklutop"));
        Assert.False(O.coklutopButonuAktif.activeSelf);
        Frames(0.5f);
        // The throw after that is single again, for four Explosions in all.
        Throw(Foe().transform.position);
        Assert.Equal(4, All<Explosion>().Count());
    }

    [Fact]
    public void G9_War_ArchersWalkToRowsAndShoot_KilledOneReplacedAtItsRow_BestWar()
    {
        Load("Menu");
        // War mode shows the iskele object and brings three archers, together with a foe.
        menu.instance.WarButon();
        Frames(0.05f);
        Assert.True(O.iskele.activeSelf);
        Until(() => Foe() != null && All<enemy>().Count(e => e.okcu) == 3, 1);
        CannonController[] archers = All<CannonController>().Where(c => c.okcu).ToArray();
        // Once every archer has stopped walking, each one stands with x between 2.9 and 6.5.
        Until(() => archers.All(a => !a.yuruyor), 8);
        Assert.All(archers, a => Assert.InRange(a.transform.position.x, 2.9f, 6.5f));
        Until(() => All<Explosion>().Any(), 4);

        // Killing the archer in row 2 must leave exactly one live enemy in that row. The newest
        // enemy stands at y 1.43 beyond x = 9.
        enemy second = archers.Select(a => a.GetComponent<enemy>()).First(e => e.posne == 2);
        Hit(Part(second.gameObject, "torso"));
        Assert.False(second.canli);
        Assert.Single(All<enemy>(), e => e.canli && e.posne == 2);
        Assert.Equal(1.43f, All<enemy>().Last().transform.position.y);
        Assert.True(All<enemy>().Last().transform.position.x > 9);

        // A lost war round saves its score of 1 under bestwar and leaves the deathmatch best at 0.
        O.fail1();
        Frames(2.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("bestwar"));
        Assert.Equal(0, PlayerPrefs.GetInt("best"));
        Assert.Equal("1", F.bestpuantext.text);
    }

    [Fact]
    public void G10_ChallengeLevel_PanelCountersEnemiesOneByOne_WinGivesLevelAndBonus()
    {
        OpenLevel(1);
        // The level 1 panel shows its title, its task text, 20 spears and a target of 3.
        Assert.True(O.aciklamaPanel.activeSelf);
        Assert.Equal(new[] { "challenge 1", "Gorev 1", "20", "3" }, new[] { O.aciklamabaslik.text, O.aciklamatext.text, O.MermiSayisiText.text, O.targetText.text });
        O.AciklamaPanelKapat();
        // No enemy comes while the panel is open; the first appears within 2.1 s after closing it.
        Assert.Null(Foe());
        Until(() => Foe() != null, 2.1f);
        Frames(0.1f);
        // One throw lowers the spear count from 20 to 19.
        Throw(Foe().transform.position + new Vector3(0, -0.65f));
        Assert.Equal("19", O.MermiSayisiText.text);
        // Only one live enemy apart from the player exists at a time. Each legs kill lowers the
        // target text by one, 1.05 s after the hit: 2, then 1, then 0.
        for (int kill = 1; kill <= 3; kill++)
        {
            Until(() => Foe() != null, 3);
            Assert.Single(All<enemy>(), e => e.canli && e.tag != "Player");
            Hit(Part(Foe().gameObject, "legs"));
            Frames(1.05f);
            Assert.Equal("" + (3 - kill), O.targetText.text);
        }
        // After the third kill, the round is won: the win text and next button show, coins reach
        // 28 and Level becomes 2.
        Frames(2.1f);
        Assert.Equal("you win", F.levelFinalText.text);
        Assert.True(F.nextbuton.activeSelf);
        Assert.Equal(28, PlayerPrefs.GetInt("para"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void G11_Birds_ShotDown_OrEscapeAndLoseTheRound()
    {
        Challenge(3, 2);
        Until(() => All<Bird>().Any(), 2.1f);
        Bird bird = All<Bird>().Single();
        float x = bird.transform.position.x;
        Frames(0.5f);
        // The bird flies left, covering more than 0.5 units in 0.5 s.
        Assert.True(bird.transform.position.x < x - 0.5f);
        Hit(bird.gameObject);
        // A hit kills the bird and makes its body dynamic so it falls. vurulansayi becomes 1, and
        // the counter includes the extra coins.
        Assert.False(bird.canli);
        Assert.Equal(RigidbodyType2D.Dynamic, bird.GetComponent<Rigidbody2D>().bodyType);
        Assert.Equal(1, O.vurulansayi);
        Assert.Equal("" + (1 + F.extrapara), O.vurulansayitext.text);
        // A spear that meets the falling bird counts it no second time.
        Hit(bird.gameObject);
        Frames(1.1f);
        // After the second hit the kill count stays 1, the target reads 1 and no final panel
        // opens.
        Assert.Equal(1, O.vurulansayi);
        Assert.Equal("1", O.targetText.text);
        Assert.False(F.finalPanel.activeSelf);

        // Left alone, the birds escape: the round fails within 12 s, and no bird is left.
        Challenge(3);
        Until(() => F.finalPanel.activeSelf, 12);
        Assert.Equal("you fail", F.levelFinalText.text);
        Assert.Empty(All<Bird>());
    }

    [Fact]
    public void G12_Giant_CountedHitsTakeHealth_FallsAtZero_OrWinsAtTheLine()
    {
        Challenge(4);
        // The giant is the only Ragdoll with devmi set. Its root is the body that walks.
        Until(() => All<Ragdoll>().Any(r => r.devmi), 2.1f);
        Ragdoll giant = All<Ragdoll>().Single(r => r.devmi);
        Transform walker = giant.root.transform;
        Frames(0.5f);
        // Within 0.5 s the giant has walked left of x = 9.4.
        Assert.True(walker.position.x < 9.4f);
        // Throws at the place x on the giant's way, so that the spear arrives there with the
        // giant's point at offset, timed by the flight that the aim line shows and the giant's
        // pace (steady once it has passed x = 7).
        void ThrowAt(Vector3 offset, float x)
        {
            CannonController cannon = Player().GetComponent<CannonController>();
            Vector3 goal = new Vector3(x, walker.position.y + offset.y);
            Input.SetTouches(new Touch(Pilot.AimPoint(cannon, goal), TouchPhase.Began));
            float from = walker.position.x;
            Engine.Frame();
            // walk is the giant's speed in units per second: one frame's step times 60, negative
            // while it walks left.
            float walk = (walker.position.x - from) * 60;
            // flight counts aim-line dots up to the first one at or past x, at 0.1 s each, plus
            // two frames. For example, if dot 12 is that dot, flight is 1.2 + 0.033 ≈ 1.23 s.
            float flight = cannon.motor.trajectoryList.FindIndex(d => d.transform.position.x >= x) / 10f + 2 / 60f;
            // Throws once the target point, carried on by walk × flight, reaches x. At walk −0.5
            // and flight 1.23, that is when walker.x + offset.x ≤ x + 0.62.
            Until(() => walker.position.x + offset.x + walk * flight <= x, 3);
            Throw(goal);
        }
        // Waits until x < 7, where the giant's pace is steady.
        Until(() => walker.position.x < 7, 3);
        // Where an armed stickman holds its cannon.
        ThrowAt(Part(giant.gameObject, "canon").transform.localPosition, 4.3f);
        // Each counted spear takes 10 health: 30 becomes 20, and the slider follows it.
        Until(() => giant.can < 30, 1.5f);
        Assert.Equal(20f, giant.canslider.value);
        Assert.True(giant.canHit && giant.GetComponent<Animator>().enabled);
        // A Hit on the head leaves health at 20, so only the thrown spears lower it here.
        Hit(Part(giant.gameObject, "head"));
        Assert.Equal(20f, giant.can);
        ThrowAt(new Vector3(0, 0.15f), 3.7f);
        Until(() => giant.can < 20, 1.5f);
        ThrowAt(new Vector3(0, 0.15f), 3);
        Until(() => giant.can < 10, 1.5f);
        // After the third spear, the slider reads 0 and canHit is false. The walk is ended, and
        // the giant counts as one kill.
        Assert.Equal(0f, giant.canslider.value);
        Assert.False(giant.canHit);
        Assert.True(giant.root.GetComponent<CannonController>().yurumesonlandir);
        Assert.Equal(1, O.vurulansayi);

        // An unhurt giant reaches the line, and the round fails within 30 s.
        Challenge(4);
        Until(() => F.finalPanel.activeSelf, 30);
        Assert.Equal("you fail", F.levelFinalText.text);
    }

    [Fact]
    public void G13_Paratrooper_SwaysDown_ShotCounts_LandingLoses()
    {
        Challenge(2);
        Until(() => All<Donduryanlara>().Any(), 2.1f);
        Donduryanlara para = All<Donduryanlara>().Single();
        float y = para.transform.position.y;
        Frames(1f);
        // The paratrooper sinks more than 0.5 units in 1 s and is tilted as it sways.
        Assert.True(para.transform.position.y < y - 0.5f);
        Assert.NotEqual(0f, para.transform.eulerAngles.z);
        // A torso hit counts one kill.
        Hit(Part(para.gameObject, "torso"));
        Assert.Equal(1, O.vurulansayi);

        // If it is left to land, the round fails within 15 s.
        Challenge(2);
        Until(() => F.finalPanel.activeSelf, 15);
        Assert.Equal("you fail", F.levelFinalText.text);
    }

    [Fact]
    public void G14_Explosions_BombBreaksStickmenInRadius_StuckSpearPushesBodiesAndLeavesEffect()
    {
        Deathmatch();
        enemy foe = Foe();
        // The second enemy stands at the spawn point farthest from the first, outside the blast.
        Vector3 away = Scenes.SpawnPoints.OrderBy(p => Vector3.Distance(p, foe.transform.position)).Last();
        enemy far = Object.Instantiate(O.enemy, away, Quaternion.identity).GetComponent<enemy>();
        // The bomb is the projectile of enemywarmizrak's cannon.
        GameObject bomb = O.enemywarmizrak.GetComponent<CannonController>().projectile;
        // Where the head meets the torso, the bomb touches both at once: it still goes off once.
        Object.Instantiate(bomb, foe.transform.position + new Vector3(0, 0.6f), Quaternion.identity);
        // Within 0.2 s the near enemy is broken and the far one lives. Exactly one explo effect
        // exists.
        Frames(0.2f);
        Assert.False(foe.canli);
        Assert.True(far.canli);
        Assert.Single(All<Transform>(), t => t.name == "explo(Clone)");

        Until(() => Foe() != null, 4);
        enemy next = Foe();
        // A spear going off just above the next enemy must push its body by more than 1, in either
        // direction, and leave a second effect.
        Assert.True(System.Math.Abs(SpearBlastPush(next, next.transform.position + new Vector3(0, 0.15f))) > 1);
        Assert.Equal(2, All<Transform>().Count(t => t.name == "explo(Clone)"));

        // A spear that comes to rest on a head and a torso at once goes off once too.
        Object.Instantiate(O.enemy, away, Quaternion.identity);
        Object.Instantiate(Player().GetComponent<BicakKontrol>().Bicaklar[1], away + new Vector3(0, 0.6f), Quaternion.identity);
        // Within 2.2 s that resting spear leaves one more effect, three in total.
        Frames(2.2f);
        Assert.Equal(3, All<Transform>().Count(t => t.name == "explo(Clone)"));
    }
}
