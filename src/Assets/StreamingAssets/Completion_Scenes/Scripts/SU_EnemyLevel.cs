/*
 * Loads a wave table from a JSON text file and spawns one random enemy prefab for each wave once
 * that wave's delay has passed. LevelSeting mirrors the file's layout, with checkpoints that hold
 * groups, and LevelRead deserializes it. SU_EnemyLevel stores the result in the static NowLevel on
 * Start, then each frame compares the elapsed time with the current group's time before moving its
 * private Group counter on. Only the first checkpoint is ever read, and NowGroup exposes the index
 * of the group spawned last.
 */
using UnityEngine;
using System.IO;
using JsonFx.Json;

public class LevelSeting
{
    public class _Group
    {
        public float time { get; set; }             //下一波敌机生出的间隔
        public float StayTime { get; set; }         //一波敌机的间隔
        public float Blood { get; set; }            //敌机血量
        public int EnemyNum { get; set; }           //敌机数量
        public int HardLevel { get; set; }          //困难程度
    }

    public class _Checkpoint
    {
        public int GroupNum { get; set; }           //波数
        public _Group[] Group { get; set; }         
    }
    public _Checkpoint[] Checkpoint { get; set; }
    /// <summary>
    /// Returns null when the file is missing; otherwise returns whatever the deserializer builds
    /// from the whole file text.
    /// </summary>
    public LevelSeting LevelRead()
    {
        string orderContent = string.Empty;

        if (File.Exists(@"Assets/Text/Enemy.txt"))
        {
            using (StreamReader myfile = new StreamReader(File.Open(@"Assets/Text/Enemy.txt", FileMode.Open)))
            {
                orderContent = myfile.ReadToEnd();
                LevelSeting _Json = JsonReader.Deserialize<LevelSeting>(orderContent);
                myfile.Close();
                return _Json;
            }
        }
        return null;
    }
}

public class SU_EnemyLevel : MonoBehaviour
{
    public static LevelSeting NowLevel = new LevelSeting();
    private float StartTime;
    private int Group;
    public static int NowGroup;

	// Use this for initialization
	void Start () 
    {
        Group = NowGroup = 0;
        NowLevel = new LevelSeting().LevelRead();
        Debug.Log("Readed :" + JsonWriter.Serialize(NowLevel));
        StartTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Each group's time counts from Start, not from the previous wave: with times 2 and 5,
        // group 0 spawns 2 s after start and group 1 at 5 s. GroupNum must not exceed the length
        // of Group, or the index runs past the array.
        if(NowLevel != null && Group < NowLevel.Checkpoint[0].GroupNum && Time.time > (StartTime + NowLevel.Checkpoint[0].Group[Group].time))
        {
            NowGroup = Group;
            // The integer overload excludes the maximum, so num is 1 through 11.
            int num = Random.Range(1, 12);
            Object myOBJ = Resources.Load("Enemy/Enemy" + num + "Shell");
            if (myOBJ != null)
            {
                Instantiate(myOBJ, new Vector3(0, 0, 0), Quaternion.identity);
            }
            Group ++;
        }
	}

}
