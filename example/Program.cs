// The program's start: plays Unity's part for the scripts. It builds the scene, runs its frames and
// reads one command a line from standard input.
using System;
using Microsoft.MixedReality.Toolkit.UI;
using Microsoft.MixedReality.Toolkit.Utilities;
using UnityEngine;
using VallezaFramework;

public static class Program
{
    const string Commands = "commands: event NAME | click NAME | touch NAME | wait SECONDS | save | canvas WIDTH HEIGHT | show NAME | accounts";

    static AccountLocalLoadSceneComponent accounts;
    static CanvasWorldScaleAutoConvert canvasScaler;

    /// <summary>
    /// Creates the objects that the scene holds, as Unity loads them.
    /// </summary>
    public static void BuildScene()
    {
        foreach (var name in new[] { "TypeOfModelA", "TypeOfModelB", "hrq_tian", "hrq_fam01", "hrq_fam02",
                     "guand_peij_1", "guand_peij_2", "guand_peij_3", "guand_peij_4" })
            new GameObject(name);
        foreach (var name in new[] { "tx1_pq", "tx7-1 (1)", "tx1_shui", "tx2", "tx7-3", "tx7-3 (1)", "tx7-2 (1)",
                     "tx7-2 (2)", "tx7-3 (2)", "tx7-3 (3)", "tx3", "tx3_cs", "tx7-2", "tx5_1_shui", "tx6-1 (1)",
                     "hrq_kt1", "tx6-mid", "tx5_2_shui", "tx6-1 (30)" })
            new GameObject(name).SetActive(false);
        foreach (var name in new[] { "hrq_fm_pj_1", "hrq_fm_pj_4" })
        {
            var valve = new GameObject(name);
            valve.transform.localPosition = new Vector3(0.00001074219f, 0.2647896f, 0.6889511f);
            valve.AddComponent<BoxCollider>().enabled = false;
            valve.AddComponent<MeshOutline>().enabled = false;
            valve.AddComponent<BoundingBox>().enabled = false;
            valve.AddComponent<Interactable>().InteractableEvents.Add(new InteractableEvent { Receiver = new InteractableOnTouchReceiver() });
        }
        accounts = new GameObject("AccountLocalLoad").AddComponent<AccountLocalLoadSceneComponent>();
        new GameObject("NormalRun").AddComponent<NormalRunSceneComponent>();
        var canvas = new GameObject("Canvas");
        canvasScaler = canvas.AddComponent<CanvasWorldScaleAutoConvert>();
        canvasScaler.worldCanvas = canvas.AddComponent<Canvas>();
    }

    public static void Main()
    {
        BuildScene();
        EngineLoop.Step(0.1f);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 2);
            var argument = words.Length > 1 ? words[1] : "";
            try
            {
                Run(words[0], argument);
            }
            catch (Exception e)
            {
                Console.WriteLine((e.InnerException ?? e).Message);
            }
        }
        EngineLoop.Quit();
    }

    static void Run(string command, string argument)
    {
        switch (command)
        {
            case "event":
                ListenerFrameComponent.Instance.SendEvent(argument);
                break;
            case "click":
                EntityFrameComponent.Find(argument).GetComponent<Interactable>().OnClick.Invoke();
                break;
            case "touch":
                ((InteractableOnTouchReceiver)EntityFrameComponent.Find(argument).GetComponent<Interactable>()
                    .InteractableEvents[0].Receiver).OnTouchStart.Invoke();
                break;
            case "wait":
                for (var frame = Math.Round(float.Parse(argument) / 0.1); frame > 0; frame--) EngineLoop.Step(0.1f);
                break;
            case "save":
                accounts.SaveToLocal();
                break;
            case "canvas":
                var size = argument.Split(' ');
                canvasScaler.currentWidth = float.Parse(size[0]);
                canvasScaler.currentHigh = float.Parse(size[1]);
                EngineLoop.Step(0.1f);
                break;
            case "show":
                var entity = EntityFrameComponent.Find(argument);
                var transform = entity.transform;
                Console.WriteLine($"{argument}: active {entity.activeSelf}, position {transform.localPosition}, " +
                                  $"rotation {transform.localEulerAngles}, scale {transform.localScale}, " +
                                  $"collider {entity.GetComponent<BoxCollider>()?.enabled}, outline {entity.GetComponent<MeshOutline>()?.enabled}, " +
                                  $"bounding box {entity.GetComponent<BoundingBox>()?.enabled}");
                break;
            case "accounts":
                foreach (var item in ListenerFrameComponent.Instance.accountSelect.items)
                    Console.WriteLine($"{item.userName} {item.password} {item.name}");
                break;
            default:
                Console.WriteLine(Commands);
                break;
        }
    }
}
