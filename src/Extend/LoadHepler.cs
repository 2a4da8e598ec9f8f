/*
 * Hides its own game object as soon as it starts.
 */
using UnityEngine;

public class LoadHepler : MonoBehaviour {
    void Start() {
        gameObject.SetActive(false);
    }
}
