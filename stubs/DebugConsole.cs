// Stands in for the outside DebugConsole script.
using UnityEngine;

public class DebugConsole {
    public static void Log(string message) {
        Debug.Log(message);
    }
}
