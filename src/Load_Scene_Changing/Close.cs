/*
 * Hides its game object setTime seconds after Start, then destroys only this component.
 */
using UnityEngine;

public class Load_Close : MonoBehaviour
{
    private float setTime = 1.5f;

    void Start()
    {
        Invoke("Go", setTime);
    }

    void Go()
    {
        gameObject.SetActive(false);
        GameObject.Destroy(this);
    }
}
