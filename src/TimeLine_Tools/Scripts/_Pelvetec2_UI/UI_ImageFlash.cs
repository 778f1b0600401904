/*
 * Makes the attached Image pulse by stepping its alpha between 0 and 1 and reversing direction at
 * each bound, starting from the image's own alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_ImageFlash : MonoBehaviour
{
    Image myImage;
    float NowAlpha = 0.0f;
    float AddSpeedAlpha = 0.06f;
    float aMax = 1.0f;
    float aMin = 0.0f;

    // Use this for initialization
    void Start()
    {
        myImage = this.gameObject.GetComponent<Image>();
        NowAlpha = myImage.color.a;
    }

    // Update is called once per frame
    void Update()
    {
        // The step is per frame, not per second, so a full 0→1 fade takes about 17 frames (1 /
        // 0.06) and the pulse speed depends on frame rate.
        NowAlpha += AddSpeedAlpha;

        if (NowAlpha <= aMin)
        {
            NowAlpha = aMin;
            AddSpeedAlpha = Mathf.Abs(AddSpeedAlpha);
        }
        else if (NowAlpha >= aMax)
        {
            NowAlpha = aMax;
            AddSpeedAlpha = -Mathf.Abs(AddSpeedAlpha);
        }

        myImage.color = new Color(myImage.color.r, myImage.color.g, myImage.color.b, NowAlpha);
    }
}
