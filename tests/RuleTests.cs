/*
 * Each fact drives the game through the helpers it inherits, which load scenes, run frames and
 * throw or place spears, and then reads the results back from PlayerPrefs, the UI text, the panels
 * and the captured log lines. PlayerPrefs starts empty for each fact, so any key a fact sets
 * before loading a scene is the only state that scene sees.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RuleTests : Play
{
    /// <summary>
    /// Only the first call counts: final(3) pays 3 into para and shows 3. The Winner(5) and
    /// final(9) that follow change neither para nor the texts.
    /// </summary>
    [Fact]
    public void FinalAndWinner_OnlyTheFirstOfThemCounts()
    {
        Deathmatch();
        F.final(3);
        F.Winner(5);
        F.final(9);
        Assert.Equal(3, PlayerPrefs.GetInt("para"));
        Assert.Equal("", F.levelFinalText.text);
        Assert.Equal("3", F.puantext.text);
    }

    [Fact]
    public void LevelBonus_OnlyOnTheFirstWinOfTheHighestLevel_ParaliLevelKeepsItPerLevel()
    {
        // Challenge sets Level to 1; raising it to 2 makes the Bolum 1 just played lower than the
        // highest level, so this win pays only its score of 1.
        Challenge(0);
        PlayerPrefs.SetInt("Level", 2);
        F.Winner(1);
        Assert.Equal(1, PlayerPrefs.GetInt("para"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));

        // Challenge puts Level back to 1, so Bolum 1 is now the highest level. This win pays 26,
        // as paratext shows: 1 from before plus 26 gives 27, and Level moves up to 2.
        Challenge(0);
        F.Winner(1);
        Assert.Equal(27, PlayerPrefs.GetInt("para"));
        Assert.Equal("26", F.paratext.text);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));

        // With ParaliLevel set, Bolum 7 is below Level 60, yet the first round still pays 26. The
        // second round pays only 1, because key "7" now records that level as won.
        PlayerPrefs.SetInt("ParaliLevel", 1);
        for (int round = 0; round < 2; round++)
        {
            Challenge(0);
            PlayerPrefs.SetInt("Level", 60);
            PlayerPrefs.SetInt("Bolum", 7);
            F.Winner(1);
        }
        Assert.Equal(27 + 26 + 1, PlayerPrefs.GetInt("para"));
        Assert.Equal(1, PlayerPrefs.GetInt("7"));
        Assert.Equal(60, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void BestScore_KeptWhenHigher_PerMode()
    {
        // Deathmatch keeps best at 10, since the score of 4 is lower. With iskele set, the same
        // score goes to bestwar instead, and 4 is higher than 2.
        PlayerPrefs.SetInt("best", 10);
        PlayerPrefs.SetInt("bestwar", 2);
        Deathmatch();
        F.final(4);
        Assert.Equal(10, PlayerPrefs.GetInt("best"));
        Assert.Equal("10", F.bestpuantext.text);
        PlayerPrefs.SetInt("iskele", 1);
        Load("Game");
        F.final(4);
        Assert.Equal(4, PlayerPrefs.GetInt("bestwar"));
        Assert.Equal(10, PlayerPrefs.GetInt("best"));
        Assert.Equal("4", F.bestpuantext.text);
    }

    [Fact]
    public void Interstitial_OnlyWhileCounterIsZeroAndAdsOn()
    {
        // While reklam is not 0, final only moves the counter on (2 to 3) and shows no video.
        PlayerPrefs.SetInt("reklam", 2);
        Deathmatch();
        F.final(1);
        Assert.Equal(3, PlayerPrefs.GetInt("reklam"));
        Assert.DoesNotContain("Advertisement.Show: video", Logs);

        // With reklam at 0, reklamaktif 1 hides adsbuton and blocks the video; reklamaktif 0 lets
        // the video play. In both cases the counter stays 0.
        PlayerPrefs.SetInt("reklam", 0);
        PlayerPrefs.SetInt("reklamaktif", 1);
        Load("Game");
        Assert.False(F.adsbuton.activeSelf);
        F.final(1);
        Assert.Equal(0, PlayerPrefs.GetInt("reklam"));
        Assert.DoesNotContain("Advertisement.Show: video", Logs);

        PlayerPrefs.SetInt("reklamaktif", 0);
        Load("Game");
        F.final(1);
        Assert.Contains("Advertisement.Show: video", Logs);
        Assert.Equal(0, PlayerPrefs.GetInt("reklam"));
    }

    [Fact]
    public void OutOfAmmo_FirstTimeOffersFiveMore_VideoAddsThem_SecondTimeLoses()
    {
        Challenge(0, targets: 3, ammo: 1);
        // The wait before the throw lets the challenge get ready. The one spear leaves the ammo at
        // 0 and sets araver.
        Frames(1.1f);
        Throw(Vector3.zero);
        Assert.Equal("0", O.MermiSayisiText.text);
        Assert.True(O.araver);
        // The continue panel appears between 2.9 s and 3.1 s after the last spear.
        Frames(2.9f);
        Assert.False(O.devamPanel.activeSelf);
        Frames(0.2f);
        Assert.True(O.devamPanel.activeSelf);
        Assert.Equal("add +5 ball", O.secondtext.text);
        O.FinalVideoizle();
        Assert.Equal("5", O.MermiSayisiText.text);
        Assert.Equal(1f, Time.timeScale);
        Frames(3.1f);
        // Five throws spaced 0.45 s apart use up the five spears the video added. This time no
        // panel is offered, and the level is lost within 2 s.
        for (int i = 0; i < 5; i++)
        {
            Frames(0.45f);
            Throw(Vector3.zero);
        }
        Assert.Equal("0", O.MermiSayisiText.text);
        Frames(3.1f);
        Assert.False(O.devamPanel.activeSelf);
        Frames(2f);
        Assert.True(F.finalPanel.activeSelf);
        Assert.Equal("you fail", F.levelFinalText.text);
    }

    [Fact]
    public void SecondChance_NoTargetsLeft_NoPanel_DeclinedInChallengeLoses()
    {
        // Hitting the only target leaves none, so the countdown offers no panel. With a second
        // target left, the panel appears, and declining it sets mermiBitti and loses the level.
        Challenge(0, targets: 1, ammo: 5);
        Until(() => Foe() != null, 2.1f);
        Hit(Part(Foe().gameObject, "legs"));
        Frames(1.1f);
        O.FinaliciGeriSayim();
        Assert.False(O.devamPanel.activeSelf);

        Challenge(0, targets: 2, ammo: 5);
        O.FinaliciGeriSayim();
        Assert.True(O.devamPanel.activeSelf);
        O.FinalVideoizlenmedi();
        Assert.True(O.mermiBitti);
        Frames(2.1f);
        Assert.Equal("you fail", F.levelFinalText.text);
    }

    [Fact]
    public void RewardedVideo_SkippedOrFailed_NoReward()
    {
        Deathmatch();
        Hit(Part(Player(), "torso"));
        // A skipped video closes the panel and restores time, but the player still cannot hit, and
        // the final panel follows.
        Advertisement.result = ShowResult.Skipped;
        O.FinalVideoizle();
        Assert.Contains("Video was skipped - Do NOT reward the player", Logs);
        Assert.False(O.devamPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(O.playerStck.canHit);
        Until(() => F.finalPanel.activeSelf, 2.1f);
        int para = PlayerPrefs.GetInt("para");
        Advertisement.result = ShowResult.Failed;
        F.ShowRewardedVideo();
        Assert.Equal(para, PlayerPrefs.GetInt("para"));

        // Advertisement.result is still Failed here, because Challenge does not reset it. That
        // gives two "Video failed to show" lines: one from ShowRewardedVideo and one from this
        // FinalVideoizle.
        Challenge(0, targets: 2, ammo: 5);
        O.FinaliciGeriSayim();
        O.FinalVideoizle();
        Assert.Equal(2, Logs.Count(l => l == "Video failed to show"));
        Assert.False(O.devamPanel.activeSelf);
        Assert.True(O.mermiBitti);
    }

    [Fact]
    public void WaveDelays_FollowTheKillCount()
    {
        Deathmatch();
        O.araver = true;
        // Each pair is a kill count and the wait before the next enemy appears. The check allows
        // 0.05 s either side of that wait.
        foreach (var (kills, delay) in new[] { (4, 3f), (5, 1f), (10, 0.2f), (16, 3f), (23, 1f) })
        {
            // One enemy at a time, as in a round, so that none is hit by another's spear.
            foreach (enemy e in All<enemy>().Where(e => e.tag != "Player")) Object.Destroy(e.gameObject);
            // Destroy takes effect at the end of a frame, so this frame clears the old enemies
            // before the next one is prepared.
            Engine.Frame();
            O.vurulansayi = kills;
            O.enemyHazirla();
            Frames(delay - 0.05f);
            Assert.Null(Foe());
            Frames(0.1f);
            Assert.NotNull(Foe());
        }
    }

    [Fact]
    public void Waves_BringMovingThenHelmetedEnemiesThenArchers()
    {
        Deathmatch();
        // Next loads count more enemies at 30 kills and returns the last enemy found. The counts
        // add up, so the checks fall on the 9th, 10th, 17th and 24th enemy loaded.
        enemy Next(int count)
        {
            O.vurulansayi = 30;
            for (int i = 0; i < count; i++) O.EnemyYukle();
            Frames(0.05f);
            return All<enemy>().Last();
        }
        O.araver = true;
        Assert.Null(Next(9).GetComponent<move>());
        Assert.NotNull(Next(1).GetComponent<move>());
        Assert.True(Next(7).DusmanKask);
        Assert.True(Next(7).okcu);
    }

    [Fact]
    public void Helmets_PermanentOneReturnsEveryRound_HeadShotOnHelmetOnlyTakesIt()
    {
        // With kalicikask set, each deathmatch starts with kask at 1 and the helmet shown. A head
        // hit removes the helmet, and the next round brings it back.
        PlayerPrefs.SetInt("kalicikask", 1);
        Deathmatch();
        Assert.Equal(1, PlayerPrefs.GetInt("kask"));
        Assert.True(O.kask[2].activeSelf);
        Hit(Part(Player(), "head"));
        Assert.False(O.kask[2].activeSelf);
        Deathmatch();
        Assert.True(O.kask[2].activeSelf);

        // At level 8, a head hit on the foe only takes its helmet: no head-shot panel appears, and
        // toplamHeadShot stays 0.
        PlayerPrefs.SetInt("toplamHeadShot", 0);
        OpenLevel(8);
        O.AciklamaPanelKapat();
        Until(() => Foe() != null, 3);
        Hit(Part(Foe().gameObject, "head"));
        Assert.False(O.headShotpanel.activeSelf);
        Assert.False(Foe().DusmanKask);
        Assert.Equal(0, PlayerPrefs.GetInt("toplamHeadShot"));
    }

    [Fact]
    public void NoHelmet_SecondHitBreaksPlayer_ColliderOffAndRoundLost()
    {
        // The first hit gives a second chance, which the video accepts. The second hit breaks the
        // stickman: its collider goes off, the game stops, every body turns Dynamic and fakeCanon
        // appears.
        Deathmatch();
        Hit(Part(Player(), "torso"));
        O.FinalVideoizle();
        Frames(3.1f);
        Hit(Part(Player(), "legs"));
        Assert.False(Player().GetComponent<BoxCollider2D>().enabled);
        Assert.False(O.oyunaktif);
        Assert.All(O.playerStck.bodies, b => Assert.Equal(RigidbodyType2D.Dynamic, b.bodyType));
        Assert.True(Part(Player(), "fakeCanon").activeSelf);
    }

    [Fact]
    public void SpearOnCannon_BreaksEnemyAndResetsRun_OnPlayerGivesSecondChance()
    {
        Deathmatch();
        // A spear on the foe's cannon kills it and resets the head-shot run from 3 to 0.
        O.headShotKac = 3;
        enemy foe = Foe();
        Hit(Part(foe.gameObject, "canon"));
        Assert.False(foe.canli);
        Assert.Equal(0, O.headShotKac);
        Hit(Part(Player(), "canon"));
        Assert.True(O.devamPanel.activeSelf);
    }

    [Fact]
    public void StuckSpear_PushesOnlyInDeathmatch()
    {
        Challenge(0, targets: 2);
        Until(() => Foe() != null, 2.1f);
        enemy foe = Foe();
        // The throw aims 0.8 above the foe's position. In a challenge, the blast from the stuck
        // spear leaves the legs' x speed unchanged.
        Assert.Equal(0f, SpearBlastPush(foe, foe.transform.position + new Vector3(0, 0.8f)));
    }

    [Fact]
    public void AimLine_OnForTheFirstGame_ThenOnlyWhenBought()
    {
        // The aim line is on in the first game and off in the next. Buying it with cizgivar turns
        // it back on, and final clears the purchase.
        Deathmatch();
        Assert.True(Player().GetComponent<CannonController>().cizgi);
        Deathmatch();
        Assert.False(Player().GetComponent<CannonController>().cizgi);
        PlayerPrefs.SetInt("cizgivar", 1);
        Deathmatch();
        Assert.True(Player().GetComponent<CannonController>().cizgi);
        F.final(0);
        Assert.Equal(0, PlayerPrefs.GetInt("cizgivar"));
    }
}
