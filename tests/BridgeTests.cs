using System;
using System.Collections.Generic;
using System.Linq;
using com.unity3d.player;
using Xunit;
using Sdk = com.ltad.core.Adunion4Unity;

// One class, so the singletons are never used by two tests at once.
public class BridgeTests
{
    /// <summary>
    /// The count taken before the job is the offset where the job's own entries start, since
    /// earlier tests' entries stay in the list.
    /// </summary>
    private static List<string> RequestsOf(Action<Adunion4Unity> job)
    {
        var ads = Adunion4Unity.Instance;
        var before = Sdk.requests.Count;
        job(ads);
        return Sdk.requests.Skip(before).ToList();
    }

    [Fact]
    public void FirstUseInitialisesTheSdkOnceAndAddsTheCallbackObject()
    {
        Assert.NotNull(Adunion4Unity.Instance);
        Assert.Equal("init", Sdk.requests[0]);
        Assert.Single(Sdk.requests, "init");
        Assert.Equal("AdVedioCallBack", AdVedioCallBack.Instance.gameObject.name);
    }

    [Fact]
    public void BannerIsShownAtItsPositionAndClosed()
    {
        var requests = RequestsOf(ads =>
        {
            ads.ShowBanner("bottom");
            ads.CloseBanner();
        });
        Assert.Equal(new[] { "showAd bottom", "closeBannerAd" }, requests);
    }

    [Fact]
    public void FullScreenAdIsShownByType()
    {
        Assert.Equal(new[] { "showAd fullscreen" }, RequestsOf(ads => ads.ShowFullScreenAd("fullscreen")));
    }

    [Fact]
    public void FinishedVideoRunsTheRewardOnce()
    {
        var rewards = 0;
        Assert.Equal(new[] { "showAd video" }, RequestsOf(ads => ads.ShowVideoAd("video")));
        AdVedioCallBack.Instance.SetCallback(() => rewards++);
        // Neither "0" nor an empty result pays out.
        Sdk.sendResult("0");
        Sdk.sendResult("");
        Assert.Equal(0, rewards);
        Sdk.sendResult("1");
        // A repeated "1" finds no callback left, so rewards stays at 1.
        Sdk.sendResult("1");
        Assert.Equal(1, rewards);
        // The outer callback only sets the inner one: the first "1" runs the outer, the second
        // runs the inner, taking rewards from 1 to 2.
        AdVedioCallBack.Instance.SetCallback(() => AdVedioCallBack.Instance.SetCallback(() => rewards++));
        Sdk.sendResult("1");
        Sdk.sendResult("1");
        Assert.Equal(2, rewards);
    }

    [Fact]
    public void MoreGamesLinksToTheMoreGamePage()
    {
        Assert.Equal(new[] { "linkTo moregame" }, RequestsOf(ads => ads.MoreGame()));
    }

    [Fact]
    public void MaskLogoIsShownOnceAndHidden()
    {
        var views = UnityPlayer.currentActivity.getWindow().views;
        var ads = Adunion4Unity.Instance;
        // Closing with nothing shown must leave the window empty rather than fail.
        ads.CloseMaskLogo();
        Assert.Empty(views);
        ads.ShowMaskLogo();
        ads.ShowMaskLogo();
        Assert.Single(views);
        ads.CloseMaskLogo();
        Assert.Empty(views);
    }
}
