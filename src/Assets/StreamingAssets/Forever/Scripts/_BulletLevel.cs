/*
 * One bullet upgrade level, holding float Money, UpLevelOffset and Skill values.
 */
using UnityEngine;

public class _BulletLevel {

    public float Money { get; set; }
    public float UpLevelOffset { get; set; }
    public float Skill { get; set; }

}
