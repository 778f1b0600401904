/*
 * Tints an Image with the saved K_Color at full opacity, and adds grey when the red, green and
 * blue channels sum to less than 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetBloodColor : MonoBehaviour {

    public Image myImage;

	// Use this for initialization
	void Start () {
        myImage.color = new Color(SystemSaveMain.mySave.K_Color.R, SystemSaveMain.mySave.K_Color.G, SystemSaveMain.mySave.K_Color.B, 1.0f);
        if (myImage.color.r + myImage.color.g + myImage.color.b < 0.5f)
        {
            myImage.color += Color.grey;
        }
	}
}
