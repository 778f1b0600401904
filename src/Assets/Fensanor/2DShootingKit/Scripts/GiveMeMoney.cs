/*
 * Grants money on the menu: it shows Up_But, adds to the saved balance, saves, refreshes the
 * display and plays a coin sound.
 */
using UnityEngine;
using UnityEngine.UI;
public class GiveMeMoney : MonoBehaviour {

    public int AddMoney = 100;
    public UI_MenuMain myUIMain;
    public Button Up_But;

    public void Go500() {
        Up_But.gameObject.SetActive(true);
        // Up to 2500 the grant is a flat 500; above that it is 20 %, so 3000 gains 600.
        if(SystemSaveMain.mySave.myMoney<= 2500)
        {
            SystemSaveMain.mySave.myMoney += 500;
        }
        else
        {
            SystemSaveMain.mySave.myMoney += Mathf.RoundToInt(SystemSaveMain.mySave.myMoney * 0.2f);
        }
        SystemSaveMain.SaveGameDate();
        myUIMain.ShowMoney();

        Muise_Sound.FX_Sound.Play_Alone("GoldCoin");
    
    
    
    }




}
