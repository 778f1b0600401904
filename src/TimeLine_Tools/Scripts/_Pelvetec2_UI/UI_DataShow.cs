/*
 * Fills eight Text labels from a `_PlaneFireData` snapshot returned by
 * `CyreVik_Tools.myPlaneFireData()`, once at Start and again whenever `PlanUpData` is called.
 * `Awake` stores the instance in a static field, and other scripts can reach it through `Self` to
 * refresh the labels after stats change.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_DataShow : MonoBehaviour
{
    public Text T_Possess;
    public Text T_Power;
    public Text T_Power_B;
    public Text T_Power_M;
    public Text T_BooldMax;
    public Text T_BooldAdd;
    public Text T_Speed;
    public Text T_MoneyAdd;

    /// <summary>
    /// Holds the most recently awakened instance, because each `Awake` overwrites it.
    /// </summary>
    private static UI_DataShow _Self;
    public static UI_DataShow Self
    {
        get
        {
            // Unity overloads `!=` for destroyed objects, so after this instance is destroyed the
            // getter returns null rather than the dead reference.
            if (_Self != null)
            {
                return _Self;
            }
            return null;
        }
    }
    private void Awake()
    {
        _Self = this;
    }

    // Use this for initialization
    void Start()
    {
        PlanUpData();
    }

    public void PlanUpData()
    {
        _PlaneFireData myShowData = CyreVik_Tools.myPlaneFireData();
        T_Possess.text = myShowData.Txt_Possess;
        T_Power.text = myShowData.Txt_Power;
        T_Power_B.text = myShowData.Txt_Power_B;
        T_Power_M.text = myShowData.Txt_Power_M;
        T_BooldMax.text = myShowData.Txt_BooldMax;
        T_BooldAdd.text = myShowData.Txt_BooldAdd;
        T_Speed.text = myShowData.Txt_Speed;
        T_MoneyAdd.text = myShowData.Txt_MoneyAdd;

        T_Power_B.text = myShowData.Txt_Power_B;
        T_Power_M.text = myShowData.Txt_Power_M;
    }
}
