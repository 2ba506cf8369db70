/*
 * Keeps a counter, nbDedans, that is reset to zero when the component starts.
 */
using UnityEngine;

public class GestionMine : MonoBehaviour
{
    public int nbDedans;
    void Start()
    {
        nbDedans = 0;
    }
}
