/*
 * Drives Downloadbtn's methods on the stubbed device and ads, then reads the coin balance from
 * PlayerPrefs and toasts and opened URLs from captured console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DownloadbtnTests
{
    StringWriter console = new StringWriter();
    Downloadbtn btn = new Downloadbtn();

    public DownloadbtnTests()
    {
        Console.SetOut(console);
        new DDOL().Awake();
        btn.Awake();
        // Both are static, so without this reset one test's packages or coins would leak into the
        // next.
        AndroidJavaObject.installed.Clear();
        foreach (string key in new[] { "playerzshi", "isActivebool", "isActivebool1", "isActivebool2" })
            PlayerPrefs.SetInt(key, 0);
    }

    [Fact]
    public void InstalledAppsPayOncePerButton()
    {
        AndroidJavaObject.installed.UnionWith(new[] { "com.example.partner.puzzle", "com.example.partner.animalboard" });
        PlayerPrefs.SetInt("playerzshi", 250);
        btn.Downloadbtn1();
        btn.Downloadbtn3();
        btn.Downloadbtn1();
        // 250 plus 1000 for each app's first click gives 2250; the repeated Downloadbtn1 only
        // toasts.
        Assert.Equal(2250, PlayerPrefs.GetInt("playerzshi"));
        Assert.EndsWith("Toast: You Already use This App" + Environment.NewLine, console.ToString());
    }

    [Fact]
    public void MissingAppToastsThenOpensItsStorePage()
    {
        btn.Downloadbtn2();
        Assert.Equal(0, PlayerPrefs.GetInt("playerzshi"));
        Assert.Equal(0, PlayerPrefs.GetInt("isActivebool1"));
        Assert.Matches(@"Toast: Download complete APP and Get 1000 Coin\s+OpenURL: \S+id=com\.example\.partner\.emojiboard&", console.ToString());
    }

    [Fact]
    public void WatchAdsPaysOnceThroughTheRewardedVideo()
    {
        btn.watch_ads();
        Assert.False(btn.coin_bool);
        // coin_bool is already false, so this reward pays nothing and the 1000 came from
        // watch_ads.
        DDOL.Inst.ads.ShowRewardBasedVideo();
        Assert.Equal(1000, PlayerPrefs.GetInt("playerzshi"));
        Assert.Contains("Toast: Successfully Added 1000 Coin", console.ToString());
    }

    [Fact]
    public void MyShowToastMethodToasts()
    {
        btn.MyShowToastMethod();
        Assert.Contains("Toast: Hello Working Fine!", console.ToString());
    }
}
