/*
 * Checks that Menu2's Start reports, through Social, an achievement for each level milestone that
 * the saved LevelNum has reached and one for the saved car, and reports nothing below the first
 * milestone.
 */
using UnityEngine;
using Xunit;

public class AchievementTests
{
    [Fact]
    public void StartReportsTheLevelsReachedAndTheSavedCar()
    {
        var output = Scene.Reset();
        PlayerPrefs.SetInt("LevelNum", 19);
        PlayerPrefs.SetInt("Car2", 3);
        new GameObject("Menu").AddComponent<Menu2>().gameObject.SendMessage("Start");

        // The expected lines are in the order Start prints them; with LevelNum 19, both the 9 and
        // the 19 milestones are reported.
        Assert.Equal(new[]
        {
            "Achievement " + GPGSIds.achievement_unlock_level_9 + " progress 100",
            "Achievement " + GPGSIds.achievement_unlock_level_19 + " progress 100",
            "Achievement " + GPGSIds.achievement_purchase_car_3 + " progress 100",
        }, output.ToString().TrimEnd().Split('\n'));
    }

    [Fact]
    public void StartReportsNoLevelBeforeTheFirstMilestone()
    {
        var output = Scene.Reset();
        PlayerPrefs.SetInt("LevelNum", 8);
        new GameObject("Menu").AddComponent<Menu2>().gameObject.SendMessage("Start");

        // With LevelNum 8 and no car saved, nothing at all is printed.
        Assert.Equal("", output.ToString());
    }
}
