/*
 * Rewarded video ad wrapper reached through a static Instance. The load, create and show methods
 * have empty bodies, so AdLoadSucc keeps returning false and no callback runs.
 */
using System;


//广告
public class WXRewardedVideo
{
    static WXRewardedVideo instance;

    public static WXRewardedVideo Instance
    {
        get
        {
            return instance;
        }
    }

    bool loadAdSucc = false;

    public bool AdLoadSucc()
    {
        return loadAdSucc;
    }

    public void LoadAd(Action<bool> loadCallback = null)
    {
    }

    public void CreateAd(string adUId, Action<bool, int, string> adLoadCalback, Action<bool> adPlayEndCallback)
    {
    }

    //播放广告
    public void ShowAd(Action<bool> showCallback = null)
    {
    }

}
