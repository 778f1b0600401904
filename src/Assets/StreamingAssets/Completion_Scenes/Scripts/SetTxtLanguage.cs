/*
 * Fills a Text with entry ID of the language table, in the saved language ID. SetText swaps the
 * Text to another entry; the first index picks the entry, the second the language.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetTxtLanguage : MonoBehaviour
{
    private Text myTxt;

    public int ID;


	// Use this for initialization
	void Start () {
        myTxt = GetComponent<Text>();
        myTxt.text = SystemGameData.myLanguage.TxtCommand[ID].txtLanguage[SystemSaveMain.mySave.LanguageID].mytxt;
	}

    public void SetText(int newID)
    {
        myTxt.text = SystemGameData.myLanguage.TxtCommand[newID].txtLanguage[SystemSaveMain.mySave.LanguageID].mytxt;
    }
}
