/*
 * Plane shop screen. Awake publishes the instance through Ins_Buy, and Start shows the saved money
 * and opens one page. Reload makes every card in Card_G recompute its price, and ShowMainMenoy
 * animates the money label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_SystemBuyMain : MonoBehaviour 
{
    public UnityEngine.UI.Text myMoney;
    public GameObject[] Page;

    private static UI_SystemBuyMain _Ins_Buy;
    public List<UI_BuyPlanCard> Card_G = new List<UI_BuyPlanCard>();

    public static UI_SystemBuyMain Ins_Buy
    {
        get 
        {
            if (_Ins_Buy != null) { return _Ins_Buy; }
            return null;
        }
    }

    void Awake()
    {
        _Ins_Buy = this;
    }

    /// <summary>
    /// 重新錢算價格 - 改按鈕用
    /// </summary>
    public void Reload()
    {
        for (int i = 0; i < Card_G.Count; i++)
        {
            Card_G[i].SetMoney();
        }
    }

    void Start()
    {
        myMoney.text = SystemSaveMain.mySave.myMoney + string.Empty;

        // Every page is hidden first, so exactly one ends up visible.
        for (int i = 0; i < Page.LongLength; i++)
        {
            Page[i].SetActive(false);
        }

        //顯示前幾頁
        if (GetPlanNum() < 6)
        {
            Page[0].SetActive(true);

        }
        else
        {
            Page[1].SetActive(true);
        }
    }
    #region Buy code
    public void Back()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_OUT);
        SceneManager.LoadScene("MenuMain");
    }

    public void ShowMainMenoy()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        CyreVik_Tools.NumberAdd(myMoney, SystemSaveMain.mySave.myMoney);
    }

    /// <summary>
    /// Counts planes in use from seat 1 onward, skipping seat 0, whose ModleID is one of 1, 2, 3,
    /// 4, 5 or 7. Models 2, 6 and 7 in use give 2.
    /// </summary>
    int GetPlanNum()
    {
        int myNum = 0;
        int[] Skip_2 = { 1, 2, 3, 4, 5, 7 };

        for (int i = 1; i < SystemSaveMain.mySave.myPlane.Length; i++)
        {
            if (SystemSaveMain.mySave.myPlane[i].Use_Key)
            {
                for (int ii = 0; ii < Skip_2.Length; ii++)
                {
                    if (SystemSaveMain.mySave.myPlane[i].ModleID == Skip_2[ii])
                    {
                        myNum++;
                    }
                }
            }
        }
        return myNum;
    }
    #endregion
}
