using UnityEngine;

/// <summary>
/// 导弹爆炸: 碰到敌人时造成Power伤害
/// </summary>
public class Boo_Kill : MonoBehaviour
{
	/// <summary>
	/// Set by Missile.Boo on the spawned explosion from its Boo_Power.
	/// </summary>
	[Tooltip("爆炸攻击力")]
	public float Power;
}
