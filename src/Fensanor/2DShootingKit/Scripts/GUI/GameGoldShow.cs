/*
 * Fills the end-of-round summary and reveals its panels one second apart. SetText writes kills,
 * money, money scaled by MoneyAdd, and a skill line chosen by UseRenID. It then zeroes the game's
 * money and kill counters, so a second call would show zeros. All ShowOBJ panels are hidden first
 * and re-shown by the timed Show methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameGoldShow : MonoBehaviour {

    public Text txt_Kill;
    public Text txt_Gold;
    public Text txt_OKGold;
    public Text txt_Skill;

    public GameObject[] ShowOBJ;


    public void SetText()
    {
        _PlaneFireData T_Con = CyreVik_Tools.myPlaneFireData();


        txt_Kill.text =  GameMainData.Instance.Now_Kill +"";
        txt_Gold.text = GameMainData.Instance.Now_Money +"";
        // With 200 money and MoneyAdd 0.15, this shows floor(230) = 230.
        txt_OKGold.text = Mathf.FloorToInt(GameMainData.Instance.Now_Money*(1+T_Con.MoneyAdd)) +"";



        // A UseRenID outside 0..4 leaves the skill text unchanged.
        switch (SystemSaveMain.mySave.UseRenID)
        {
            case 0:
                txt_Skill.text = CyreVik_Tools.GetLanguageText(23) + "\n" + T_Con.Txt_BooldAdd;
                break;
            case 1:
                txt_Skill.text = CyreVik_Tools.GetLanguageText(24) + "\n" + T_Con.Txt_BooldMaxAdd;
                break;
            case 2:
                txt_Skill.text = CyreVik_Tools.GetLanguageText(25) + "\n" + T_Con.Txt_SpeedAdd;
                break;
            case 3:
                txt_Skill.text = CyreVik_Tools.GetLanguageText(26) + "\n" + T_Con.Txt_PowerAdd;
                break;
            case 4:
                txt_Skill.text = CyreVik_Tools.GetLanguageText(27) + "\n" + T_Con.Txt_MoneyAdd;
                break;
        }

        GameMainData.Instance.Now_Money = 0;
        GameMainData.Instance.Now_Kill = 0;

        for (int i = 0; i < ShowOBJ.Length; i++)
        {
            ShowOBJ[i].SetActive(false);
        }


        Invoke("Show0",1);
        Invoke("Show1", 2);


        // When myRen[4] is in use, panel 2 appears at 3 s and the later panels shift one second
        // on. Otherwise panel 2 stays hidden. ShowOBJ needs at least five entries.
        if (SystemSaveMain.mySave.myRen[4].Use_key)
        {
            Invoke("Show2", 3);
            Invoke("Show3", 4);
            Invoke("Show4",5);


        }else
        {
            Invoke("Show3", 3);
            Invoke("Show4", 4);


        }





    }
    void Show0() { ShowOBJ[0].SetActive(true); }
    void Show1() { ShowOBJ[1].SetActive(true); }
    void Show2() { ShowOBJ[2].SetActive(true); }
    void Show3() { ShowOBJ[3].SetActive(true); }
    void Show4() { ShowOBJ[4].SetActive(true); }

}
