/*
 * Highlights the button whose ShowID equals the saved StartFlage by swapping its sprite and adding
 * UI_ButtonFlash_E to pulse its alpha. GoNext advances StartFlage and saves only when called on
 * the matching button, so the button with the next ShowID is highlighted the next time its Start
 * runs. GoOld restores the sprite, removes the pulser and sets alpha back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_ButtonFlash : MonoBehaviour {
	public Sprite ICOHighlight ;
	public int ShowID ;
	private Button myButton ;
	private Sprite ICO_Old ;
	private UI_ButtonFlash_E ButFlash ;
	void Start () 
	{
				myButton = this.gameObject.GetComponent<Button>() ;
				ICO_Old = this.myButton.image.sprite ;
				if(SystemSaveMain.mySave.StartFlage == ShowID)
				{
						myButton.image.sprite = this.ICOHighlight ;
						ButFlash = this.gameObject.AddComponent<UI_ButtonFlash_E>() ;
				}
	}
	public void GoNext()
	{
				if(SystemSaveMain.mySave.StartFlage == ShowID)
				{
						SystemSaveMain.mySave.StartFlage ++ ;
						SystemSaveMain.SaveGameDate() ;
				}
	}
	public void GoOld()
	{
				myButton.image.sprite = ICO_Old ;
				Destroy(ButFlash) ;
				myButton.image.color = new Color(myButton.image.color.r,myButton.image.color.g,myButton.image.color.b,1);
	}
}
