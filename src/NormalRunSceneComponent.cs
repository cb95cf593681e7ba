/*
 * Drives a two-stage sequence on two scene objects. OnInit swaps which model groups are shown and
 * arms the first object for click or touch. Its handler disarms it, plays a two-second
 * spin-and-slide tween, and queues named tasks that show or hide entities and finally arm the
 * second object, whose handler does the same with its own tasks. The second object is armed only
 * after the first one's last task runs. OnEnd restores model visibility, disarms both objects,
 * deletes every named task, releases the entities shown under each handler's name, and resets the
 * tweened positions.
 */
using VallezaFramework;
using System;
using DG.Tweening;
using Microsoft.MixedReality.Toolkit;
using Microsoft.MixedReality.Toolkit.UI;
using Microsoft.MixedReality.Toolkit.Utilities;
using UnityEngine;
using UnityEngine.Events;
using Random = System.Random;

public class NormalRunSceneComponent : SceneComponent
{
    /// <summary>
    /// Transforms cached once in StartComponent for tweening; the components of the same-named
    /// entities are looked up through GetEntity on each use instead.
    /// </summary>
    private Transform hrq_fm_pj_1;
    private Transform hrq_fm_pj_4;
    public override void StartComponent()
    {
        hrq_fm_pj_1 = GetEntity<Transform>("hrq_fm_pj_1");
        hrq_fm_pj_4 = GetEntity<Transform>("hrq_fm_pj_4");
    }

    [AddListenerEvent]
    public async void OnInit()
    {
        // OnEnd makes the opposite two calls, so the visible model groups flip between this stage
        // and afterwards.
        DisplayEntity(false, "TypeOfModelB");
        DisplayEntity(true, "TypeOfModelA","hrq_tian");
        Onhrq_fm_pj_1Enable();
    }

