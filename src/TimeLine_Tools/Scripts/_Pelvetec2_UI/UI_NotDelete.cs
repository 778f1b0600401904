using UnityEngine;
using UnityEngine.SceneManagement;

public class UI_NotDelete : MonoBehaviour
{
    public GameObject DelFOBJ;
    // Use this for initialization
    void Start()
    {
        // Survives the next scene load but is destroyed after 3 s; until then, it destroys DelFOBJ
        // as soon as MenuMain is the active scene.
        DontDestroyOnLoad(this.gameObject);
        Destroy(this.gameObject, 3);
    }

    // Update is called once per frame
    void Update()
    {
        if (DelFOBJ!=null)
        {
            if (SceneManager.GetActiveScene().name == "MenuMain")
            {
                UnityEngine.Object.Destroy(DelFOBJ);
            }
        }
    }
}
