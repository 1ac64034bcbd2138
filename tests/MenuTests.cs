/*
 * Starts the menu scene, taps objects by name and checks animator parameters, label texts,
 * PlayerPrefs and the captured console output. It covers the panel open and close animations, the
 * saved star counts and their reset, the store links, the banner requests, the on-screen log and
 * the quality settings applied at startup.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuStatsAndOptionsPlayTheirAnimationsAndStatsShowTheSavedStarsUntilReset()
    {
        PlayerPrefs.SetInt("WhiteStarsEarnedM", 7);
        PlayerPrefs.SetInt("YellowStarsEarnedM", 2);
        PlayerPrefs.SetInt("PurpleStarsEarnedM", 1);
        PlayerPrefs.SetInt("nostarM", 4);
        Program.Start();

        // Opening the menu sets Speed to 3; opening Stats reverses it to -3, and a panel's isOpen
        // is -1 while open and 1 once closed.
        Program.Tap("MenuButton");
        Assert.Equal(3f, Parameter("Menu", "Speed"));
        Program.Tap("urstatButton");
        Assert.Equal(-3f, Parameter("Menu", "Speed"));
        Assert.Equal(-1, Parameter("Stats", "isOpen"));
        string[] stars = { "WhiteStars", "YellowStars", "PurpleStars", "NoStars" };
        Assert.Equal(new[] { "7", "2", "1", "4" }, stars.Select(TextOf));
        Program.Tap("urstatBack");
        Assert.Equal(1, Parameter("Stats", "isOpen"));

        Program.Tap("OptionButton");
        Assert.Equal(-1, Parameter("Options", "isOpen"));
        // Reset zeroes all four stored counts, so reopening Stats shows 0 on every label.
        Program.Tap("ResetStats");
        Assert.Equal("Your stats has been reset!!!!", TextOf("ResetNotice"));
        Program.Tap("OptionBack");
        Assert.Equal(1, Parameter("Options", "isOpen"));
        Program.Tap("urstatButton");
        Assert.Equal(new[] { "0", "0", "0", "0" }, stars.Select(TextOf));
    }

    [Fact]
    public void EachMoreAppsLinkOpensItsStoreAddress()
    {
        Program.Start();
        Program.Tap("OpenBiologyTrivia");
        Program.Tap("OpenWordScramble");
        Program.Tap("OpenWordBricks");
        // Three distinct matching lines show that each link opened its own address.
        string[] opened = Printed.Split('\n').Where(l => l.StartsWith("Open URL: https://play.google.com/store/apps/details?id=")).ToArray();
        Assert.Equal(3, opened.Distinct().Count());
    }

    [Fact]
    public void TheTopAndBottomBannersAreRequestedAndShownWhenTheSceneStarts()
    {
        Program.Start();
        // Carriage returns are stripped so the expected newline matches on any platform.
        Assert.Contains("Banner YOUR_TOP_BANNER_AD_UNIT_ID at Top\n", Printed.Replace("\r", ""));
        Assert.Contains("Banner YOUR_BOTTOM_BANNER_AD_UNIT_ID at Bottom\n", Printed.Replace("\r", ""));
    }

    [Fact]
    public void TheOnScreenLogShowsTheLastFourMessages()
    {
        Program.Start();
        Program.Tap("type cells");
        // Only the last printout of the log box counts; it keeps the four newest messages, oldest
        // first.
        string box = Printed.Substring(Printed.LastIndexOf("[on-screen log]"));
        Assert.Equal("[on-screen log]\n [Log] : ce\n\n [Log] : cel\n\n [Log] : cell\n\n [Log] : cells\n\n", box.Replace("\r", ""));
    }

    [Fact]
    public void QualitySettingsAreAppliedAtStart()
    {
        Program.Start();
        // A sleepTimeout of -1 is Unity's never-sleep value.
        Assert.Equal(new object[] { 30, 0, 0, 2, 70f, -1 }, new object[] { Application.targetFrameRate, QualitySettings.vSyncCount,
            QualitySettings.antiAliasing, QualitySettings.shadowCascades, QualitySettings.shadowDistance, Screen.sleepTimeout });
    }
}
