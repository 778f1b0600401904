/*
 * Drives a hit flash and a blink effect on the skinned and plain mesh renderers under this object.
 * Start takes the material at slot MaterialID from each renderer, seeds its flash shader values,
 * and caches both the material and the renderer. FlashGo sets the intensity to 1, and Update then
 * eases it back toward AlphaMin each frame. KillFlashGO makes FixedUpdate toggle every cached
 * renderer on and off until the Invoke of KillFlashOff ends with them shown. Start must have run
 * before FlashGo, or the material list is still empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class Flash : MonoBehaviour {

    public Color FlashColor = new Color(1,0,0,1);//闪烁颜色
    public float FlashSpeed = 0.3f; //闪烁速度
    public float BloodRatio = 10; //血量指数
    /// <summary>
    /// The float.MaxValue default keeps FlashGo's AlphaMin at 0 until a caller sets a value below
    /// 1.
    /// </summary>
    public float NowBlood = float.MaxValue;  //血量单位
    private int MaterialID = 0;
    private float Alpha = 0;
    private float AlphaMin = 0;

    public bool KillFlash = false;
    private bool KillFlash_Flag = false;
    private float KillFlash_LongTime = 0.05f;
    private float KillFlash_ShowTime = 0;
    public List<SkinnedMeshRenderer> OBJSkinRender = new List<SkinnedMeshRenderer>();
    public List<MeshRenderer> OBJMeshRender = new List<MeshRenderer>();
    public List<UnityEngine.Material> OBJMater = new List<UnityEngine.Material>();
    // Use this for initialization
    void Start () {

        AlphaMin = 0;

        SkinnedMeshRenderer[] OBJMeshReneders = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();

        foreach (var OBJMeshReneder in OBJMeshReneders)
        {
            UnityEngine.Material T_Mater = OBJMeshReneder.materials[MaterialID];

            T_Mater.SetColor("_FlashColor",new Color(FlashColor.r,FlashColor.g , FlashColor.b , 1));  //设置颜色
            T_Mater.SetFloat("_FlashIntensity", 0); //设置闪烁强度
            T_Mater.SetFloat("_BloodID",BloodRatio);  //设置血量
            OBJMater.Add(T_Mater); //装入列表
            OBJSkinRender.Add(OBJMeshReneder); //装入列表
        }

        MeshRenderer[] OBJMeshs = gameObject.GetComponentsInChildren<MeshRenderer>();

        foreach (var OBJMesh in OBJMeshs)
        {
            UnityEngine.Material T_Mater = OBJMesh.materials[MaterialID];

            T_Mater.SetColor("_FlashColor", new Color(FlashColor.r, FlashColor.g, FlashColor.b, 1));  //设置颜色
            T_Mater.SetFloat("_FlashIntensity", 0); //设置闪烁强度
            T_Mater.SetFloat("_BloodID", BloodRatio);  //设置血量
            OBJMater.Add(T_Mater); //装入列表
            OBJMeshRender.Add(OBJMesh); //装入列表
        }


    }
	
	// Update is called once per frame
	void Update () {

        // Once Alpha equals AlphaMin, this block stops writing to the materials.
        if (Alpha != AlphaMin)
        {
            // Keeps FlashSpeed of the remaining gap each frame. With AlphaMin 0, Alpha 1 and speed
            // 0.3, Alpha becomes 0.3, then 0.09, which the next line snaps to 0.
            Alpha = Mathf.Lerp(AlphaMin, Alpha, FlashSpeed);//闪烁减弱
            // The snap ends the otherwise endless run of shrinking lerp steps.
            if (Alpha - AlphaMin < 0.1f) { Alpha = AlphaMin; }
            foreach (var T_Mater in OBJMater){T_Mater.SetFloat("_FlashIntensity", Alpha);}//设置闪烁强度

        }


    }

    void FixedUpdate()
    {
        if (KillFlash && Time.time > KillFlash_ShowTime) {
            // Flipping the flag on each tick alternates between hidden and shown.
            KillFlash_Flag = !KillFlash_Flag;
            FlashShow(KillFlash_Flag);
            KillFlash_ShowTime = Time.time + KillFlash_LongTime;
        }
    }

    public void FlashGo()
    {
        Alpha = 1.0f; //闪烁初始强度
        foreach (var T_Mater in OBJMater)
        {
            T_Mater.SetColor("_FlashColor", new Color(FlashColor.r, FlashColor.g, FlashColor.b, 1));//设置闪烁颜色
            T_Mater.SetFloat("_FlashIntensity", Alpha);//设置闪烁强度
            T_Mater.SetFloat("_BloodID", BloodRatio);  //设置血量
        }
        // Below 1 blood the floor rises to 0.5, so the tint stays half on after the fade.
        if (NowBlood < 1) { AlphaMin = 0.5f; }else{ AlphaMin = 0; } //设置最小强度

    }


    public void KillFlashGO(float myTime) {

        KillFlash = true;
        Invoke("KillFlashOff", myTime);
        // Setting the time to now makes the next FixedUpdate toggle at once.
        KillFlash_ShowTime = Time.time;
    }

    void KillFlashOff() {
        KillFlash = false;
        // Leaves the renderers visible, whichever phase the blink stopped in.
        FlashShow(true);
    }
    void FlashShow(bool Key)
    {

        foreach (var T_OBJSkinRender in OBJSkinRender)
        {
            T_OBJSkinRender.enabled = Key;
        }
        foreach (var T_OBJMeshRender in OBJMeshRender)
        {
            T_OBJMeshRender.enabled = Key;
        }
    }



}
