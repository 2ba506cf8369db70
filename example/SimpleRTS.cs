// Plays the Unity player's part: builds the SimpleRTS scene and runs a frame for each line read.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class SimpleRTS {
    /// <summary>
    /// Clip names are separated by single spaces, as Acteur splits them; the tests compare printed
    /// animation names against these strings.
    /// </summary>
    public const string clipsGhost = "ghost_idle_hover ghost_hit_front ghost_hit_right ghost_loop_da_loop ghost_attack_repeatedly ghost_spin_attack ghost_talk ghost_panic ghost_die";
    public const string clipsOrc = "orc_idle orc_ground_smash orc_attack_repeatedly orc_spin_attack orc_talk orc_panic orc_die";

    static void Main() {
        Charger();
        // Reading stops at end of input, or once Application.isPlaying turns false, which
        // Application.Quit does in the stub engine.
        for (string ligne; Application.isPlaying && (ligne = Console.ReadLine()) != null;) {
            Image(ligne);
        }
    }

    public static void Charger() {
        // The builder must be registered before LoadLevel, which looks the level name up in
        // Application.levels.
        Application.levels["SimpleRTS"] = Scene;
        Application.LoadLevel("SimpleRTS");
    }

    // Chaque objet de la scène ; l'art est remplacé par des clips vides.
    static void Scene() {
        GameObject musique = new GameObject("Musique");
        musique.AddComponent<AudioSource>();
        GestionMusique gestion = musique.AddComponent<GestionMusique>();
        gestion.musique1 = Clip("musique1");
        gestion.musique2 = Clip("musique2");
        gestion.musique3 = Clip("musique3");
        gestion.musique4 = Clip("musique4");
        Acteur("Ghost", clipsGhost).AddComponent<GestionMvtGhost>();
        Acteur("Orc", clipsOrc).AddComponent<GestionMvtOrc>();
        new GameObject("Mine").AddComponent<GestionMine>();
        GameObject construction = new GameObject("Construction");
        construction.transform.position = new Vector3(1, 2, 3);
        construction.AddComponent<GestionParticuleConstruction>();
        GameObject jeu = new GameObject("Jeu");
        // This clip lasts 1 second; clips made without a length last 60.
        jeu.AddComponent<AudioSource>().clip = Clip("rejouer", 1);
        jeu.AddComponent<GestionSimpleGame>();
        GameObject temps = new GameObject("Temps");
        // Every GameObject already has a Transform, and this RectTransform is added after it. The
        // stub's transform property takes the last Transform, so it returns this one.
        temps.AddComponent<RectTransform>();
        temps.AddComponent<GestionTemps>();
    }

    static AudioClip Clip(string nom, float duree = 60) => new AudioClip { name = nom, length = duree };

    static GameObject Acteur(string nom, string clips) {
        GameObject acteur = new GameObject(nom);
        Animation animation = acteur.AddComponent<Animation>();
        foreach (string clip in clips.Split(' ')) {
            // A clip lasts 0.5 s; with the stub clock moving 0.25 s a frame, that is two frames.
            animation.AddClip(clip, 0.5f);
        }
        return acteur;
    }

    // Each word happens before the frame: a key, Type.Method or Type.field=N.
    public static void Image(string ligne) {
        List<KeyCode> touches = new();
        foreach (string mot in ligne.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
            // A key gives one part and "Type.Method" gives two. "StoredData.music=0" gives three:
            // StoredData, music and 0.
            string[] parties = mot.Split('.', '=');
            Type type = typeof(GestionJeu).Assembly.GetType(parties[0]);
            FieldInfo champ = parties.Length == 3 ? type?.GetField(parties[1]) : null;
            MethodInfo methode = parties.Length == 2 ? type?.GetMethod(parties[1], BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
            // IsDefined rejects numeric words such as "5", which TryParse accepts; a word that
            // names a key is taken as a key before any field or method reading.
            if (Enum.TryParse(mot, out KeyCode touche) && Enum.IsDefined(touche)) {
                touches.Add(touche);
            } else if (champ?.FieldType == typeof(int) && champ.IsStatic && int.TryParse(parties[2], out int valeur)) {
                champ.SetValue(null, valeur);
            } else if (methode?.IsStatic == true) {
                methode.Invoke(null, null);
            } else if (methode != null && UnityEngine.Object.FindObjectOfType(type) is Component cible) {
                cible.gameObject.SendMessage(parties[1]);
            } else {
                Console.Error.WriteLine("Unknown word: " + mot);
            }
        }
        // All words take effect before the frame, and the keys are down only in this one frame.
        Application.Frame(touches.ToArray());
    }
}
