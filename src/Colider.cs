/*
 * Destroys any object whose collider enters this object's trigger collider.
 */
using UnityEngine;

public class GroundColler : MonoBehaviour {
    void OnTriggerEnter(Collider Tag) {
        Destroy(Tag.gameObject);
    }
}
