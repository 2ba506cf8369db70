// Les réglages du joueur : 1 activé, 0 désactivé.
public class StoredData {
    public static int music = 1;
    public static int sound = 1;
}
