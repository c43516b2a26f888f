// A game's session: every job of the bridge once, on the stand-ins in stubs/.
using UnityEngine;
using Sdk = com.ltad.core.Adunion4Unity;

var ads = Adunion4Unity.Instance;
ads.ShowBanner("bottom");
ads.CloseBanner();
ads.ShowFullScreenAd("fullscreen");
AdVedioCallBack.Instance.SetCallback(() => Debug.Log("The player gets a reward of 100 coins"));
ads.ShowVideoAd("video");
// The viewer watched the video to its end.
Sdk.sendResult("1");
ads.MoreGame();
ads.ShowMaskLogo();
ads.CloseMaskLogo();
Debug.Log("SDK requests: " + string.Join(", ", Sdk.requests));
