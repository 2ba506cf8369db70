using UnityEngine;

public class GestionMvtGhost : MonoBehaviour {

    /// <summary>
    /// This is static and shared by every ghost. The first Update to run resets it to 0, so only
    /// one instance plays each request.
    /// </summary>
    private static int typeAnim = 0;

    // Use this for initialization
    void Start() {

    }

    void TestAllAnims() {

        //Iterate over every animation inside the animation component
        int numAnims = animation.GetClipCount();
        string[] animNames = new string[numAnims];
        int arrayi = 0;

        foreach (AnimationState state in animation) {
            animNames[arrayi++] = state.name;
        }

        foreach (string name in animNames) {
            DebugConsole.Log(name);
        }
    }

    // Update is called once per frame
    void Update() {
        //force idle
        if (!animation.isPlaying && GestionJeu.recupNbEquipe2() > 0) { //ennemi est mort, meilleure détection que test vie % == 0
            animation.Play("ghost_idle_hover");     //tant que pas équipe2 mort
        }

        // A request plays on the next frame. Several calls in one frame keep only the last.
        if (typeAnim != 0) {
            switch (typeAnim) {
                case 1: animation.Play("ghost_idle_hover"); break;
                case 2: animation.Play("ghost_hit_front"); break;
                case 3: animation.Play("ghost_hit_right"); break;
                case 4: animation.Play("ghost_loop_da_loop"); break;
                case 5: animation.Play("ghost_attack_repeatedly"); break;
                case 6: animation.Play("ghost_spin_attack"); break;
                case 7: animation.Play("ghost_talk"); break;
                case 8: animation.Play("ghost_panic"); break; //crie à gorge déployée
                case 9: animation.Play("ghost_die"); break;
            }
            typeAnim = 0;
        }
    }

    /// <summary>
    /// These can be called without a reference to the ghost. Each value matches a case in Update.
    /// </summary>
    public static void Idle() {  // 1 idle
        typeAnim = 1;
    }
    public static void Hit1() {  // 2
        typeAnim = 2;
    }
    public static void Hit2() {  // 3
        typeAnim = 3;
    }
    public static void Gagne() { // 4 Loop da loop
        typeAnim = 4;
    }
    public static void Attack() { // 5
        typeAnim = 5;
    }
    public static void Spin() { // 6
        typeAnim = 6;
    }
    public static void Talk() { // 7
        typeAnim = 7;
    }
    public static void Panic() { // 8
        typeAnim = 8;
    }
    public static void Die() { // 9
        typeAnim = 9;
    }
}
