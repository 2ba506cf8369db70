// Stands in for Unity's UI namespace, which GestionTemps imports.
namespace UnityEngine.UI;

internal class Placeholder {
}
