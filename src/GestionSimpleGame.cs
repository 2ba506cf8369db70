/*
 * Escape quits the application. retry reloads SimpleRTS at once, and playSoundThenLoad reloads it
 * after the audio clip.
 */
using UnityEngine;
using System.Collections;

public class GestionSimpleGame : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
	}

    void retry() {
        Application.LoadLevel("SimpleRTS");
    }
    IEnumerator playSoundThenLoad() {
        if (StoredData.sound == 1) {
            audio.Play();
        }
        // This waits for the clip's full length even when sound is off, so the load is delayed
        // either way.
        yield return new WaitForSeconds(audio.clip.length);
        Application.LoadLevel("SimpleRTS");
    }
}
