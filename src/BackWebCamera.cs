/*
 * Plays the default webcam on this object's renderer material from Awake, and stops it when
 * destroyed.
 */
using UnityEngine;

public class BackWebCamera : MonoBehaviour {

    private WebCamTexture _back;

    private void Awake() {
        _back = new WebCamTexture();
        GetComponent<Renderer>().material.mainTexture = _back;
        _back.Play();
    }

    private void OnDestroy() {
        _back.Stop();
    }
}
