/*
 * Floating 3D text that sets its string, a white colour and its size on Start, then starts one of
 * four movements. Two timers drive Update. After FlashTime, the colour eases from white toward
 * myColor. After ShowTime, alpha shrinks each frame until it falls under 0.01, and the object is
 * destroyed. OnDestroy lowers GameMainData's All3DTextNum unless the game is over.
 */
using UnityEngine;

public class Show_3DText : MonoBehaviour {

    public string ShowTxt;              //显示字
    public TextMesh txt_OBJ;
    public float MoveSpeed;             //移动速度
    public float FlashTime = 0.5f;      //透明速度
    public Color myColor;
    public float ShowTime;      //停留时间
    public float txtSize = 0.08f;
    private bool Down_Key;      //开始透明倒数
    private bool Flash_Key;     //透明

    public Show3DTextMoveType MoveType;
    public enum Show3DTextMoveType
    {
        Stop,           //不动
        SceneMove,      //向下移动
        UpMove,         //向上移动
        Blast,          //爆炸移动
    };

	// Use this for initialization
	void Start () {
        txt_OBJ.text = ShowTxt;
        txt_OBJ.color = Color.white;
        txt_OBJ.characterSize = txtSize;
        // If ShowTime is shorter than FlashTime, the fade still waits for Flash_Key, because
        // Update checks it first.
        Invoke("Go", ShowTime);
        Invoke("Go2", FlashTime);
        switch(MoveType)
        {
            case Show3DTextMoveType.Stop:
                break;
            case Show3DTextMoveType.SceneMove:
                gameObject.AddComponent<ScreenOBJMove>();
                break;
            case Show3DTextMoveType.UpMove:
                // Moves along world forward (+z) by MoveSpeed units over ShowTime.
                MiniItween.MoveTo(gameObject, transform.position + Vector3.forward * MoveSpeed, ShowTime, MiniItween.EasingType.EaseOutQuad, true);
                break;
            case Show3DTextMoveType.Blast:
                // Scatters to a random point within 0.5 units, flattened onto y 0.
                Vector3 RandMove = Random.insideUnitSphere * 0.5f; //掉落位置
                Vector3 myMove = transform.position + RandMove;   
                myMove.y = 0;
                MiniItween.MoveTo(gameObject, myMove, ShowTime, MiniItween.EasingType.EaseOutQuad, true);
                break;
        }
        
	}
	
	// Update is called once per frame
	void Update () {
        if (Flash_Key)
        {
            if (Down_Key)
            {
                // Lerp(0, a, 0.9) is 0.9a, so alpha loses 10% per frame. From 1 it falls below
                // 0.01 after 44 frames, so the fade speed depends on the frame rate.
                myColor = new Color(myColor.r, myColor.g, myColor.b, Mathf.Lerp(0, myColor.a, 0.9f));
                txt_OBJ.color = myColor;
                if (myColor.a < 0.01f)
                {
                    Destroy(gameObject);
                }
            }
            else
            {
                // Each frame moves the colour 10% of the remaining way from its current value
                // toward myColor.
                txt_OBJ.color = Color.Lerp(myColor, txt_OBJ.color, 0.9f);
            }
        }
	}

    void Go()
    {
        Down_Key = true;
    }


    void Go2()
    {
        Flash_Key = true;
    }


    void OnDestroy()
    {
        if(GameMainData.Instance != null &&!GameMainData.Instance.GameOver_Key)
        {
            GameMainData.Instance.All3DTextNum--;
        }
    }
}
