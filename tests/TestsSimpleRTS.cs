/*
 * Drives the SimpleRTS scene one frame at a time through SimpleRTS.Image and checks what the
 * scripts print to the console and leave in fields. The constructor resets the static game counts,
 * the player settings and the music object, then loads the scene. Each helper call captures the
 * output of exactly one frame, so a test's sequence of calls is also a sequence of 0.25 s clock
 * steps.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test loads the SimpleRTS scene afresh; a clip lasts two frames.
public class TestsSimpleRTS {
    public TestsSimpleRTS() {
        // GestionMusique.Instance is static and outlives a test, so its object is destroyed before
        // the scene is built again.
        if (GestionMusique.Instance != null) {
            UnityEngine.Object.Destroy(GestionMusique.Instance.gameObject);
        }
        StoredData.music = StoredData.sound = 1;
        GestionJeu.nbEquipe1 = GestionJeu.nbEquipe2 = GestionJeu.nbPeon = 0;
        GestionJeu.listEntraintement.Clear();
        SimpleRTS.Charger();
    }

    static string Image(string ligne = "") {
        StringWriter sortie = new();
        // Console.Out is swapped for a fresh writer, so the result holds only this frame's
        // printing.
        Console.SetOut(sortie);
        SimpleRTS.Image(ligne);
        return sortie.ToString();
    }

    /// <summary>
    /// Goes through object because FindObjectOfType returns UnityEngine.Object; when nothing
    /// matches, the result is null.
    /// </summary>
    static T Trouver<T>() => (T)(object)UnityEngine.Object.FindObjectOfType(typeof(T));

    [Fact]
    public void Mine() {
        Trouver<GestionMine>().nbDedans = 5;
        Image();
        Assert.Equal(0, Trouver<GestionMine>().nbDedans);
    }

    [Fact]
    public void Musique() {
        Assert.Contains("Musique: plays sound musique1", Image());
        Assert.Equal(1f, GestionMusique.Instance.audio.volume);
        Assert.DoesNotContain("plays", Image("GestionSimpleGame.retry"));
        GestionMusique.askMusique = 3;
        Assert.Contains("Musique: plays sound musique3", Image());
        Assert.DoesNotContain("musique3", Image());
        // The field is set before the frame runs, and the volume line is expected as the frame's
        // only output.
        Assert.Equal("Musique: volume 0\n", Image("StoredData.music=0"));
        Assert.Contains("Musique: volume 1", Image("StoredData.music=1"));
        Image("GestionMusique.askMusique=0");
        Assert.True(GestionMusique.Instance == null);
    }

    [Fact]
    public void MvtGhost() {
        Assert.Contains("Ghost: plays animation ghost_attack_repeatedly", Image("GestionMvtGhost.Attack"));
        Assert.Equal("Ghost: plays animation ghost_panic\n", Image("GestionMvtGhost.Spin GestionMvtGhost.Panic GestionJeu.nbEquipe2=1"));
        Assert.Equal("", Image());
        Assert.Contains("Ghost: plays animation ghost_idle_hover", Image());
        Assert.Equal("", Image("GestionJeu.nbEquipe2=0") + Image() + Image());
    }

    [Fact]
    public void MvtOrc() {
        Assert.Contains("Orc: plays animation orc_ground_smash", Image("GestionMvtOrc.Gagne"));
        Assert.Equal("", Image("GestionJeu.nbEquipe1=1"));
        Assert.Equal("Orc: plays animation orc_idle\n", Image("GestionMvtOrc.Hit1"));
        Assert.Equal("", Image("GestionMvtOrc.Hit2 GestionJeu.nbEquipe1=0") + Image());
    }

    [Fact]
    public void TestAllAnims() {
        Image();
        string sortie = Image("GestionMvtOrc.TestAllAnims GestionMvtGhost.TestAllAnims");
        // Line breaks become spaces so the printed names compare with the two constants, Orc first
        // as in the words' order.
        Assert.Equal(SimpleRTS.clipsOrc + " " + SimpleRTS.clipsGhost, sortie.Replace('\n', ' ').Trim());
    }

    [Fact]
    public void ParticuleConstruction() {
        Image();
        Assert.Equal(new Vector3(1, 0, 3), Trouver<GestionParticuleConstruction>().transform.position);
    }

    [Fact]
    public void SimpleGame() {
        Assert.DoesNotContain("Quit", Image());
        Assert.Contains("Quit", Image("Escape"));
        Assert.Contains("Loading level SimpleRTS", Image("GestionSimpleGame.retry"));
        string sortie = Image("GestionSimpleGame.playSoundThenLoad");
        Assert.Contains("Jeu: plays sound rejouer", sortie);
        // The rejouer clip lasts 1 s, or four 0.25 s frames. There is no load in the frame with
        // the word or in the three after it, then the load comes in the next.
        Assert.DoesNotContain("Loading", sortie + Image() + Image() + Image());
        Assert.Contains("Loading level SimpleRTS", Image());
        // With sound off the same four frames print nothing, not even the clip, and the load still
        // follows.
        sortie = Image("StoredData.sound=0 GestionSimpleGame.playSoundThenLoad") + Image() + Image() + Image();
        Assert.Equal("", sortie);
        Assert.Contains("Loading level SimpleRTS", Image());
    }

    [Fact]
    public void Temps() {
        GestionJeu.listEntraintement.Add(new Entrainement { typePerso = 1 });
        Assert.Contains("OK", Image("GestionJeu.nbPeon=1"));
        GestionJeu.listEntraintement[0].typePerso = 2;
        Assert.Equal("", Image());
    }
}
