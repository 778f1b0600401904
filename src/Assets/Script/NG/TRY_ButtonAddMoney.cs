/*
 * Every 50th call to Add credits 10000 to myAddMoney, saves, plays a coin sound and vibrates; the
 * count lives only in this instance.
 */
using UnityEngine;

public class TRY_ButtonAddMoney : MonoBehaviour
{
  private int NumTouch;
  public void Add()
  {
    NumTouch++;
    if (NumTouch >= 50)
    {
      NumTouch -= 50;
      SystemSaveMain.mySave.myAddMoney += 10000;
      SystemSaveMain.SaveGameDate();
      Muise_Sound.FX_Sound.Play_Alone("GoldCoin");
      Handheld.Vibrate();
    }
  }
}
