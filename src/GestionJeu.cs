using System.Collections.Generic;

// Une unité en entraînement.
public class Entrainement {
    public int typePerso;
}

// Les comptes de la partie, tenus par le reste du jeu.
public class GestionJeu {
    public static int nbEquipe1;
    public static int nbEquipe2;
    public static int nbPeon;
    public static List<Entrainement> listEntraintement = new List<Entrainement>();

    public static int recupNbEquipe1() {
        return nbEquipe1;
    }
    public static int recupNbEquipe2() {
        return nbEquipe2;
    }
}
