/*
 * Plays background music from the object's AudioSource and plays each sound effect on a fresh
 * AudioSource added to the same object. Update fades the music in or out following
 * GameMainData.Instance.Touch_Key, or in when there is no instance. It also destroys effect
 * sources that have stopped. The Play methods differ in whether they cap effects at 20 and whether
 * they skip a clip that is already listed. Every Play method first checks
 * SystemSaveMain.mySave.Sound_Key.
 */
using UnityEngine;
using System.Collections.Generic;

public class Muise_Sound : MonoBehaviour
{
    //INSTANCE OF SINGLETON CLASS

    public static Muise_Sound FX_Sound = null;
    public AudioSource MuiseFile;

    //背景音量.
    public float BG_VolumeMax = 1;
    public string _ = "声音主程序";

    public List<AudioSource> list_Sound = new List<AudioSource>();

    /// <summary>
    /// The static FX_Sound points to the instance whose Awake ran last. Music volume starts at 0 so
    /// Update fades it in.
    /// </summary>
    void Awake()
    {
        FX_Sound = this;
        MuiseFile = gameObject.GetComponent<AudioSource>();
        MuiseFile.volume = 0;
    }

    // Use this for initialization
    void Start()
    {
        // Reads SystemSaveMain.mySave, so that save must exist before this Start runs.
        if (SystemSaveMain.mySave.Music_Key)
        {
            MuiseFile.Play();
        }
        else
        {
            MuiseFile.Stop();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GameMainData.Instance != null)
        {
            if (GameMainData.Instance.Touch_Key)
            {
                if (MuiseFile.volume < BG_VolumeMax)
                {
                    // Each frame moves 1% of the remaining gap, for example 0 to 0.01 to 0.0199
                    // with a max of 1. Frame rate sets the fade speed.
                    MuiseFile.volume = Mathf.Lerp(MuiseFile.volume, BG_VolumeMax, 0.01f);
                }
            }
            else
            {
                if (MuiseFile.volume > 0)
                {
                    // Keeps 90% per frame, for example 1 to 0.9 to 0.81. The volume approaches 0
                    // without reaching it exactly.
                    MuiseFile.volume = Mathf.Lerp(0, MuiseFile.volume, 0.9f);
                }
            }
        }
        else
        {
            MuiseFile.volume = Mathf.Lerp(MuiseFile.volume, BG_VolumeMax, 0.01f);
        }

        if (list_Sound.Count > 0)
        {
            // Walks backwards so removing an entry does not skip the one after it.
            for (int i = list_Sound.Count - 1; i >= 0; i--)
            {
                AudioSource oneSound = list_Sound[i];
                if (!oneSound.isPlaying)
                {
                    list_Sound.Remove(oneSound);
                    Destroy(oneSound);
                }
            }
        }
    }

    //播放音效 
    public void Play(string S_Name)
    {
        if (SystemSaveMain.mySave.Sound_Key)
        {
            AudioClip SoundFile = (AudioClip)Resources.Load("Sound/" + S_Name, typeof(AudioClip));
            if (SoundFile != null)
            {
                // Caps live effect sources at 20. Extra requests are dropped silently.
                if (list_Sound.Count < 20)
                {
                    Sound_GO(SoundFile);
                }
            }
            else
            {
                Debug.Log("无法载入－－－－声音:" + S_Name);
            }
        }
    }
    //播放音效 
    public void Play_Must(string S_Name)
    {
        if (SystemSaveMain.mySave.Sound_Key)
        {
            AudioClip SoundFile = (AudioClip)Resources.Load("Sound/" + S_Name, typeof(AudioClip));
            if (SoundFile != null)
            {
                Sound_GO(SoundFile);
            }
            else
            {
                Debug.Log("无法载入－－－－声音:" + S_Name);
            }
        }
    }
    //播放音效 
    public void PlayFX(AudioClip SoundFile, bool Alone, bool Loop)
    {
        if (SystemSaveMain.mySave.Sound_Key)
        {
            if (Alone)
            {
                bool Playing_Key = false;
                // Treats a clip as already playing if any listed source holds it. A listed source
                // can be one that has stopped but Update has not cleared yet.
                for (int i = 0; i < list_Sound.Count; i++)
                {
                    if (list_Sound[i].clip == SoundFile)
                    {
                        Playing_Key = true;
                    }
                }
                if (SoundFile != null && Playing_Key==false)
                {
                    Sound_GO(SoundFile);
                }
            }
            else
            {
                if (SoundFile != null)
                {
                    Sound_GO(SoundFile);
                }
            }
        }
    }
    //播放音效 
    public void Play_Alone(string S_Name)
    {
        if (SystemSaveMain.mySave.Sound_Key)
        {
            if (SystemSaveMain.mySave.Sound_Key)
            {
                AudioClip SoundFile = (AudioClip)Resources.Load("Sound/" + S_Name, typeof(AudioClip));
                if (SoundFile != null)
                {
                    if (list_Sound.Count < 20)
                    {
                        bool Playing_Key = false;
                        for (int i = 0; i < list_Sound.Count; i++)
                        {
                            if (list_Sound[i].clip == SoundFile)
                            {
                                Playing_Key = true;
                            }
                        }
                        if (Playing_Key == false)
                        {
                            Sound_GO(SoundFile);
                        }
                    }
                }
                else
                {
                    Debug.Log("无法载入－－－－声音:" + S_Name);
                }
            }
        }

    }
    /// <summary>
    /// Each effect gets its own AudioSource component. The list then holds exactly the effect
    /// sources that Update has not yet destroyed.
    /// </summary>
    private void Sound_GO(AudioClip SoundFile)
    {
        AudioSource SoundGO = gameObject.AddComponent<AudioSource>();
        SoundGO.clip = SoundFile;
        SoundGO.Play();
        list_Sound.Add(SoundGO);
    }

}
