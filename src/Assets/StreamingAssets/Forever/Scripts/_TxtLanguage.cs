/*
 * One text entry: an array of _Txt strings, which SetTxtLanguage indexes by language ID.
 */
using UnityEngine;

public class _TxtLanguage {


    public _Txt[] txtLanguage { get; set; }
}
