/*
 * Wraps an array of _TxtLanguage entries, each of which holds one text per language.
 */
using UnityEngine;

public class _TxtCommand
{
    public _TxtLanguage[] TxtCommand { get; set; }
}
