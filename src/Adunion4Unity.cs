/*
 * Wraps a Java ad class through Unity's Android bridge. The first Instance access builds the
 * wrapper, gets the current activity and its window, and calls the Java init with the activity. It
 * then creates a persistent callback GameObject and passes that object's name to the Java side.
 * Later calls forward to static Java methods, with the activity as the first argument. The mask
 * view is shown and hidden on the Android UI thread.
 */
using UnityEngine;

public class Adunion4Unity
{
    private readonly string AndroidAdClassName = "com.ltad.core.Adunion4Unity";
    private readonly string UnityPlayerName = "com.unity3d.player.UnityPlayer";
    private static Adunion4Unity mInstance;
    public static Adunion4Unity Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new Adunion4Unity();
                mInstance.Init();
            }
            return mInstance;
        }
    }

    private AndroidJavaClass mAndroidAdClass;
    private AndroidJavaObject mMaskView;
    private AndroidJavaObject mActivity;
    private AndroidJavaObject mWindow;
    private void Init()
    {
        if (null == mAndroidAdClass)
        {
            mAndroidAdClass = new AndroidJavaClass(AndroidAdClassName);
        }
        if (null == mActivity)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass(UnityPlayerName))
            {
                mActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }
        // The Java init runs only when both the ad class and the activity were obtained.
        if (mAndroidAdClass != null && mActivity != null)
        {
            mAndroidAdClass.CallStatic("init", mActivity);
        }
        if (mWindow == null&& mActivity!=null)
        {
            mWindow = mActivity.Call<AndroidJavaObject>("getWindow");
        }
        var go = new GameObject();
        go.name = "AdVedioCallBack";
        // The name is passed before the component is added, and AddComponent runs Awake, which
        // sets AdVedioCallBack.Instance.
        SetHandleName(go.name);
        go.AddComponent<AdVedioCallBack>();
    }

    private void SetHandleName(string name)
    {
        mAndroidAdClass.CallStatic("setHandleName", mActivity, name);
    }

    public void ShowBanner(string position)
    {
        Debug.Log("+++ ShowBanner: " + position);
        // Banner, full-screen and video requests all call the same Java showAd method and differ
        // only in the string the caller passes.
        mAndroidAdClass.CallStatic("showAd", mActivity, position);
    }
    public void CloseBanner()
    {
        Debug.Log("+++ closeBannner");
        mAndroidAdClass.CallStatic("closeBannerAd", mActivity);
    }

    public void ShowFullScreenAd(string type)
    {
        Debug.Log("+++ ShowFullScreenAd: " + type);
        mAndroidAdClass.CallStatic("showAd", mActivity, type);
    }

    public void ShowVideoAd(string type) 
    {
        Debug.Log("+++ ShowVideoAd: " + type);
        mAndroidAdClass.CallStatic("showAd", mActivity, type);
    }

    public void MoreGame()
    {
        mAndroidAdClass.CallStatic("linkTo", mActivity, "moregame");
    }

    /// <summary>
    /// True from a ShowMaskLogo until the next CloseMaskLogo, so a repeated call in the same state
    /// posts nothing.
    /// </summary>
    bool isShowMask = false;
    public void ShowMaskLogo()
    {
        if (!isShowMask)
        {
            isShowMask = true;
            mActivity.Call("runOnUiThread", new AndroidJavaRunnable(ShowMask));
        }
    }
    void ShowMask()
    {
        if (null == mMaskView)
        {
            mMaskView = new AndroidJavaObject("com.lt.simpleimage.SimpleView", mActivity);
        }
        if (mMaskView != null)
        {
            mMaskView.Call("Show", mWindow);
        }
    }
    void HideMask()
    {
        // Builds the view when none exists yet, so a hide can run even if no show has run.
        if (null == mMaskView)
        {
            mMaskView = new AndroidJavaObject("com.lt.simpleimage.SimpleView", mActivity);
        }
        if (mMaskView != null)
        {
            mMaskView.Call("Hide", mWindow);
        }
    }
    public void CloseMaskLogo()
    {
        if (isShowMask)
        {
            isShowMask = false;
            mActivity.Call("runOnUiThread", new AndroidJavaRunnable(HideMask));
        }
    }
}
