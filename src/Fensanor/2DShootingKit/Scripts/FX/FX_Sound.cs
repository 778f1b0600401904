/*
 * Plays one clip from SoundFX if the saved Sound_Key is on, either after a random delay on
 * creation or when destroyed. It uses index 0 unless Rand_Key draws a random one. Playback goes
 * through a new AudioSource on this object, or through the shared Muise_Sound player with the
 * Alone_Key and Loop_Key flags.
 */
using UnityEngine;

public class FX_Sound : MonoBehaviour {

    [Tooltip("随机播放开关,否则播放组中第一条声音")]
    public bool Rand_Key = false;
    [Tooltip("音效组")]
    public AudioClip[] SoundFX;
    [Tooltip("独占时段播放")]
    public bool Alone_Key = false;
    [Tooltip("创建立刻播放")]
    public bool StartPlay_Key = false;
    public float StartPlayTime = 0;
    [Tooltip("创建播放延迟时间随机偏移")]
    public float StartPlayTimeOffse = 0;
    [Tooltip("删除时进行播放")]
    public bool DeletePlay_Key = false;
    [Tooltip("循环播放开关")]
    public bool Loop_Key = false;
    [Tooltip("在自身位置播放，实现立体音效")]
    public bool SelfPosSound = false;







	// Use this for initialization
	void Start () {

        if (StartPlay_Key) {
            // The delay is drawn between StartPlayTime and StartPlayTime + StartPlayTimeOffse;
            // values 1 and 0.5 give 1 to 1.5 s.
            Invoke("Play", Random.Range(StartPlayTime , StartPlayTime + StartPlayTimeOffse )); 
                
            }
		
	}

    void OnDestroy() {

        if (DeletePlay_Key) { Play(); }
    
    }

    void Play() {

        if (SystemSaveMain.mySave.Sound_Key)
        {
            int T_AudioID = 0;
            // The int Range excludes the upper bound, so any index from 0 to Length - 1 can be
            // drawn.
            if (Rand_Key) { T_AudioID = Random.Range(0, SoundFX.Length); } //随机因素播放
            if (SoundFX[T_AudioID] != null) //声音列表声音有内容的状态下播放

            {
                // A local source ties the sound to this object's position, for stereo placement.
                if (SelfPosSound)
                {
                    AudioSource Me_AS = gameObject.AddComponent<AudioSource>();
                    Me_AS.clip = SoundFX[T_AudioID];
                    Me_AS.loop = Loop_Key;
                    Me_AS.Play();
                }
                else
                {
                    Muise_Sound.FX_Sound.PlayFX(SoundFX[T_AudioID], Alone_Key, Loop_Key);//播放声音
                }
            }

        }
    }




}
