using UnityEngine;

public class UI_News : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // A StartFlage of 0 sends UI_Index to News and hides UI_InvokeButtonShow objects whose
        // Flang is above 0.
        SystemSaveMain.mySave.StartFlage = 0;
    }
}
