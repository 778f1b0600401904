using UnityEngine;

/// <summary>
/// Boss炸弹挂点
/// </summary>
public class Boss_bomb : MonoBehaviour {
	public bool Enemy_Key;		// 敌人判断标志位
	public bool Fire_Key;		// 开火开关
}
