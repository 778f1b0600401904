/*
 * Boss shop screen. Awake publishes the instance through the static Ins_Buy so other code can
 * reach it. Reload asks every card in Card_G to recompute its price, and Back returns to MenuMain.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_SystemBuyBossMain : MonoBehaviour 
{
    private static UI_SystemBuyBossMain _Ins_Buy;
    public List<UI_BuyBossCard> Card_G = new List<UI_BuyBossCard>();

    public static UI_SystemBuyBossMain Ins_Buy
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
    #region Buy code
    public void Back()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_OUT);
        SceneManager.LoadScene("MenuMain");
    }
    #endregion
}
