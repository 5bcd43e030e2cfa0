/*
 * Drives the program end to end: each test starts a scene through Game's Play or StartRound, feeds
 * typed commands such as press, wait, mouse, click, rclick, key and button through Then, and
 * checks which objects are shown, fields of components such as Score, Timer and InterfaceCommand,
 * PlayerPrefs values and the captured console output. The tests share the stub engine's static
 * state, the console and the PlayerPrefs file, so they run one at a time as the assembly attribute
 * in Game sets, and the Game constructor clears PlayerPrefs before each test. A check placed
 * between two waits bounds when an effect happens.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of ../shared/jobs.md, run in the player as a user would.
/// </summary>
public class JobTests : Game
{
    [Fact]
    public void TitleHidesItsTextSetsTheCursorAndLoadsTheMenu()
    {
        Play("Anim_Title", "wait 1");
        Assert.False(Shown("MenuTitle"));
        Assert.True(Get<MouseCursor>("Main Camera").enabled);
        Assert.True(Get<AudioSource>("Main Camera").enabled);
        Assert.Equal(32, Get<MouseCursor>("Main Camera").cursorHotSpot.x);
        Assert.Equal(32, Get<MouseCursor>("Main Camera").cursorHotSpot.y);
        // 4.5 more seconds, 5.5 in all, must bring the menu: the load is read from the captured
        // output and StartButton must then be shown.
        Then("wait 4.5");
        Assert.Contains("Loaded scene Menu", output.ToString());
        Assert.True(Shown("StartButton"));
    }

    [Fact]
    public void MenuPanelsShowOneAtATime()
    {
        string[] panels = { "MenuStart", "MenuOptions", "MenuControls", "MenuSound", "MenuTuto" };
        Play("Menu");
        string[] steps = { "OptionsButton", "ControlsButton", "BackControlsButton", "SoundButton", "BackSoundButton", "TutoButton", "BackTutoButton", "BackOptionsButton" };
        string[] expected = { "MenuOptions", "MenuControls", "MenuOptions", "MenuSound", "MenuOptions", "MenuTuto", "MenuOptions", "MenuStart" };
        // Each press must leave exactly one of the five panels shown, so a Back from Controls,
        // Sound or Tuto returns to MenuOptions, and only BackOptionsButton returns to MenuStart.
        for (int i = 0; i < steps.Length; i++)
        {
            Then("press " + steps[i]);
            Assert.Equal(new[] { expected[i] }, panels.Where(Shown).ToArray());
        }
    }

    [Fact]
    public void SoundSettingsSwapAndAreShownOnTheNextStart()
    {
        // Music is switched off once, while sound effects are switched off and straight back on,
        // so Sfx_On_Button ends shown and Sfx_Off_Button hidden.
        Play("Menu", "press OptionsButton", "press SoundButton", "wait 0.1", "press Music_On_Button", "press Sfx_On_Button", "press Sfx_Off_Button");
        Assert.True(Shown("Music_Off_Button"));
        Assert.False(Shown("Music_On_Button"));
        Assert.True(Shown("Sfx_On_Button"));
        Assert.False(Shown("Sfx_Off_Button"));

        // A second Play restarts the menu with the same PlayerPrefs, so the buttons must come from
        // the saved values: Music 1 goes with Music_Off_Button shown and Sfx 0 with Sfx_On_Button
        // shown.
        Play("Menu", "press OptionsButton", "press SoundButton", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal(0, PlayerPrefs.GetInt("Sfx"));
        Assert.True(Shown("Music_Off_Button"));
        Assert.False(Shown("Music_On_Button"));
        Assert.True(Shown("Sfx_On_Button"));
    }

    [Fact]
    public void HighScoreShowsTheSavedScoreWithLeadingZeros()
    {
        Saved("savedscore", 4072);
        Play("Menu", "wait 0.1");
        // Digits reads Highscore_Field_06 down to _01, so 4072 reads 004072; 4072 reaches the 1000
        // achievement but not the 5000 one.
        Assert.Equal("004072", Digits("Highscore_Field_0", 6));
        Assert.Equal(1, PlayerPrefs.GetFloat("achievement_1000"));
        Assert.Equal(0, PlayerPrefs.GetFloat("achievement_5000"));
    }

    [Fact]
    public void HighScoreResetAsksThenClearsOrKeepsTheScore()
    {
        string[] menu = { "StartButton", "OptionsButton", "ExitButton", "JimButton" };
        Saved("savedscore", 4072);
        Play("Menu", "wait 0.1", "press Highscore");
        // While the reset question is open, none of the four menu buttons may be shown.
        Assert.DoesNotContain(menu, Shown);
        Assert.True(Shown("Highscore_Reset"));

        Then("press Highscore_Reset_No", "wait 0.1");
        Assert.All(menu, b => Assert.True(Shown(b)));
        Assert.False(Shown("Highscore_Reset"));
        Assert.Equal("004072", Digits("Highscore_Field_0", 6));

        // Yes zeroes savedscore, marks achievement_0 and redraws 000000; the Empty_Jingle_Reset
        // shown now must be gone within 2 s.
        Then("press Highscore", "press Highscore_Reset_Yes", "wait 0.1");
        Assert.All(menu, b => Assert.True(Shown(b)));
        Assert.Equal(0, PlayerPrefs.GetFloat("savedscore"));
        Assert.Equal(1, PlayerPrefs.GetFloat("achievement_0"));
        Assert.Equal("000000", Digits("Highscore_Field_0", 6));
        Assert.True(Shown("Empty_Jingle_Reset"));
        Then("wait 2");
        Assert.False(Shown("Empty_Jingle_Reset"));
    }

    [Fact]
    public void StartingARoundShowsTheHudTimerScoreAndOneEventPerRow()
    {
        // One second after StartButton the cursor is still hidden and MenuStart still up; by 2.5 s
        // the round has begun.
        Play("Menu", "wait 0.1", "press StartButton", "wait 1");
        Assert.False(Cursor.visible);
        Assert.True(Shown("MenuStart"));
        Then("wait 1.5");
        Assert.True(Cursor.visible);
        Assert.False(Shown("MenuStart"));
        Assert.True(Hud.enabled);
        Assert.Equal("59", TimerDigits());
        Assert.Equal("000000", Digits("Score_Field_0", 6));
        // Three cloned roots with HealthMonster, one event per row.
        Assert.Equal(3, Engine.roots.Count(r => r.name.EndsWith("(Clone)") && r.GetComponent<HealthMonster>() != null));
        Then("wait 1");
        Assert.Equal("58", TimerDigits());
    }

    [Fact]
    public void ShootingSpendsRoundsAndHitsCountOnTheMonster()
    {
        // StartRound retries seeds until a red monster is spawned; y 120 aims at row 1, as Shoot
        // does for row 1.
        StartRound("Monster_01_Rouge");
        HealthMonster monster = Get<HealthMonster>("Monster_01_Rouge(Clone)");
        Then("mouse 320 120", "click");
        Assert.Equal(9, Balles().Length);
        Assert.False(Shown("Balle_10"));
        Assert.True(Shown("BlancShootForeground"));
        Assert.Equal(1, monster.HealthMonsterCount);
        Assert.NotNull(Find("Impact(Clone)"));
        Assert.NotNull(Find("Blood_Splat_Rang_A(Clone)"));
        Assert.Null(Find("Blood_Splat_Rang_B(Clone)"));
        Assert.True(Find("Body").GetComponent<Renderer>().material.IsKeywordEnabled("HITEFFECT_ON"));

        // A second click with no wait fires nothing; the later clicks each wait 0.2 s before
        // firing.
        Then("click");
        Assert.Equal(9, Balles().Length);

        // Aimed at 10, 10 the shot hits nothing: it still spends a round and spawns Nothing, the
        // monster keeps its single hit, and no error is logged.
        Then("wait 0.2", "mouse 10 10", "click");
        Assert.Equal(8, Balles().Length);
        Assert.NotNull(Find("Nothing(Clone)"));
        Assert.Equal(1, monster.HealthMonsterCount);
        Assert.Equal("", errors.ToString());

        for (int i = 0; i < 8; i++)
        {
            Then("wait 0.2", "click");
        }
        Assert.Empty(Balles());
        Then("wait 0.2", "click");
        Assert.NotNull(Find("EmptyGun(Clone)"));
    }

    [Fact]
    public void ReloadRefillsOnlyAnEmptyGun()
    {
        StartRound();
        // A right click with nine rounds left is refused with Empty_Wrong and adds no round.
        Then("mouse 10 10", "click", "rclick");
        Assert.NotNull(Find("Empty_Wrong(Clone)"));
        Assert.Equal(9, Balles().Length);

        for (int i = 0; i < 9; i++)
        {
            Then("wait 0.2", "click");
        }
        Assert.Empty(Balles());
        Then("wait 0.5", "rclick");
        Assert.True(Shown("Balle_01"));
        // One second after the right click a click fires no shot, so no Nothing clone appears; by
        // 1.5 s all ten rounds are back and the next click spends one.
        Then("wait 1", "click");
        Assert.Null(Find("Nothing(Clone)"));
        Then("wait 0.5");
        Assert.Equal(10, Balles().Length);
        Then("click");
        Assert.Equal(9, Balles().Length);
    }

    [Theory]
    [InlineData("Bleu", 1, 100, "ScoreCent")]
    [InlineData("Vert", 2, 200, "ScoreDeuxCent")]
    [InlineData("Orange", 3, 300, "ScoreTroisCent")]
    [InlineData("Rouge", 4, 400, "ScoreQuatreCent")]
    public void KillingAMonsterScoresAndSpawnsTheRowsNextEvent(string colour, int hits, int points, string popup)
    {
        // Each colour needs its hit count: Orange, for example, survives Shoot(1, 2), the third
        // click shows ScoreTroisCent, and 0.2 s later the score is 300, drawn as 000300.
        StartRound("Monster_01_" + colour);
        GameObject monster = Find("Monster_01_" + colour + "(Clone)");
        Shoot(1, hits - 1);
        Assert.True(monster.activeSelf);
        Then("click");
        Assert.NotNull(Find(popup + "(Clone)"));
        Then("wait 0.2");
        Assert.Equal(points, Get<Score>("Score").score);
        Assert.Equal(points.ToString("000000"), Digits("Score_Field_0", 6));
        // The killed monster leaves the roots while a new event refills its row, keeping the count
        // at three.
        Assert.Equal(3, Engine.roots.Count(r => r.name.EndsWith("(Clone)") && r.GetComponent<HealthMonster>() != null));
        Assert.DoesNotContain(monster, Engine.roots);
    }

    [Fact]
    public void GrenadesRemoveEveryMonsterWithoutScore()
    {
        StartRound("Monster_01_Rouge");
        GameObject monster = Find("Monster_01_Rouge(Clone)");
        // The grenade clears the monster between 0.2 and 0.6 s after the press and scores nothing;
        // Grenade_UI_03 is already gone at 0.2 s.
        Then("button Grenade", "wait 0.2");
        Assert.False(Shown("Grenade_UI_03"));
        Assert.True(monster.activeSelf);
        Then("wait 0.4");
        Assert.DoesNotContain(monster, Engine.roots);
        Assert.Equal(0, Get<Score>("Score").score);

        // Presses 0.6 and 1.2 s apart use up the second and third grenade; a press with none left
        // shows NoGrenade, which is gone within 0.6 s.
        Then("button Grenade");
        Assert.True(Shown("Grenade_UI_02"));
        Then("wait 0.6", "button Grenade");
        Assert.False(Shown("Grenade_UI_02"));
        Then("wait 1.2", "button Grenade");
        Assert.False(Shown("Grenade_UI_01"));
        Then("wait 1.2", "button Grenade");
        Assert.True(Shown("NoGrenade"));
        Then("wait 0.6");
        Assert.False(Shown("NoGrenade"));
    }

    [Fact]
    public void BonusItemsGiveTheirBonus()
    {
        StartRound("Item_Grenade");
        // A grenade is spent first, so the pickup can be seen to bring Grenade_UI_03 back.
        Then("button Grenade", "wait 0.2");
        Shoot(1);
        Assert.True(Shown("Grenade_UI_03"));
        Assert.NotNull(Find("Pickedup_Grenade(Clone)"));

        StartRound("Item_Health");
        // HealthPlayer rises with each attack, as the attack test shows, so the health item lowers
        // it from 2 to 1.
        Hud.HealthPlayer = 2;
        Shoot(1);
        Assert.Equal(1, Hud.HealthPlayer);
        Assert.NotNull(Find("Pickedup_Health(Clone)"));

        StartRound("Item_Time");
        Get<Timer>("Timer").chronoTime = 30;
        Shoot(2);
        // The item adds 5 s to 30; the range allows for the 0.2 s that Shoot waits while the timer
        // keeps running.
        Assert.InRange(Get<Timer>("Timer").chronoTime, 34.5f, 35);
        Assert.NotNull(Find("Pickedup_Time(Clone)"));

        StartRound("Item_Multi");
        Get<Score>("Score").score = 1500;
        Shoot(3);
        Assert.Equal(3000, Get<Score>("Score").score);
        Assert.NotNull(Find("Pickedup_Multi(Clone)"));
    }

    [Fact]
    public void AttacksEndTheGameAndTheButtonLeadsToTheMenu()
    {
        StartRound("Monster_01_Bleu");
        // Setting 700 lets the later check for 0 show that game over resets the score.
        Get<Score>("Score").score = 700;
        // After 6.1 s the first attack has landed; each further 1.1 s shows the next health
        // sprite, and Health_04 comes with game over.
        Then("wait 6.1");
        Assert.Equal(1, Hud.HealthPlayer);
        Assert.True(Shown("Health_02"));
        Then("wait 1.1");
        Assert.True(Shown("Health_03"));
        Then("wait 1.1");
        Assert.True(Shown("Health_04"));
        Assert.True(Shown("GameOver_Blood"));
        Assert.True(Hud.GameOverBool);
        // Escape during game over must not open the pause screen.
        Then("key escape", "wait 0.5");
        Assert.True(Shown("GameOver"));
        Assert.False(Shown("PauseSprite"));
        Assert.False(Hud.enabled);
        Assert.False(Shown("RandomPickEvent"));
        Assert.False(Get<Animator>("Corridor").enabled);
        Assert.DoesNotContain(Engine.roots, r => r.name.StartsWith("Monster"));
        Assert.False(Shown("GameOverButton"));
        // GameOverButton appears between 0.5 and 1.5 s after the escape, and 0.5 s later the score
        // reads 0 while still shown.
        Then("wait 1");
        Assert.True(Shown("GameOverButton"));
        Then("wait 0.5");
        Assert.Equal(0, Get<Score>("Score").score);
        Assert.True(Shown("Score"));
        Assert.Equal("", errors.ToString());
        Then("press GameOverButton", "wait 1.2");
        Assert.True(Shown("StartButton"));
    }

    [Fact]
    public void PauseStopsTimeAndItsButtonsWork()
    {
        StartRound();
        Then("key escape", "wait 0.2");
        Assert.True(Shown("PauseSprite"));
        float frozen = Get<Timer>("Timer").chronoTime;
        Then("wait 1");
        // Equal, not just close: the timer must not move at all while paused.
        Assert.Equal(frozen, Get<Timer>("Timer").chronoTime);

        Then("key escape", "wait 0.5");
        Assert.False(Shown("PauseSprite"));
        Assert.True(Get<Timer>("Timer").chronoTime < frozen);

        Then("key escape", "wait 0.2", "press PauseMenuControls");
        Assert.True(Shown("PauseControlsImage"));
        Assert.False(Shown("PauseMenuResume"));
        Then("press PauseControlsBack", "press PauseMenuMenu");
        Assert.True(Shown("PauseYesMenu"));
        Then("press PauseNoMenu", "press PauseMenuExit");
        Assert.True(Shown("PauseYesMenuExit"));
        Then("press PauseNoMenuExit", "press PauseMenuResume", "wait 0.1");
        Assert.False(Shown("PauseSprite"));
        Assert.Equal(1, Time.timeScale);

        // Yes to the menu flashes PauseReloadBlanc, and the menu is back within 1 s.
        Then("key escape", "wait 0.2", "press PauseMenuMenu", "press PauseYesMenu", "wait 0.5");
        Assert.True(Shown("PauseReloadBlanc"));
        Then("wait 0.5");
        Assert.True(Shown("StartButton"));

        // A new round needs 2.5 s, as in StartRound; Yes to exit must set Engine.quit.
        Then("press StartButton", "wait 2.5", "key escape", "wait 0.2", "press PauseMenuExit", "press PauseYesMenuExit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TheRoundEndsAtZeroAndTheButtonLeadsToTheEnd()
    {
        StartRound();
        int spent = 0;
        // Stops at time up or if attacks end the game first; each pass shoots rows 1, 2 and 3 in
        // turn, and Shoot's 0.2 s wait spaces the shots.
        for (int shot = 0; Get<Timer>("Timer").chronoTime > 0 && !Hud.GameOverBool; shot++)
        {
            // Only passes with between 44 and 46 s left check the corridor background.
            if (Get<Timer>("Timer").chronoTime is > 44 and < 46)
            {
                Assert.True(Shown("Corridor_Background_02"));
            }
            Shoot(shot % 3 + 1);
            // Every ten shots the gun is empty; a right click and 1.5 s cover the reload, as
            // ReloadRefillsOnlyAnEmptyGun shows.
            if (++spent == 10)
            {
                Then("rclick", "wait 1.5");
                spent = 0;
            }
        }
        Then("wait 0.1");
        Assert.True(Shown("Corridor_Background_06"));
        Assert.False(Hud.enabled);
        Assert.DoesNotContain(Engine.roots, r => r.name.EndsWith("(Clone)") && r.activeSelf && r.GetComponent<HealthMonster>() != null);
        float score = Get<Score>("Score").score;
        Assert.True(score > 0);
        // PlayerPrefs start empty, so any positive score is a new high score, saved and announced.
        Assert.Equal(score, PlayerPrefs.GetFloat("savedscore"));
        Assert.True(Shown("Newhighscore"));
        Then("wait 3");
        Assert.True(Shown("TimesUpButton"));
        Then("press TimesUpButton", "wait 2");
        Assert.True(Shown("EndButton"));
    }

    [Fact]
    public void EndGoesWhiteThenBlackThenToTheMenu()
    {
        // ReloadBlanc is shown 0.1 s after the press, ReloadNoir replaces it by 0.6 s, and the
        // menu is back by 1.1 s.
        Play("End", "press EndButton", "wait 0.1");
        Assert.True(Shown("ReloadBlanc"));
        Then("wait 0.5");
        Assert.False(Shown("ReloadBlanc"));
        Assert.True(Shown("ReloadNoir"));
        Then("wait 0.5");
        Assert.True(Shown("StartButton"));
    }

    [Fact]
    public void SavedAchievementsArePushedToSteamThroughSceneLoads()
    {
        Saved("savedscore", 1500);
        // 5.5 s carry the title into the menu, as in the title test, so the saved 1500 is pushed
        // across a scene load.
        Play("Anim_Title", "wait 5.5");
        Assert.True(Shown("StartButton"));
        Assert.True(Shown("SteamAchievements"));
        Then("wait 0.5", "press Highscore", "press Highscore_Reset_Yes", "wait 0.5");
        string text = output.ToString();
        // ACHIEVEMENT_1000 must be stored exactly once across the load, the reset adds
        // ACHIEVEMENT_0, and 1500 is below 5000.
        Assert.Single(text.Split('\n'), l => l.Trim() == "Steam achievement stored: ACHIEVEMENT_1000");
        Assert.Contains("Steam achievement stored: ACHIEVEMENT_0", text);
        Assert.DoesNotContain("ACHIEVEMENT_5000", text);
    }

    [Fact]
    public void JimButtonOpensTheAddressAndExitEndsTheProgram()
    {
        // JimButton prints the opened address, Exit prints Quit, and the show command given after
        // Exit must leave no StartButton in the output.
        Play("Menu", "press JimButton", "press ExitButton", "show MenuStart");
        Assert.Contains("Open URL: https://twitter.com/", output.ToString());
        Assert.Contains("Quit", output.ToString());
        Assert.DoesNotContain("StartButton", output.ToString());
    }

    [Fact]
    public void F8SavesAFixedScore()
    {
        Play("Menu", "key f8");
        // F8 writes savedscore as a float of 123456; the PlayerPrefs file holds key, type and
        // value separated by tabs.
        Assert.Contains("savedscore\tfloat\t123456", File.ReadAllText("PlayerPrefs.txt"));
    }
}
