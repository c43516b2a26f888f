/*
 * Keeps one pending reward action and runs it only when a result string parses to 1. The instance
 * set in Awake survives scene loads, so it can keep receiving results.
 */
using UnityEngine;
using System;

public class AdVedioCallBack : MonoBehaviour
{
    private Action callback;

    private static AdVedioCallBack mInstance;

    public static AdVedioCallBack Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        Debug.Log("+++AdVedioCallBack Awake: ");
        mInstance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void handleResult(string result)
    {
        Debug.Log("+++AdVedioCallBack handleResult: " + result);
        if (!string.IsNullOrEmpty(result))
        {
            // Any other number leaves the callback pending, and text that is not an integer makes
            // int.Parse throw.
            if (int.Parse(result) == 1)
            {
                if (callback != null)
                {
                    var reward = callback;
                    // Cleared first, so a reward that throws isn't run again and a callback it sets is kept.
                    callback = null;
                    reward();
                }
            }
        }
    }

    /// <summary>
    /// Replaces any action still pending, so only the latest one can be rewarded.
    /// </summary>
    public void SetCallback(Action action)
    {
        callback = action;
    }
}
