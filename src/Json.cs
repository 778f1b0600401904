/*
 * Builds two sample entries in memory, each with an ID, a name and an RGB colour, and serializes
 * them to JSON with JsonFx. It writes the text to a file under Assets, reads the file back,
 * deserializes it into the same types and logs the result. All of this runs once, in Start.
 */
using JsonFx.Json;
using System.IO;
using UnityEngine;

public class Data_Dir
{
    public PicGroupName[] myDir { get; set; }
}
public class PicGroupName
{
    public int Dir_ID { get; set; }
    public string Dir_Name { get; set; }
    public PicColor myColor { get; set; }
}
public class PicColor
{
    /// <summary>
    /// The sample entries use 0 and 255, so nothing here limits the channels to Unity's 0 to 1
    /// colour range.
    /// </summary>
    public float Color_R { get; set; }
    public float Color_G { get; set; }
    public float Color_B { get; set; }
}
public class Json_ReadTXT_Test : MonoBehaviour
{
    private void Start()
    {
        Data_Dir writeDir = new Data_Dir()
        {
            myDir = new PicGroupName[]
            {
                new PicGroupName()
                {
                    Dir_ID=0,
                    Dir_Name="SU_0",
                    myColor=new PicColor()
                    {
                        Color_R=255,
                        Color_G=255,
                        Color_B=255
                    }
                },
                new PicGroupName()
                {
                    Dir_ID=1,
                    Dir_Name="SU_1",
                    myColor=new PicColor()
                    {
                        Color_R=0,
                        Color_G=0,
                        Color_B=0
                    }
                }
            }
        };
        string outPutString = JsonWriter.Serialize(writeDir);
        using (StreamWriter outputFile = new StreamWriter(File.Open("Assets/Text/1.txt", FileMode.OpenOrCreate)))
        {
            outputFile.Write(outPutString);
        }
        string str = string.Empty;
        // The writer's using block has already closed it, which flushes the buffered text to disk
        // before the file is reopened for reading.
        using (StreamReader inputFile = new StreamReader(File.Open("Assets/Text/1.txt", FileMode.Open)))
        {
            str = inputFile.ReadToEnd();
            Data_Dir d = JsonReader.Deserialize<Data_Dir>(str);
            // The rebuilt object is serialized again because logging the object itself would only
            // show its type name.
            Debug.Log("Readed :" + JsonWriter.Serialize(d));

        }
    }
}
