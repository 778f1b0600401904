/*
 * Shows this object only when the saved `StartFlage` is at least `Flang`, and hides it otherwise,
 * deciding 0.01 seconds after Start through `Invoke`.
 */
using UnityEngine;

public class UI_InvokeButtonShow : MonoBehaviour
{
    public int Flang;
    // Use this for initialization
    void Start()
    {
        Invoke("show", 0.01f);
    }

    void show()
    {
        if (SystemSaveMain.mySave.StartFlage >= Flang)
        {
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