    /// <summary>
    /// Arms the first object: collider, outline and bounding box are switched on, and the click
    /// handler is attached to both the click event and the touch-start event. The first entry of
    /// InteractableEvents must hold an InteractableOnTouchReceiver; otherwise the as cast yields
    /// null and the call throws.
    /// </summary>
    private void Onhrq_fm_pj_1Enable()
    {
        GetEntity<BoxCollider>("hrq_fm_pj_1").enabled = true;
        GetEntity<MeshOutline>("hrq_fm_pj_1").enabled = true;
        GetEntity<BoundingBox>("hrq_fm_pj_1").enabled = true;
        GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_1").OnClick.AddListener(Onhrq_fm_pj_1Click);
        (GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_1").InteractableEvents[0].Receiver as InteractableOnTouchReceiver).OnTouchStart.AddListener(Onhrq_fm_pj_1Click);
    }

    private void Onhrq_fm_pj_1Click()
    {
        // Disarming comes first and both listeners are removed, so a click followed by a touch, or
        // a repeated click, cannot start the tweens and tasks a second time.
        GetEntity<BoxCollider>("hrq_fm_pj_1").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_1").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_1").enabled = false;
        GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_1").OnClick.RemoveListener(Onhrq_fm_pj_1Click);
        (GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_1").InteractableEvents[0].Receiver as InteractableOnTouchReceiver).OnTouchStart.RemoveListener(Onhrq_fm_pj_1Click);
        // Over two seconds the object turns -720 degrees about local Z, which FastBeyond360 plays
        // as two full turns rather than the short path, while sliding to local Z 0.839.
        hrq_fm_pj_1.DOLocalRotate(new Vector3(0, 0, -720), 2, RotateMode.FastBeyond360);
        hrq_fm_pj_1.DOLocalMoveZ(0.839f, 2);
        // Each task is registered under its own name, which OnEnd passes to DeleteTask, so a new
        // task here needs a matching DeleteTask there. Entities are shown or hidden with the
        // handler's name as key, the same key OnEnd hands to EntityReleaseProcess.
        AddTask("Onhrq_fm_pj_1Click1", 2f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_1Click), false, "hrq_fam02","guand_peij_1","guand_peij_3");
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_1Click), true, "tx1_pq","tx7-1 (1)");
        });
        AddTask("Onhrq_fm_pj_1Click2", 3, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_1Click), true, "tx1_shui");
        });
        AddTask("Onhrq_fm_pj_1Click3", 5.5f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_1Click), true, "tx2","tx7-3","tx7-3 (1)","tx7-2 (1)","tx7-2 (2)","tx7-3 (2)","tx7-3 (3)");
        });
        AddTask("Onhrq_fm_pj_1Click4", 24.5f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_1Click), true, "tx3");
        });
        AddTask("Onhrq_fm_pj_1Click5", 29.5f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_1Click), true, "tx3_cs","tx7-2");
        });
        // This last task of the first stage is the only place the second object is armed, so its
        // handler cannot run before this task fires.
        AddTask("Onhrq_fm_pj_1Click6", 33, 1, null, null, () =>
        {
            GetEntity<BoxCollider>("hrq_fm_pj_4").enabled = true;
            GetEntity<MeshOutline>("hrq_fm_pj_4").enabled = true;
            GetEntity<BoundingBox>("hrq_fm_pj_4").enabled = true;
            GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_4").OnClick.AddListener(Onhrq_fm_pj_4Click);
            (GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_4").InteractableEvents[0].Receiver as InteractableOnTouchReceiver).OnTouchStart.AddListener(Onhrq_fm_pj_4Click);
        });
    }

    /// <summary>
    /// Mirrors the first handler for the second object, with its own three named tasks and no
    /// further stage armed.
    /// </summary>
    private void Onhrq_fm_pj_4Click()
    {
        GetEntity<BoxCollider>("hrq_fm_pj_4").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_4").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_4").enabled = false;
        GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_4").OnClick.RemoveListener(Onhrq_fm_pj_4Click);
        (GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_4").InteractableEvents[0].Receiver as InteractableOnTouchReceiver).OnTouchStart.RemoveListener(Onhrq_fm_pj_4Click);
        hrq_fm_pj_4.DOLocalRotate(new Vector3(0, 0, -720), 2, RotateMode.FastBeyond360);
        hrq_fm_pj_4.DOLocalMoveZ(0.839f, 2);
        AddTask("Onhrq_fm_pj_4Click1", 2f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_4Click), false, "hrq_fam01","guand_peij_2","guand_peij_4");
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_4Click), true, "tx5_1_shui","tx6-1 (1)");
        });
        AddTask("Onhrq_fm_pj_4Click2", 3, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_4Click), true, "hrq_kt1","tx6-mid");
        });
        AddTask("Onhrq_fm_pj_4Click3", 8.5f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity(nameof(Onhrq_fm_pj_4Click), true, "tx5_2_shui","tx6-1 (30)");
        });
    }
    /// <summary>
    /// Nothing is torn down here; the stage's cleanup lives in OnEnd.
    /// </summary>
    public override void EndComponent()
    {
    }

    [AddListenerEvent]
    private void OnEnd()
    {
        DisplayEntity(true, "TypeOfModelB");
        DisplayEntity(false, "TypeOfModelA","hrq_tian");
        // Both objects are disarmed whatever stage was reached; removing a listener that was never
        // added, such as the second handler when the first object was never clicked, leaves the
        // UnityEvent unchanged.
        GetEntity<BoxCollider>("hrq_fm_pj_1").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_1").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_1").enabled = false;
        GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_1").OnClick.RemoveListener(Onhrq_fm_pj_1Click);
        (GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_1").InteractableEvents[0].Receiver as InteractableOnTouchReceiver).OnTouchStart.RemoveListener(Onhrq_fm_pj_1Click);
        GetEntity<BoxCollider>("hrq_fm_pj_4").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_4").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_4").enabled = false;
        GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_4").OnClick.RemoveListener(Onhrq_fm_pj_4Click);
        (GetEntity<Microsoft.MixedReality.Toolkit.UI.Interactable>("hrq_fm_pj_4").InteractableEvents[0].Receiver as InteractableOnTouchReceiver).OnTouchStart.RemoveListener(Onhrq_fm_pj_4Click);
        DeleteTask("Onhrq_fm_pj_1Click1");
        DeleteTask("Onhrq_fm_pj_1Click2");
        DeleteTask("Onhrq_fm_pj_1Click3");
        DeleteTask("Onhrq_fm_pj_1Click4");
        DeleteTask("Onhrq_fm_pj_1Click5");
        DeleteTask("Onhrq_fm_pj_1Click6");
        DeleteTask("Onhrq_fm_pj_4Click1");
        DeleteTask("Onhrq_fm_pj_4Click2");
        DeleteTask("Onhrq_fm_pj_4Click3");
        EntityFrameComponent.Instance.EntityReleaseProcess(nameof(Onhrq_fm_pj_1Click));
        EntityFrameComponent.Instance.EntityReleaseProcess(nameof(Onhrq_fm_pj_4Click));
        // DOKill(true) completes running tweens before killing them, which jumps the objects to
        // their end positions; the position assignments therefore have to stay below these calls.
        hrq_fm_pj_1.DOKill(true);
        hrq_fm_pj_4.DOKill(true);
        // Both objects are put back at the same fixed local position; transform on a Transform
        // returns the Transform itself.
        hrq_fm_pj_1.transform.localPosition = new Vector3(0.00001074219f, 0.2647896f, 0.6889511f);
        hrq_fm_pj_4.transform.localPosition = new Vector3(0.00001074219f, 0.2647896f, 0.6889511f);
    }
}
