/*
 * Each frame, logs "OK" while GestionJeu.nbPeon is above zero and the first listEntraintement
 * entry has typePerso 1; the list is read only after the count check passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GestionTemps : MonoBehaviour
{
    RectTransform tmpTransform;
    void Start()
    {
        this.tmpTransform = (RectTransform)transform;
    }

    void Update()
    {
        if (GestionJeu.nbPeon > 0 && GestionJeu.listEntraintement[0].typePerso==1)
        {
            Debug.Log("OK");
        }
        
    }
}
