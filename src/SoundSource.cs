/*
 * String keys for click sounds. Each value matches its field name, except Click, whose value is
 * "CLICK".
 */
using UnityEngine;

public class SoundSource
{
    public static string Click = "CLICK";
    public static string CLICK_OUT = "CLICK_OUT";
    public static string CLICK_YES = "CLICK_YES";
    public static string CLICK_NO = "CLICK_NO";
    public static string CLICK_Paper = "CLICK_Paper";
}
