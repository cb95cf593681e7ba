using UnityEngine;

namespace VallezaFramework
{
    /// <summary>
    /// Holds a window's generated references; added beside the window by RequireComponent.
    /// </summary>
    public class BaseWindowGenerateScripts : MonoBehaviour
    {
    }
}
