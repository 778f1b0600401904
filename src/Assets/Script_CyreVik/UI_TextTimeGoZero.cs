/*
 * Counts down on a Text: it shows F_Txt, then the whole seconds left of GoTime, then B_Txt, and
 * removes itself when time runs out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_TextTimeGoZero : MonoBehaviour 
{
    private Text myTxtObj;
    private float startTime;
    public float GoTime = 5;
    public string F_Txt = string.Empty;
    public string B_Txt = string.Empty;

    void Start()
    {
        myTxtObj = this.GetComponent<Text>();
        startTime = Time.time;
    }

    void Update()
    {
        if ((Time.time - startTime) > GoTime)
        {
            Destroy(this);
        }
        else
        {
            // With GoTime 5, after 1.3 seconds this shows floor(3.7) = 3.
            myTxtObj.text = F_Txt + Mathf.FloorToInt(GoTime - (Time.time - startTime)) + B_Txt;
        }
    }
}
