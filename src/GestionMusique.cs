/*
 * Keeps a single music player alive across scene loads and plays the track requested through the
 * static askMusique code. Update reads the code each frame and replaces it with a sentinel, so
 * each clip starts once.
 */
using UnityEngine;

// Lance la musique du jeu. Singleton pour s’assurer qu’il n’y a qu’une instance.

public class GestionMusique : MonoBehaviour {
    public AudioClip musique1;
    public AudioClip musique2;
    public AudioClip musique3;
    public AudioClip musique4;
    /// <summary>
    /// Request code: 0 destroys the player, 1 to 4 pick a clip, and other values such as 98, 99 or
    /// -1 leave playback alone.
    /// </summary>
    public static int askMusique;


    private static GestionMusique instance = null;
    public static GestionMusique Instance {
        get { return instance; }
    }

    void Awake() {
        // A duplicate from a reloaded scene destroys itself and returns before resetting
        // askMusique.
        if (instance != null && instance != this) {
            Destroy(this.gameObject);
            return;
        } else {
            instance = this;
        }

        askMusique = 1;

        DontDestroyOnLoad(this.gameObject);
    }

    public void Update() {
        if (StoredData.music == 0) {
            audio.volume = 0f;
        } else {
            audio.volume = 1f;
        }

        // For example, askMusique = 2 plays musique2 and becomes 99.
        switch (askMusique) {
            case 0: Destroy(gameObject); askMusique = -1; break;
            case 1: audio.clip = musique1; audio.Play(); askMusique = 98; break;
            case 2: audio.clip = musique2; audio.Play(); askMusique = 99; break;
            case 3: audio.clip = musique3; audio.Play(); askMusique = 99; break;
            case 4: audio.clip = musique4; audio.Play(); askMusique = 99; break;
        }
    }
}
