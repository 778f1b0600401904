/*
 * When setText is called, it shows the current plane's money times 0.8, rounded down, so 1234
 * gives 987.
 */
using UnityEngine;
using UnityEngine.UI;

public class Show8Zhe : MonoBehaviour
{
    public Text Sign_txt;
    public void setText()
    {
        Sign_txt.text = Mathf.FloorToInt(SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].Money * 0.8f) + "";
    }
}
