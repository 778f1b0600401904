/*
 * Root of a bullet data set, wrapping an array of bullet levels.
 */
using UnityEngine;

public class _BulletData {
    public _BulletLevel[] BulletData { get; set; }
}
