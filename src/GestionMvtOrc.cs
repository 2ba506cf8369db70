/*
 * Plays orc animations requested through static methods that store a code, which Update consumes
 * on the next frame. While team 1 still has members, idle is replayed whenever nothing is playing.
 */
using UnityEngine;

public class GestionMvtOrc : MonoBehaviour {

    /// <summary>
    /// This value is shared by every orc instance, so the first instance to run Update plays the
    /// request and clears it to 0.
    /// </summary>
    private static int typeAnim = 0;

    // Use this for initialization
    void Start() {

    }

    void TestAllAnims() {

        //Iterate over every animation inside the animation component
        int numAnims = animation.GetClipCount();
        // The array is sized from GetClipCount and then filled from the enumerated animation
        // states.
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
        if (!animation.isPlaying && GestionJeu.recupNbEquipe1() > 0) {//ennemi est mort, meilleure détection que test vie % == 0
            animation.Play("orc_idle");     //tant que pas équipe1 mort
        }

        if (typeAnim != 0) {
            // Codes 2 and 3, set by Hit1 and Hit2, have no case, so they are cleared without
            // playing anything.
            switch (typeAnim) {
                case 1: animation.Play("orc_idle"); break;
                case 4: animation.Play("orc_ground_smash"); break;
                case 5: animation.Play("orc_attack_repeatedly"); break;
                case 6: animation.Play("orc_spin_attack"); break;
                case 7: animation.Play("orc_talk"); break;
                case 8: animation.Play("orc_panic"); break;
                case 9: animation.Play("orc_die"); break;
            }
            typeAnim = 0;
        }
    }




    public static void Idle() {  // 1 idle
        typeAnim = 1;
    }
    public static void Hit1() {  // 2
        typeAnim = 2;
    }
    public static void Hit2() {  // 3
        typeAnim = 3;
    }
    public static void Gagne() { // 4 Ground smash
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
