/*
 * A Unity screen controller for painting a preview plane. It reads the current seat's paint-scheme
 * ID, the global sign ID and the R, G, B, K and W colors, with their HSB slider positions, from
 * SystemSaveMain.mySave. It then spawns the seat's model from Resources and collects one material
 * per renderer. Button clicks choose which color the three sliders edit, tracked in But_Flag, and
 * Set_HSB turns slider values into RGB and pushes them into those materials. Paint and sign IDs
 * pack a category in the thousands and an index below 1000. Saving writes the state back to the
 * seat and to plane 0, and SetAllProject also copies it to every plane whose Use_Key is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class UI_CyreVik_HSBGetColor : MonoBehaviour
{
    //外部传入效果
    public int PlaneID;//模型ID
    public GameObject PlaneOBJ;//模型物件
    //按钮物件
    public Button Button_R;
    /// <summary>
    /// Derived in SetButtonColor as alpha &lt; 0.5: true for alpha 0 or 0.3, false for alpha 1. It
    /// also picks between the two button sprites.
    /// </summary>
    public bool But_R_Key;
    public Sprite R_But_Image;
    public Sprite R_But_Image_G;
    public Text R_ButText;
    public Button Button_G;
    public bool But_G_Key;
    public Sprite G_But_Image;
    public Sprite G_But_Image_G;
    public Text G_ButText;
    public Button Button_B;
    public bool But_B_Key;
    public Sprite B_But_Image;
    public Sprite B_But_Image_G;
    public Text B_ButText;
    public GameObject RGB_Frame;
    public Button Button_K;
    public Button Button_W;
    public GameObject KW_Frame;
    //右边HSB拉条
    public Slider Slider_H;
    public Slider Slider_S;
    public Slider Slider_B;
    /// <summary>
    /// Selected slider target: 0=R, 1=G, 2=B, 3=K, 4=W, and -1 for none. With -1, Set_HSB still
    /// recolors the preview lines but changes no stored color. Callers reset it to -1 before
    /// CreatePlaneMode so that Click_ButRr selects R instead of cycling R's alpha.
    /// </summary>
    private int But_Flag;
    //颜色
    public Color R_Color = new Color(1, 0, 0, 0);//R_Color小于0.5
    /// <summary>
    /// Slider positions (x hue, y saturation, z brightness, each used as 0..1) from which this
    /// color was last built. They are pushed back onto the sliders when the channel is selected, so
    /// the sliders reopen where the user left them.
    /// </summary>
    public Vector3 R_HSB = new Vector3(0f, 1, 0.5f);
    public Color G_Color = new Color(0, 1, 0, 0);//G_Color小于0.5
    public Vector3 G_HSB = new Vector3(0.3333f, 1, 0.5f);
    public Color B_Color = new Color(0, 0, 1, 0);//B_Color小于0.5
    public Vector3 B_HSB = new Vector3(0.6666f, 1, 0.5f);
    /// <summary>
    /// K and W are read from and saved to mySave itself, not the per-plane entry, so they are
    /// shared by all planes. They tint the category-1 sign texture.
    /// </summary>
    public Color K_Color = new Color(1f, 0.4784f, 0.6549f, 0);
    public Vector3 K_HSB = new Vector3(0.9361f, 0.56f, 0.5f);
    public Color W_Color = new Color(1, 1, 1, 0);
    public Vector3 W_HSB = new Vector3(0, 0, 1);
    //3D材质
    public List<Material> OBJRender = new List<Material>();
    /// <summary>
    /// Intermediate stages of Set_HSB: pure hue, then hue after saturation, then the final color
    /// after brightness.
    /// </summary>
    private Vector3 OutH_Color;
    private Vector3 OutS_Color;
    private Vector3 OutB_Color;
    private Vector3 OutK_Color;
    private Vector3 OutW_Color;
    /// <summary>
    /// Cleared while a click method moves the three sliders to a stored HSB, so any Set_HSB call in
    /// that window returns before overwriting a color. It is set again and Set_HSB is then called
    /// once on purpose. It starts false, so Set_HSB and Set_Damage do nothing until one of the
    /// channel-click methods has run.
    /// </summary>
    private bool HSB_Key;
    /// <summary>
    /// Packed as category * 1000 + index, for example 2015 = category 2, index 15. Category 0 means
    /// no paint scheme.
    /// </summary>
    public int DressID;//储存ID
    public int DressID_H;//储存ID
    public int DressID_L;//储存ID
    /// <summary>
    /// Same packing as DressID, but a negative value means the sign is switched off while its
    /// category and index are kept. For example, -2005 is off, and turning it on again gives 2005.
    /// </summary>
    public int SignID;//商标ID
    public int SignID_H;//商标ID
    public int SignID_L;//商标ID
    public GameObject Sign_But;
    public Button Save_But;
    private int PlaneMax;
    public Slider Slider_ID;
    public Slider Slider_Blood; //显示当前战机血量条
    public Button Back_But; //返回按钮
    public Image Line_S; //HSB S线条显示
    public Image Line_B; //HSB B线条显示
    public Button But_Dress; //涂装选择按钮
    public Sprite[] Dress_Img;
    public GameObject Dress_UD; //切换涂装时的UpDown
    public Button But_Sign; //商标选择按钮
    public Sprite[] Sign_Img;
    public GameObject Sign_UD; //切换商标时的UpDown
    public Text Dress_txt;
    public Text Sign_txt;
    /// <summary>
    /// Counts the first four Set_HSB calls, which do not reveal the Save button. The fifth and
    /// later calls show it.
    /// </summary>
    private int OneLoad;

    // Use this for initialization
    void Start()
    {
        // Save stays hidden until the user changes the paint scheme, the sign, or (after the first
        // few) the sliders.
        Save_But.gameObject.SetActive(false);
        But_Flag = -1;
        OneLoad = 0;
        // Default text for paint category 0. setDressText overwrites it when a scheme is active.
        Dress_txt.text = CyreVik_Tools.GetLanguageText(11);
        // Must run before LoadColor and CreatePlaneMode, because it sets PlaneID, DressID_H and
        // the sign parts that those calls use.
        LoadAll_ID();
        // A saved sign below 1000 in magnitude becomes -1000, meaning off. SignID_H and SignID_L
        // were already derived by LoadAll_ID, so they keep the parts of the saved number.
        if (Mathf.Abs(SignID) < 1000) { SignID = -1000; }
        LoadColor();
        CreatePlaneMode();
        // Refreshes all three labels. CreatePlaneMode's Click_ButRr only updates the R label.
        SetColorButText(0);
    }

    /// <summary> 初始化RGB按键文本 </summary>
    void SetColorButText(int ID = 0)
    {
        // ID 0 rebuilds all three labels, and 1, 2 or 3 rebuild only R, G or B. Each label is a
        // color name plus a second line chosen by alpha: text 32 for 0, text 34 for 1, and text 33
        // for any other value such as 0.3.
        if (ID == 0)
        {
            R_ButText.text = CyreVik_Tools.GetLanguageText(29);
            if (R_Color.a == 0)
            {
                R_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(32);
            }
            else if (R_Color.a == 1)
            {
                R_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(34);
            }
            else
            {
                R_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(33);
            }
            G_ButText.text = CyreVik_Tools.GetLanguageText(30);
            if (G_Color.a == 0)
            {
                G_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(32);
            }
            else if (G_Color.a == 1)
            {
                G_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(34);
            }
            else
            {
                G_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(33);
            }
            B_ButText.text = CyreVik_Tools.GetLanguageText(31);
            if (B_Color.a == 0)
            {
                B_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(32);
            }
            else if (B_Color.a == 1)
            {
                B_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(34);
            }
            else
            {
                B_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(33);
            }
        }
        else if (ID == 1)
        {
            R_ButText.text = CyreVik_Tools.GetLanguageText(29);
            if (R_Color.a == 0)
            {
                R_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(32);
            }
            else if (R_Color.a == 1)
            {
                R_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(34);
            }
            else
            {
                R_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(33);
            }
        }
        else if (ID == 2)
        {
            G_ButText.text = CyreVik_Tools.GetLanguageText(30);
            if (G_Color.a == 0)
            {
                G_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(32);
            }
            else if (G_Color.a == 1)
            {
                G_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(34);
            }
            else
            {
                G_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(33);
            }
        }
        else if (ID == 3)
        {
            B_ButText.text = CyreVik_Tools.GetLanguageText(31);
            if (B_Color.a == 0)
            {
                B_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(32);
            }
            else if (B_Color.a == 1)
            {
                B_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(34);
            }
            else
            {
                B_ButText.text += "\n" + CyreVik_Tools.GetLanguageText(33);
            }
        }
    }
    /// <summary> 加载模型 </summary>
    void CreatePlaneMode()
    {
        // Destroy in Unity takes effect at the end of the frame, so the old model is still present
        // while the new one is spawned.
        if (PlaneOBJ != null) { Destroy(PlaneOBJ); }

        // The model prefab path is built from PlaneID, for example PlaneID 3 loads
        // "ShowPlane/ShowPlane_3". If nothing is found, no model is spawned.
        UnityEngine.Object temp = Resources.Load("ShowPlane/ShowPlane_" + PlaneID);
        if (temp != null)
        {
            PlaneOBJ = (GameObject)Instantiate(temp, Vector3.zero, Quaternion.identity);
        }

        if (PlaneOBJ != null)
        {
            // In Unity, Renderer.materials returns per-renderer material instances, so colors
            // written to them affect only this preview. Only index 0 of each renderer is taken.
            OBJRender.Clear();
            SkinnedMeshRenderer[] SkinnedMeshRenderers = PlaneOBJ.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < SkinnedMeshRenderers.Length; i++)
            {
                OBJRender.Add(SkinnedMeshRenderers[i].materials[0]);
            }
            MeshRenderer[] MeshRenderers = PlaneOBJ.GetComponentsInChildren<MeshRenderer>();
            for (int i = 0; i < MeshRenderers.Length; i++)
            {
                OBJRender.Add(MeshRenderers[i].materials[0]);
            }
        }
        // With a paint category, the scheme, colors and sign are applied, and Click_ButRr selects
        // R, loads its slider values and paints it. Without one, DressID is zeroed and every
        // color, sign and slider control is hidden. DressID_L is kept, so cycling back to a
        // category restores the last index.
        if (DressID_H >0)
        {
            SetDress();
            setDressText(); setSignText();
            SetPlaneAllColor();
            // Sign_UD visibility depends on the sign being positive, but the K/W controls depend
            // only on category 1. An off sign with category 1 still shows K and W.
            Sign_UD.SetActive(SignID > 0);
            KW_Frame.SetActive(SignID_H == 1);
            Button_K.gameObject.SetActive(SignID_H == 1);
            Button_W.gameObject.SetActive(SignID_H == 1);
            Click_ButRr();
        }
        else
        {
            DressID = 0;
            RGB_Frame.SetActive(false);
            Button_R.gameObject.SetActive(false);
            Button_G.gameObject.SetActive(false);
            Button_B.gameObject.SetActive(false);
            Sign_But.SetActive(false);
            Sign_UD.SetActive(false);
            KW_Frame.SetActive(false);
            Button_K.gameObject.SetActive(false);
            Button_W.gameObject.SetActive(false);
            Slider_H.gameObject.SetActive(false);
            Slider_S.gameObject.SetActive(false);
            Slider_B.gameObject.SetActive(false);
        }
        // Runs on both branches so the buttons match the loaded colors even when they are hidden.
        SetButtonColor();
    }
    //根据涂装色ID来设定按钮颜色
    void SetButtonColor()
    {
        // The button is always drawn opaque. The color's alpha only chooses the sprite below:
        // values under 0.5 use the plain sprite and 1 uses the _G sprite.
        Button_R.image.color = new Color(R_Color.r, R_Color.g, R_Color.b, 1);
        But_R_Key = R_Color.a < 0.5;
        if (But_R_Key)
        {
            Button_R.image.sprite = R_But_Image;
        }
        else
        {
            Button_R.image.sprite = R_But_Image_G;
        }

        Button_G.image.color = new Color(G_Color.r, G_Color.g, G_Color.b, 1);
        But_G_Key = G_Color.a < 0.5;
        if (But_G_Key)
        {
            Button_G.image.sprite = G_But_Image;
        }
        else
        {
            Button_G.image.sprite = G_But_Image_G;
        }

        Button_B.image.color = new Color(B_Color.r, B_Color.g, B_Color.b, 1);
        But_B_Key = B_Color.a < 0.5;
        if (But_B_Key)
        {
            Button_B.image.sprite = B_But_Image;
        }
        else
        {
            Button_B.image.sprite = B_But_Image_G;
        }

        // K and W have no alpha state, so only their tint is refreshed.
        Button_K.image.color = new Color(K_Color.r, K_Color.g, K_Color.b, 1);
        Button_W.image.color = new Color(W_Color.r, W_Color.g, W_Color.b, 1);
    }

    /// <summary> 加载初始ID </summary>
    public void LoadAll_ID()
    {
        DressID = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].DressID;
        // Splits the packed ID, for example 2015 gives DressID_H = floor(2.015) = 2 and DressID_L
        // = 2015 - 2000 = 15.
        DressID_H = Mathf.FloorToInt(DressID * 0.001f);
        DressID_L = DressID - DressID_H * 1000;
        Dress_UD.SetActive(DressID_H != 0);

        SignID = SystemSaveMain.mySave.mySignID;
        // Abs is used because a negative SignID only marks the sign as off, for example -2005
        // gives SignID_H 2 and SignID_L 5.
        SignID_H = Mathf.FloorToInt(Mathf.Abs(SignID) * 0.001f);
        SignID_L = Mathf.Abs(SignID) - SignID_H * 1000;
        PlaneID = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].ModleID;
    }
    /// <summary> 加载颜色 </summary>
    public void LoadColor()
    {
        // Copies the seat's stored colors and HSB positions into the fields. It overwrites the
        // inspector defaults, so those defaults matter only if this is never called.
        R_Color.r = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.R;
        R_Color.g = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.G;
        R_Color.b = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.B;
        R_Color.a = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.A;
        R_HSB.x = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_HSB.R;
        R_HSB.y = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_HSB.G;
        R_HSB.z = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_HSB.B;

        G_Color.r = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.R;
        G_Color.g = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.G;
        G_Color.b = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.B;
        G_Color.a = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.A;
        G_HSB.x = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_HSB.R;
        G_HSB.y = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_HSB.G;
        G_HSB.z = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_HSB.B;

        B_Color.r = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.R;
        B_Color.g = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.G;
        B_Color.b = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.B;
        B_Color.a = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.A;
        B_HSB.x = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_HSB.R;
        B_HSB.y = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_HSB.G;
        B_HSB.z = SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_HSB.B;

        K_Color.r = SystemSaveMain.mySave.K_Color.R;
        K_Color.g = SystemSaveMain.mySave.K_Color.G;
        K_Color.b = SystemSaveMain.mySave.K_Color.B;
        K_Color.a = SystemSaveMain.mySave.K_Color.A;
        K_HSB.x = SystemSaveMain.mySave.K_HSB.R;
        K_HSB.y = SystemSaveMain.mySave.K_HSB.G;
        K_HSB.z = SystemSaveMain.mySave.K_HSB.B;

        W_Color.r = SystemSaveMain.mySave.W_Color.R;
        W_Color.g = SystemSaveMain.mySave.W_Color.G;
        W_Color.b = SystemSaveMain.mySave.W_Color.B;
        W_Color.a = SystemSaveMain.mySave.W_Color.A;
        W_HSB.x = SystemSaveMain.mySave.W_HSB.R;
        W_HSB.y = SystemSaveMain.mySave.W_HSB.G;
        W_HSB.z = SystemSaveMain.mySave.W_HSB.B;
    }
    /// <summary> 保存颜色 </summary>
    public void SaveColor()
    {
        // Writes the current seat first, then the global sign and K/W colors, then mirrors colors,
        // HSB and DressID onto plane 0 (not ModleID or sign). It persists to storage only at the
        // end.
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_YES);
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.R = R_Color.r;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.G = R_Color.g;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.B = R_Color.b;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_Color.A = R_Color.a;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_HSB.R = R_HSB.x;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_HSB.G = R_HSB.y;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].R_HSB.B = R_HSB.z;

        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.R = G_Color.r;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.G = G_Color.g;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.B = G_Color.b;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_Color.A = G_Color.a;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_HSB.R = G_HSB.x;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_HSB.G = G_HSB.y;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].G_HSB.B = G_HSB.z;

        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.R = B_Color.r;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.G = B_Color.g;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.B = B_Color.b;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_Color.A = B_Color.a;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_HSB.R = B_HSB.x;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_HSB.G = B_HSB.y;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].B_HSB.B = B_HSB.z;

        // PlaneID is saved as the seat's model, so a model picked with IDSet becomes permanent on
        // save.
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].DressID = DressID;
        SystemSaveMain.mySave.myPlane[SystemSaveMain.mySave.UseSeatID].ModleID = PlaneID;
        SystemSaveMain.mySave.mySignID = SignID;


        SystemSaveMain.mySave.K_Color.R = K_Color.r;
        SystemSaveMain.mySave.K_Color.G = K_Color.g;
        SystemSaveMain.mySave.K_Color.B = K_Color.b;
        SystemSaveMain.mySave.K_Color.A = K_Color.a;
        SystemSaveMain.mySave.K_HSB.R = K_HSB.x;
        SystemSaveMain.mySave.K_HSB.G = K_HSB.y;
        SystemSaveMain.mySave.K_HSB.B = K_HSB.z;

        SystemSaveMain.mySave.W_Color.R = W_Color.r;
        SystemSaveMain.mySave.W_Color.G = W_Color.g;
        SystemSaveMain.mySave.W_Color.B = W_Color.b;
        SystemSaveMain.mySave.W_Color.A = W_Color.a;
        SystemSaveMain.mySave.W_HSB.R = W_HSB.x;
        SystemSaveMain.mySave.W_HSB.G = W_HSB.y;
        SystemSaveMain.mySave.W_HSB.B = W_HSB.z;

        // ================将样式同步到全部0战机上================
        {
            SystemSaveMain.mySave.myPlane[0].R_Color.R = R_Color.r;
            SystemSaveMain.mySave.myPlane[0].R_Color.G = R_Color.g;
            SystemSaveMain.mySave.myPlane[0].R_Color.B = R_Color.b;
            SystemSaveMain.mySave.myPlane[0].R_Color.A = R_Color.a;
            SystemSaveMain.mySave.myPlane[0].R_HSB.R = R_HSB.x;
            SystemSaveMain.mySave.myPlane[0].R_HSB.G = R_HSB.y;
            SystemSaveMain.mySave.myPlane[0].R_HSB.B = R_HSB.z;

            SystemSaveMain.mySave.myPlane[0].G_Color.R = G_Color.r;
            SystemSaveMain.mySave.myPlane[0].G_Color.G = G_Color.g;
            SystemSaveMain.mySave.myPlane[0].G_Color.B = G_Color.b;
            SystemSaveMain.mySave.myPlane[0].G_Color.A = G_Color.a;
            SystemSaveMain.mySave.myPlane[0].G_HSB.R = G_HSB.x;
            SystemSaveMain.mySave.myPlane[0].G_HSB.G = G_HSB.y;
            SystemSaveMain.mySave.myPlane[0].G_HSB.B = G_HSB.z;

            SystemSaveMain.mySave.myPlane[0].B_Color.R = B_Color.r;
            SystemSaveMain.mySave.myPlane[0].B_Color.G = B_Color.g;
            SystemSaveMain.mySave.myPlane[0].B_Color.B = B_Color.b;
            SystemSaveMain.mySave.myPlane[0].B_Color.A = B_Color.a;
            SystemSaveMain.mySave.myPlane[0].B_HSB.R = B_HSB.x;
            SystemSaveMain.mySave.myPlane[0].B_HSB.G = B_HSB.y;
            SystemSaveMain.mySave.myPlane[0].B_HSB.B = B_HSB.z;

            SystemSaveMain.mySave.myPlane[0].DressID = DressID;
        }
        // Only this call persists to storage; the assignments above change only the in-memory save
        // object.
        SystemSaveMain.SaveGameDate();
    }
    /// <summary>设置涂装文本</summary>
    void setDressText()
    {
        // Categories other than 0, 1 and 2 leave the text and sprite unchanged. Categories 1 and 2
        // append the index, for example "text12-15".
        switch (DressID_H)
        {
            case 0:
                Dress_txt.text = CyreVik_Tools.GetLanguageText(11);
                But_Dress.image.sprite = Dress_Img[0];
                break;
            case 1:
                Dress_txt.text = CyreVik_Tools.GetLanguageText(12) + "-" + DressID_L;
                But_Dress.image.sprite = Dress_Img[1];
                break;
            case 2:
                Dress_txt.text = CyreVik_Tools.GetLanguageText(13) + "-" + DressID_L;
                But_Dress.image.sprite = Dress_Img[2];
                break;
        }
    }
    /// <summary>设置涂装按键点击</summary>
    public void Click_ButSetDress()
    {
        But_Flag = -1;
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        Save_But.gameObject.SetActive(true); //刷新颜色，显示Save按钮
        // Cycles the category 0 → 1 → 2 → 0. For example, DressID_H 2 becomes 3 % 3 = 0.
        DressID_H = ++DressID_H % 3;
        if (DressID_H == 0)//涂装无色时不设置
        {
            // Category 0 rebuilds the model through CreatePlaneMode, which hides the color
            // controls and sets DressID to 0.
            CreatePlaneMode();
            setDressText();
        }
        else
        {
            // Rebuilds SignID from its parts as a positive number, so a sign that was switched off
            // is switched back on whenever a paint category is chosen.
            SignID = SignID_H * 1000 + SignID_L;
            DressID = DressID_H * 1000 + DressID_L;
            SetDress();
            SetPlaneAllColor();
            SetButtonColor();
            // But_Flag was just set to -1, so this selects R and shows its sliders without cycling
            // R's alpha.
            Click_ButRr();
            setDressText(); setSignText();
        }
        Dress_UD.SetActive(DressID_H != 0);
    }
    /// <summary>设置涂装上翻按键点击</summary>
    public void Click_ButSetDress_Up()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_Paper);
        // Steps the index down, wrapping from 0 to 999, and keeps stepping until a texture exists
        // at "Color_Dress/Dress{category*1000+index}". For example, from index 0 it tries 999, 998
        // and so on.
        do { --DressID_L; if (DressID_L < 0) DressID_L = 999; } while (Resources.Load("Color_Dress/Dress" + (DressID_H * 1000 + DressID_L)) == null);
        DressID = DressID_H * 1000 + DressID_L;
        SetDress();
    }
    /// <summary>设置涂装下翻按键点击</summary>
    public void Click_ButSetDress_Down()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_Paper);
        // The same search upward, wrapping from 999 to 0.
        do { ++DressID_L; if (DressID_L > 999) DressID_L = 0; } while (Resources.Load("Color_Dress/Dress" + (DressID_H * 1000 + DressID_L)) == null);
        DressID = DressID_H * 1000 + DressID_L;
        SetDress();
    }
    /// <summary>设置涂装</summary>
    void SetDress()
    {
        setDressText();
        // Showing the color controls here keeps them visible whenever a scheme is applied,
        // including right after CreatePlaneMode's no-scheme branch.
        RGB_Frame.SetActive(true);
        Button_R.gameObject.SetActive(true);
        Button_G.gameObject.SetActive(true);
        Button_B.gameObject.SetActive(true);
        Slider_H.gameObject.SetActive(true);
        Slider_S.gameObject.SetActive(true);
        Slider_B.gameObject.SetActive(true);
        Sign_But.SetActive(true);
        // Falls back when the requested texture is missing: the index counts down to 0, and at 0
        // the category drops by one with index 0. For example, a missing 2003 tries 2002, 2001,
        // 2000, then 1000, then 0. The text was set before this loop runs.
        while (Resources.Load("Color_Dress/Dress" + (DressID_H * 1000 + DressID_L)) == null)
        {
            if (DressID_L > 0) --DressID_L; else --DressID_H;
            DressID = DressID_H * 1000 + DressID_L;
        }
        // The scheme texture goes into the shader's "_RGBColorTex" slot; the sign uses "_MainTex"
        // in SetSign.
        Texture2D texture = (Texture2D)Resources.Load("Color_Dress/Dress" + DressID);
        foreach (Material MAT in OBJRender) {
            MAT.SetTexture("_RGBColorTex", texture);
        }
        SetPlaneAllColor();
        SetSign();
    }

    /// <summary>设置商标为设置按键点击</summary>
    public void Click_ButSetSign()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        Save_But.gameObject.SetActive(true); //刷新颜色，显示Save按钮
        // Cycles the sign: off or zero → category 1, category 1 → category 2, and category 2 → off
        // by negating. For example, 1005 → 2005 → -2005 → 1005, with the index kept throughout.
        if (SignID <= 0) { SignID_H = 1; SignID = SignID_H * 1000 + SignID_L; }
        else if (SignID_H == 1) { SignID_H = 2; SignID = SignID_H * 1000 + SignID_L; }
        else if (SignID_H == 2) { SignID = -SignID; }
        SetSign();
    }
    /// <summary>设置商标为上翻键点击</summary>
    public void Click_ButSetSign_Up()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_Paper);
        // Same wrap-and-search as the paint scheme, over "Color_Sign/Sign{category*1000+index}".
        // The result is always positive, so browsing also switches an off sign on.
        do { --SignID_L; if (SignID_L < 0) SignID_L = 999; } while (Resources.Load("Color_Sign/Sign" + (SignID_H * 1000 + SignID_L)) == null);
        SignID = SignID_H * 1000 + SignID_L;
        SetSign();
    }
    /// <summary>设置商标为下翻键点击</summary>
    public void Click_ButSetSign_Down()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_Paper);
        do { ++SignID_L; if (SignID_L > 999) SignID_L = 0; } while (Resources.Load("Color_Sign/Sign" + (SignID_H * 1000 + SignID_L)) == null);
        SignID = SignID_H * 1000 + SignID_L;
        SetSign();
    }
    /// <summary>设置商标文本</summary>
    void setSignText()
    {
        // Checked in order: any non-positive SignID shows the "off" entry (text 14, sprite 0)
        // before the category is looked at. Category 1 shows the bare index number, and category 2
        // shows text 41.
        if (SignID <= 0)
        {
            Sign_txt.text = CyreVik_Tools.GetLanguageText(14);
            But_Sign.image.sprite = Sign_Img[0];
        }
        else if (SignID_H == 1)
        {
            Sign_txt.text = SignID_L + string.Empty;
            But_Sign.image.sprite = Sign_Img[1];
        }
        else if (SignID_H == 2)
        {
            Sign_txt.text = CyreVik_Tools.GetLanguageText(41);
            But_Sign.image.sprite = Sign_Img[2];
        }
    }
    /// <summary>设置商标</summary>
    void SetSign()
    {
        // Same countdown fallback as SetDress, applied to the unsigned category and index. It runs
        // even while the sign is off, and it can rewrite a negative SignID as a positive one.
        while (Resources.Load("Color_Sign/Sign" + (SignID_H * 1000 + SignID_L)) == null)
        {
            if (SignID_L > 0) --SignID_L; else --SignID_H;
            SignID = SignID_H * 1000 + SignID_L;
        }
        // Sign0 is the texture used when the sign is off or below 1000. Only SignID ≥ 1000 loads
        // its own texture.
        Texture2D texture = (Texture2D)Resources.Load("Color_Sign/Sign0");
        if (SignID >= 1000) {
            texture = (Texture2D)Resources.Load("Color_Sign/Sign" + SignID);
            // IDs 1000–1999 (category 1) are recolored with the current K and W colors by
            // CyreVik_Tools.BlackWhitePicSetColor. Category 2 textures are used as loaded.
            if (SignID < 2000) {//判断是否为黑/白色组合式贴图
                texture = CyreVik_Tools.BlackWhitePicSetColor(texture, K_Color, W_Color);
                Debug.Log("设置新颜色");
            }
        }
        foreach (Material MAT in OBJRender)
        {
            MAT.SetTexture("_MainTex", texture);
        }
        // The browse arrows appear only for an active sign, while the K/W controls follow the
        // category alone.
        Sign_UD.gameObject.SetActive(SignID >= 1000);
        KW_Frame.gameObject.SetActive(SignID_H == 1);
        Button_K.gameObject.SetActive(SignID_H == 1);
        Button_W.gameObject.SetActive(SignID_H == 1);
        setSignText();
    }

    /// <summary> 设置机体 </summary>
    public void IDSet()
    {
        // The cast drops any fraction of the slider value. But_Flag is reset so the rebuilt
        // model's Click_ButRr selects R instead of cycling its alpha.
        PlaneID = (int)Slider_ID.value;
        But_Flag = -1;
        CreatePlaneMode();
    }

    /// <summary> 特效修改程序段 </summary>
    public void But_Back()
    {
        // Saves before leaving. The scene change is delayed one second via Invoke, which finds
        // Load_Index by its string name, so renaming that method breaks the call.
        SaveColor();
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_OUT);
        Invoke("Load_Index", 1.0f);
    }
    void Load_Index() { SceneManager.LoadScene("Index"); }
    /// <summary> 重置场景 </summary>
    public void But_ResetScene()
    {
        // Reloads the save data and then the active scene, so Start reads colors and IDs from the
        // reloaded data and unsaved edits are dropped.
        SystemSaveMain.LoadGameDate();
        Muise_Sound.FX_Sound.Play(SoundSource.CLICK_NO);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Plays the click sound and then runs the silent Click_ButRr, which CreatePlaneMode also calls
    /// to select R without a sound.
    /// </summary>
    public void Click_ButR()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        Click_ButRr();
    }
    /// <summary>
    /// The first call selects R. A repeat call while R is already selected cycles R's alpha 0 → 0.3
    /// → 1 → 0. An alpha matching none of those three exact values is left unchanged.
    /// </summary>
    public void Click_ButRr()
    {
        HSB_Key = false;
        if (But_Flag != 0)
        {
            But_Flag = 0;
        }
        else
        {
            if(R_Color.a==0) R_Color.a = 0.3f; else if (R_Color.a == 0.3f) R_Color.a = 1; else if (R_Color.a == 1) R_Color.a = 0; 
            SetButtonColor();
        }
        // HSB_Key is false here, so these slider moves cannot write R; the explicit Set_HSB below
        // then repaints R once from the restored positions.
        Slider_H.value = R_HSB.x;
        Slider_S.value = R_HSB.y;
        Slider_B.value = R_HSB.z;
        HSB_Key = true;
        Set_HSB();
        SetColorButText(1);
    }
    /// <summary>
    /// Same select-then-cycle behavior as Click_ButRr, for G with flag 1.
    /// </summary>
    public void Click_ButG()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        HSB_Key = false;
        if (But_Flag != 1)
        {
            But_Flag = 1;
        }
        else
        {
            if (G_Color.a == 0) G_Color.a = 0.3f; else if (G_Color.a == 0.3f) G_Color.a = 1; else if (G_Color.a == 1) G_Color.a = 0; 
            SetButtonColor();
        }
        Slider_H.value = G_HSB.x;
        Slider_S.value = G_HSB.y;
        Slider_B.value = G_HSB.z;
        HSB_Key = true;
        Set_HSB();
        SetColorButText(2); 
    }
    /// <summary>
    /// Same select-then-cycle behavior, for B with flag 2.
    /// </summary>
    public void Click_ButB() {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        HSB_Key = false;
        if (But_Flag != 2)
        {
            But_Flag = 2;
        }
        else
        {
            if (B_Color.a == 0) B_Color.a = 0.3f; else if (B_Color.a == 0.3f) B_Color.a = 1; else if (B_Color.a == 1) B_Color.a = 0; 
            SetButtonColor();
        }
        Slider_H.value = B_HSB.x;
        Slider_S.value = B_HSB.y;
        Slider_B.value = B_HSB.z;
        HSB_Key = true;
        Set_HSB();
        SetColorButText(3);
    }
    /// <summary>
    /// K and W have no alpha cycle: each click just selects the channel (flag 3 or 4) and restores
    /// its stored slider positions.
    /// </summary>
    public void Click_ButK()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        HSB_Key = false;
        But_Flag = 3;
        Slider_H.value = K_HSB.x;
        Slider_S.value = K_HSB.y;
        Slider_B.value = K_HSB.z;
        HSB_Key = true;
        Set_HSB();
    }
    public void Click_ButW()
    {
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        HSB_Key = false;
        But_Flag = 4;
        Slider_H.value = W_HSB.x;
        Slider_S.value = W_HSB.y;
        Slider_B.value = W_HSB.z;
        HSB_Key = true;
        Set_HSB();
    }
    //------------血量滑动条滑动事件------------
    public void Set_Damage()
    {
        // Returns until a channel-click method has set HSB_Key, so with no paint scheme this does
        // nothing until a color button is pressed. Otherwise it writes the slider value to
        // "_BloodID" on every material.
        if (!HSB_Key) { return; }
        foreach (Material MAT in OBJRender)
        {
            MAT.SetFloat("_BloodID", Slider_Blood.value);
        }
    }
    //------------HSB颜色控制条滑动事件------------
    public void Set_HSB()
    {
        // Runs before the HSB_Key check, so calls made while the sliders are being repositioned
        // also count toward OneLoad.
        if(OneLoad <= 3) { ++OneLoad; }
        else { Save_But.gameObject.SetActive(true); }
        if (!HSB_Key) { return; }
        Vector3 OutLine_HSB = new Vector3(Slider_H.value, Slider_S.value, Slider_B.value);
        // Maps hue through six equal sectors of a red → yellow → green → cyan → blue → magenta →
        // red ramp. For example, hue 0.25 falls in the second sector: R = 1 - (0.25 - 1/6) * 6 =
        // 0.5, giving (0.5, 1, 0). A hue above 1 matches no branch and keeps the previous
        // OutH_Color.
        if (OutLine_HSB.x <= 1.0f / 6f){ OutH_Color = new Vector3(1, OutLine_HSB.x*6f, 0); }
        else if (OutLine_HSB.x <= 2.0f / 6f){OutH_Color = new Vector3(1 - (OutLine_HSB.x-(1.0f / 6f)) * 6f, 1, 0);}
        else if (OutLine_HSB.x <= 3.0f / 6f){OutH_Color = new Vector3(0, 1, (OutLine_HSB.x-(2.0f / 6f)) * 6f);}
        else if (OutLine_HSB.x <= 4.0f / 6f){OutH_Color = new Vector3(0, 1-(OutLine_HSB.x-(3.0f / 6f)) * 6f, 1);}
        else if (OutLine_HSB.x <= 5.0f / 6f){OutH_Color = new Vector3((OutLine_HSB.x-(4.0f / 6f)) * 6f, 0, 1);}
        else if (OutLine_HSB.x <= 6.0f / 6f){ OutH_Color = new Vector3(1, 0, 1- (OutLine_HSB.x-(5.0f / 6f)) * 6f); }
        Line_S.color = new Color(OutH_Color.x, OutH_Color.y, OutH_Color.z, 1);

        // Saturation blends from a gray equal to the hue color's channel average toward the hue.
        // For (0.5, 1, 0) the gray is 0.5, so saturation 0 gives (0.5, 0.5, 0.5) and saturation 1
        // keeps the hue.
        float S = (OutH_Color.x + OutH_Color.y + OutH_Color.z) / 3f;
        OutS_Color = Vector3.Lerp(new Vector3(S,S,S),OutH_Color, OutLine_HSB.y);

        Line_B.color = new Color(OutS_Color.x, OutS_Color.y, OutS_Color.z, 1);
        //B越大亮度越高 在明度下 B越大颜色越偏向1 越小偏向0 在明度上 B越大偏向1 越大越偏向1(白)而不是0(黑)
        if (OutLine_HSB.z < 0.5f) { OutB_Color = Vector3.Lerp(new Vector3(0, 0, 0), OutS_Color, OutLine_HSB.z*2); }//B亮度饱和降低
        else if (OutLine_HSB.z == 0.5f) { OutB_Color = OutS_Color; }
        else { OutB_Color = Vector3.Lerp(OutS_Color, new Vector3(1, 1, 1), (OutLine_HSB.z-0.5f) * 2); }

        //设定颜色
        switch (But_Flag)
        {
            case 0:
                // Keeps the channel's existing alpha state. Only RGB comes from the sliders, and
                // the current slider positions are stored so the channel reopens at the same
                // place.
                R_Color = new Color(OutB_Color.x, OutB_Color.y, OutB_Color.z, R_Color.a);
                Button_R.image.color = new Color(R_Color.r, R_Color.g, R_Color.b, 1);
                R_HSB = new Vector3(Slider_H.value, Slider_S.value, Slider_B.value);
                foreach (Material MAT in OBJRender) { MAT.SetColor("_RColor", R_Color); }
                break;
            case 1:
                G_Color = new Color(OutB_Color.x, OutB_Color.y, OutB_Color.z, G_Color.a);
                Button_G.image.color = new Color(G_Color.r, G_Color.g, G_Color.b, 1);
                G_HSB = new Vector3(Slider_H.value, Slider_S.value, Slider_B.value);
                foreach (Material MAT in OBJRender) { MAT.SetColor("_GColor", G_Color); }
                break;
            case 2:
                B_Color = new Color(OutB_Color.x, OutB_Color.y, OutB_Color.z, B_Color.a);
                Button_B.image.color = new Color(B_Color.r, B_Color.g, B_Color.b, 1);
                B_HSB = new Vector3(Slider_H.value, Slider_S.value, Slider_B.value);
                foreach (Material MAT in OBJRender) { MAT.SetColor("_BColor", B_Color); }
                break;
            case 3:
                K_Color = new Color(OutB_Color.x, OutB_Color.y, OutB_Color.z, K_Color.a);
                Button_K.image.color = new Color(K_Color.r, K_Color.g, K_Color.b, 1);
                K_HSB = new Vector3(Slider_H.value, Slider_S.value, Slider_B.value);
                // K and W are not shader colors. Every change reloads the texture for the current
                // SignID and recolors it with both K and W, then replaces "_MainTex" on all
                // materials.
                Texture2D textureK = (Texture2D)Resources.Load("Color_Sign/Sign" + SignID);
                Texture2D newtextureK = CyreVik_Tools.BlackWhitePicSetColor(textureK, K_Color, W_Color);
                foreach (Material MAT in OBJRender) {
                    MAT.SetTexture("_MainTex", newtextureK);
                }
                break;
            case 4:
                W_Color = new Color(OutB_Color.x, OutB_Color.y, OutB_Color.z, W_Color.a);
                Button_W.image.color = new Color(W_Color.r, W_Color.g, W_Color.b, 1);
                W_HSB = new Vector3(Slider_H.value, Slider_S.value, Slider_B.value);
                Texture2D textureW = (Texture2D)Resources.Load("Color_Sign/Sign" + SignID);
                Texture2D newtextureW = CyreVik_Tools.BlackWhitePicSetColor(textureW, K_Color,W_Color);
                foreach (Material MAT in OBJRender) {
                    MAT.SetTexture("_MainTex", newtextureW);
                }
                break;
        }
    }

    /// <summary>
    /// Pushes all three colors, including their alpha states, to every collected material. It is
    /// used after a scheme or model change, when no single channel is being edited.
    /// </summary>
    void SetPlaneAllColor()
    {
        foreach (Material MAT in OBJRender)
        {
            MAT.SetColor("_RColor", R_Color);
            MAT.SetColor("_GColor", G_Color);
            MAT.SetColor("_BColor", B_Color);
        }
    }
    /// <summary> 同步颜色到全机 </summary>
    public void SetAllProject()
    {
        // Saves first (current seat, plane 0 and storage), then copies DressID, colors and HSB
        // positions to each plane whose Use_Key is set. The model ID and sign are not copied.
        SaveColor();
        Muise_Sound.FX_Sound.Play(SoundSource.Click);
        for (int C=0; C< SystemSaveMain.mySave.myPlane.LongLength; C++) {
            if (SystemSaveMain.mySave.myPlane[C].Use_Key == false) { continue; }
            SystemSaveMain.mySave.myPlane[C].DressID = DressID;
            SystemSaveMain.mySave.myPlane[C].R_Color.R = R_Color.r;
            SystemSaveMain.mySave.myPlane[C].R_Color.G = R_Color.g;
            SystemSaveMain.mySave.myPlane[C].R_Color.B = R_Color.b;
            SystemSaveMain.mySave.myPlane[C].R_Color.A = R_Color.a;
            SystemSaveMain.mySave.myPlane[C].G_Color.R = G_Color.r;
            SystemSaveMain.mySave.myPlane[C].G_Color.G = G_Color.g;
            SystemSaveMain.mySave.myPlane[C].G_Color.B = G_Color.b;
            SystemSaveMain.mySave.myPlane[C].G_Color.A = G_Color.a;
            SystemSaveMain.mySave.myPlane[C].B_Color.R = B_Color.r;
            SystemSaveMain.mySave.myPlane[C].B_Color.G = B_Color.g;
            SystemSaveMain.mySave.myPlane[C].B_Color.B = B_Color.b;
            SystemSaveMain.mySave.myPlane[C].B_Color.A = B_Color.a;

            SystemSaveMain.mySave.myPlane[C].R_HSB.R = R_HSB.x;
            SystemSaveMain.mySave.myPlane[C].R_HSB.G = R_HSB.y;
            SystemSaveMain.mySave.myPlane[C].R_HSB.B = R_HSB.z;
            SystemSaveMain.mySave.myPlane[C].G_HSB.R = G_HSB.x;
            SystemSaveMain.mySave.myPlane[C].G_HSB.G = G_HSB.y;
            SystemSaveMain.mySave.myPlane[C].G_HSB.B = G_HSB.z;
            SystemSaveMain.mySave.myPlane[C].B_HSB.R = B_HSB.x;
            SystemSaveMain.mySave.myPlane[C].B_HSB.G = B_HSB.y;
            SystemSaveMain.mySave.myPlane[C].B_HSB.B = B_HSB.z;
        }
        // Persists the copies a second time, then hides Save.
        SystemSaveMain.SaveGameDate();
        Save_But.gameObject.SetActive(false); //隐藏Save按钮
    }
}
