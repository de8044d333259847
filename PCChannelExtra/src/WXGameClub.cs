/*
 * Static game club button and data calls. CreateGameClubBtn always returns 0, every other method
 * has an empty body, and the callback given to GetWeiXinGameClubDataAsync is never invoked.
 */
using System;

public class WXGameClub
{
    static int lastBtnId = 0;
    public static int CreateGameClubBtn(int left, int top, int width, int height, bool IsImg, string imageUrlOrTxt, string openLink)
    {
        return 0;
    }

    public static void DestroyGameClubeBtn(int btnId)
    {
      
    }

    public static void DestroyAllGameClubBtn()
    {
      
    }

    public static void SetGameClubeBtnStyleAttr(int btnId, int left, int top, int width, int height)
    {
      
    }

    public static void GetWeiXinGameClubDataAsync(Action<bool, string, string> callback)
    {
      
    }

    public static void OpenGameClubDataAuthorize()
    {
    }
}
