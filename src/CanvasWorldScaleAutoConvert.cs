/*
 * Scales worldCanvas every frame, in edit mode too, relative to a 1920×1080 reference.
 */
using UnityEngine;
using UnityEngine.Serialization;


[ExecuteInEditMode]
public class CanvasWorldScaleAutoConvert : MonoBehaviour
{
    public Canvas worldCanvas;
    public float currentWidth=1920;
    public float currentHigh=1080;

    private void Update()
    {
        if (worldCanvas != null)
        {
            // For example, currentWidth 3840 and currentHigh 540 give a scale of (2, 0.5, 1).
            worldCanvas.transform.localScale = new Vector3(currentWidth / 1920, currentHigh / 1080, 1f);
        }
    }
}
