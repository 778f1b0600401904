/*
 * Pulses the button image's alpha between 0 and 1, adding AddSpeedAlpha each frame and reversing
 * direction at each bound.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_ButtonFlash_E : MonoBehaviour {
	private Button myButton ;
	private float NowAlpha ;
	private float aMax = 1 ;
	private float aMin = 0 ;
	public float AddSpeedAlpha = 0.02f ;
	void Start () 
	{
		myButton = this.gameObject.GetComponent<Button>() ;
		NowAlpha = myButton.image.color.a ;
	}
	
	// Update is called once per frame
	void Update () 
	{
				NowAlpha = NowAlpha + AddSpeedAlpha ;
				if(NowAlpha <= aMin)
				{
						NowAlpha = aMin ;
						// Abs sets the direction whatever sign the inspector value has; at 0.02
						// one sweep from 1 to 0 takes 50 frames, so the pulse speed follows the
						// frame rate.
						AddSpeedAlpha = Mathf.Abs(AddSpeedAlpha) ;
				}
				else if(NowAlpha >= aMax)
				{
						NowAlpha = aMax ;
						AddSpeedAlpha = -Mathf.Abs(AddSpeedAlpha) ;					
				}
				myButton.image.color = new Color(myButton.image.color.r,myButton.image.color.g,myButton.image.color.b,NowAlpha);
	}
}
