/*
 * Fades the attached Text out by moving alpha 8% of the way to zero each frame, then destroys the
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_AddMoeneyShow : MonoBehaviour {
		private Text myText ;
		private Color myColor ;
		float MoveSpeed = 30 ;
		void Start () 
		{
				myText = this.gameObject.GetComponent<Text>();
				myColor = myText.color ;
				// Starting from alpha 5, alpha drops below 0.001 and the object is destroyed after
				// about 102 frames.
				myColor.a = 5;
		}

		void Update () 
		{
				myColor = Color.Lerp(myColor,new Color(myColor.r,myColor.g,myColor.b,0),0.08f);

				myText.color = myColor ;
				if(myColor.a < 0.001f)
				{
						Destroy(this.gameObject) ;
				}
		}
}
