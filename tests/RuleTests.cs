/*
 * Checks game rules through the Game base class. Each test starts a round or scene, then drives it
 * with scripted commands, shots or direct writes to component fields. It then asserts on component
 * values, PlayerPrefs entries, HUD flags and which objects are shown. Tests that depend on saved
 * values seed them with Saved before play starts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : Game
{
    [Fact]
    public void ScoreDigitsStopAt999999()
    {
        StartRound("Item_Multi");
        // Starting this close to the cap, the three shots are expected to push past six digits, so
        // the test checks both the clamped value and the six digit fields.
        Get<Score>("Score").score = 600000;
        Shoot(3);
        Assert.Equal(999999, Get<Score>("Score").score);
        Assert.Equal("999999", Digits("Score_Field_0", 6));
    }

    [Theory]
    [InlineData(30, 35)]
    [InlineData(58, 60)]
    public void TimeItemAddsFiveSecondsUpToSixty(float before, float after)
    {
        StartRound("Item_Time");
        Get<Timer>("Timer").chronoTime = before;
        Then("mouse 320 240", "click", "wait 0.15");
        // The 0.2 lower margin allows for the timer running down during the 0.15 second wait; for
        // 58, adding 5 gives 63, which is capped to 60.
        Assert.InRange(Get<Timer>("Timer").chronoTime, after - 0.2f, after);
    }

    [Fact]
    public void GrenadeItemWithEverySlotFullJustGoes()
    {
        StartRound("Item_Grenade");
        GameObject item = Find("Item_Grenade(Clone)");
        Shoot(1);
        // All three slots are already shown, so the item must still be removed while the slots
        // stay as they were.
        Assert.DoesNotContain(item, Engine.roots);
        Assert.True(Shown("Grenade_UI_01") && Shown("Grenade_UI_02") && Shown("Grenade_UI_03"));
    }

    [Fact]
    public void HealthItemAtNoHitsTakenChangesNothing()
    {
        StartRound("Item_Health");
        GameObject item = Find("Item_Health(Clone)");
        Shoot(1);
        Assert.DoesNotContain(item, Engine.roots);
        Assert.Equal(0, Hud.HealthPlayer);
        Assert.True(Shown("Health_01"));
    }

    [Fact]
    public void HighScoreIsSavedOnlyWhenHigher()
    {
        Saved("savedscore", 5000);
        StartRound();
        Get<Score>("Score").score = 4000;
        // The timer is set just above zero so that the 0.2 second wait ends the round, and a score
        // of 4000 is below the seeded 5000.
        Get<Timer>("Timer").chronoTime = 0.1f;
        Then("wait 0.2");
        Assert.True(Hud.TimesUpBool);
        Assert.Equal(5000, PlayerPrefs.GetFloat("savedscore"));
        Assert.False(Shown("Newhighscore"));
    }

    [Theory]
    [InlineData(1000)]
    [InlineData(5000)]
    [InlineData(10000)]
    [InlineData(25000)]
    [InlineData(50000)]
    [InlineData(100000)]
    [InlineData(200000)]
    public void EachAchievementThresholdIsWrittenOnceReached(int threshold)
    {
        int[] thresholds = { 1000, 5000, 10000, 25000, 50000, 100000, 200000 };
        Saved("savedscore", threshold);
        Play("Menu", "wait 0.1");
        foreach (int t in thresholds)
        {
            // For example, a threshold of 10000 expects achievement_1000, achievement_5000 and
            // achievement_10000 to be 1, and the four higher ones to be 0.
            Assert.Equal(t <= threshold ? 1 : 0, PlayerPrefs.GetFloat("achievement_" + t));
        }
    }

    [Fact]
    public void HarmlessMistakesChangeNothing()
    {
        // Each command is wrong in a different way, and each should only log its own message while
        // the menu stays on MenuStart.
        Play("Menu", "press BackOptionsButton", "fly away", "press NoSuchButton", "show NoSuchObject", "wait x");
        string text = output.ToString();
        Assert.Contains("BackOptionsButton is not shown", text);
        Assert.Contains("Unknown command: fly", text);
        Assert.Contains("No button named NoSuchButton", text);
        Assert.Contains("No object named NoSuchObject", text);
        Assert.Contains("Bad arguments: wait x", text);
        Assert.True(Shown("MenuStart"));
        Assert.False(Shown("MenuOptions"));
    }
}
