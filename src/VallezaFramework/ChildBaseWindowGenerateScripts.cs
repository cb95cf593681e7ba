using UnityEngine;

namespace VallezaFramework
{
    /// <summary>
    /// Holds a child window's generated references; added beside the window by RequireComponent.
    /// </summary>
    public class ChildBaseWindowGenerateScripts : MonoBehaviour
    {
    }
}
