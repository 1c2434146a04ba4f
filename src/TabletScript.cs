/*
 * Shows or hides the object it sits on, through two public calls.
 */
using UnityEngine;

public class TabletScript : MonoBehaviour {

    public void API_Open() {
        gameObject.SetActive(true);
    }

    public void API_Close() {
        gameObject.SetActive(false);
    }
}
