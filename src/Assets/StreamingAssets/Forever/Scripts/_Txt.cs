/*
 * A single text string, the innermost entry that SetTxtLanguage reads.
 */
using UnityEngine;

public class _Txt {

    public string mytxt { get; set; }
}
