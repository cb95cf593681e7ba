// Stand-in for the Mixed Reality Toolkit: the interaction components these scripts switch on and listen to.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Microsoft.MixedReality.Toolkit.UI
{
    public class Interactable : MonoBehaviour
    {
        public UnityEvent OnClick = new UnityEvent();
        public List<InteractableEvent> InteractableEvents = new List<InteractableEvent>();
    }

    public class InteractableEvent
    {
        public ReceiverBase Receiver;
    }

    public abstract class ReceiverBase
    {
    }

    public class InteractableOnTouchReceiver : ReceiverBase
    {
        public UnityEvent OnTouchStart = new UnityEvent();
    }

    public class BoundingBox : MonoBehaviour
    {
    }
}

namespace Microsoft.MixedReality.Toolkit.Utilities
{
    public class MeshOutline : MonoBehaviour
    {
    }
}
