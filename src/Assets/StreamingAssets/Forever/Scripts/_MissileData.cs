/*
 * Root of a missile data set, wrapping an array of missile levels.
 */
using UnityEngine;

public class _MissileData {
    public _MissileLevel[] MissileData { get; set; }
}
