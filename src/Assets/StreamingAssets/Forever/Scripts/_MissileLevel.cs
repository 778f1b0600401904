/*
 * One missile upgrade level, holding float Money, UpLevelOffset and Skill values.
 */
using UnityEngine;

public class _MissileLevel {
    public float Money { get; set; }
    public float UpLevelOffset { get; set; }
    public float Skill { get; set; }
}
