/*
 * Routes the startup scene: with a saved `StartFlage` of 0 it loads News at once, otherwise it
 * loads MenuMain one second later through `Invoke`.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_Index : MonoBehaviour {

    // Use this for initialization
    void Start () {
        if (SystemSaveMain.mySave.StartFlage == 0)
        {
            SceneManager.LoadScene("News");
        }
        else
        {
            Invoke("Load_MenuMain", 1);
        }
    }

    void Load_MenuMain()
    {
        SceneManager.LoadScene("MenuMain");
    }
}
