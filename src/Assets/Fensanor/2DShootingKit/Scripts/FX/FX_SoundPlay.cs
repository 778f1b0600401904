/*
 * Plays SoundFX as a looping AudioSource created in Start, and replays or stops it when a watched
 * flag changes. In a play scene it watches GameMainData.Touch_Key, and elsewhere the saved
 * Sound_Key. Set plays only while both the saved Sound_Key and Play_Key are true.
 */
using UnityEngine;

public class FX_SoundPlay : MonoBehaviour {

	public AudioClip  SoundFX;
    private AudioSource my_AS;
    private bool Now_Key;  //播放状态控制开关
    public bool Play_Key = false;
	// Use this for initialization
	void Start () {

        if(GameMainData.Instance!= null){

            Now_Key = GameMainData.Instance.Touch_Key;
            Play();
            Set();
            // Play_Key copies the touch state only at start.
            Play_Key = Now_Key;
        }
        else{

            Now_Key = SystemSaveMain.mySave.Sound_Key;
            Play();
            Set();



        }
	}
	
	// Update is called once per frame
	void Update () {

        if (GameMainData.Instance != null)
        {

            if (GameMainData.Instance.Touch_Key != Now_Key)
            {
                Now_Key = GameMainData.Instance.Touch_Key;
                // Any later change of Touch_Key clears Play_Key, so the Set call below stops the
                // loop.
                Play_Key = false;
                Set();



            }
        }
        else {
            if (Now_Key != SystemSaveMain.mySave.Sound_Key) {
                Now_Key = SystemSaveMain.mySave.Sound_Key;
                Set();
            
            }
        
        }



    }
    public void Set()
    {
        if (SystemSaveMain.mySave.Sound_Key && Play_Key){ my_AS.Play(); }
        else
        {
            my_AS.Stop();
        }
    }
    /// <summary>
    /// Creates the source that Set uses, so it must run before the first Set.
    /// </summary>
    void Play() {
        if (SoundFX != null) {
            my_AS = gameObject.AddComponent<AudioSource>();
            my_AS.clip = SoundFX;
            my_AS.loop = true;

        }
  

    }

}
