using UnityEngine;

public class ShowPlanePosToCamera : MonoBehaviour
{
    public Transform Rot_Y;
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // Copies world rotation every frame and leaves position unchanged.
        gameObject.transform.rotation = Rot_Y.rotation;
    }
}
