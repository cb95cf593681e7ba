using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.MixedReality.Toolkit.UI;
using Microsoft.MixedReality.Toolkit.Utilities;
using UnityEngine;
using VallezaFramework;
using Xunit;

// The scripts keep static state (singletons, the scene's objects).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    [Fact]
    public void JsonMapperWritesAListAsABareArrayAndReadsItBack()
    {
        var json = JsonMapper.ToJson(new List<LoginData> { new LoginData { userName = "u", password = "p", name = "n" } });
        Assert.Equal("[{\"userName\":\"u\",\"password\":\"p\",\"name\":\"n\"}]", json);
        Assert.Equal("p", JsonMapper.ToObject<List<LoginData>>(json).Single().password);
        Assert.Equal("null", JsonMapper.ToJson<List<LoginData>>(null));
        Assert.Null(JsonMapper.ToObject<List<LoginData>>("null"));
    }

    [Fact]
    public void AccountsLoadAtStartAndSaveToLocalWritesFiftyOne()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        var picker = ListenerFrameComponent.Instance.accountSelect = new AccountSelect();
        var accounts = new GameObject("AccountLocalLoad").AddComponent<AccountLocalLoadSceneComponent>();
        EngineLoop.Step(0.1f);
        Assert.Equal(new[] { "mr1", "mr2", "mr3" }, picker.items.Select(item => item.name));

        accounts.SaveToLocal();
        picker = ListenerFrameComponent.Instance.accountSelect = new AccountSelect();
        new GameObject("AccountLocalLoad").AddComponent<AccountLocalLoadSceneComponent>();
        EngineLoop.Step(0.1f);
        Assert.Equal(Enumerable.Range(1, 51).Select(i => "mr" + i), picker.items.Select(item => item.userName));
        Assert.All(picker.items, item => Assert.True(item.userName == item.password && item.userName == item.name));
    }

    [Fact]
    public void ValveProcedureRunsFromOnInitThroughBothValvesToOnEnd()
    {
        Program.BuildScene();
        EngineLoop.Step(0.1f);
        var valve1 = EntityFrameComponent.Find("hrq_fm_pj_1");
        var valve4 = EntityFrameComponent.Find("hrq_fm_pj_4");
        var start = valve4.transform.localPosition;
        ListenerFrameComponent.Instance.SendEvent("OnInit");
        Assert.False(Active("TypeOfModelB"));
        Assert.True(Active("hrq_tian") && valve1.GetComponent<BoxCollider>().enabled);

        valve1.GetComponent<Interactable>().OnClick.Invoke();
        Assert.False(valve1.GetComponent<MeshOutline>().enabled);
        EngineLoop.Step(2f);
        Assert.Equal(new Vector3(0, 0, -720), valve1.transform.localEulerAngles);
        Assert.Equal(0.839f, valve1.transform.localPosition.z);
        Assert.True(Active("tx1_pq") && !Active("hrq_fam02") && !Active("tx1_shui"));
        Touch(valve4);
        foreach (var seconds in new[] { 1, 2.5f, 19, 5, 3.5f }) EngineLoop.Step(seconds);
        Assert.True(Active("tx3_cs") && valve4.GetComponent<BoundingBox>().enabled);
        Assert.Equal(start, valve4.transform.localPosition);

        Touch(valve4);
        EngineLoop.Step(2f);
        Assert.True(Active("tx5_1_shui") && !Active("hrq_fam01"));
        ListenerFrameComponent.Instance.SendEvent("OnEnd");
        valve1.GetComponent<Interactable>().OnClick.Invoke();
        EngineLoop.Step(10f);
        Assert.True(Active("TypeOfModelB") && Active("hrq_fam01") && Active("hrq_fam02"));
        Assert.False(Active("tx1_pq") || Active("tx5_1_shui") || Active("tx5_2_shui") || valve4.GetComponent<MeshOutline>().enabled);
        Assert.Equal(start, valve4.transform.localPosition);

        ListenerFrameComponent.Instance.SendEvent("OnInit");
        valve1.GetComponent<Interactable>().OnClick.Invoke();
        EngineLoop.Step(1f);
        ListenerFrameComponent.Instance.SendEvent("OnEnd");
        EngineLoop.Step(2f);
        Assert.Equal(start, valve1.transform.localPosition);
    }

    [Fact]
    public void EntityReleaseProcessRestoresOnlyWhatItsOwnProcessChanged()
    {
        var shown = new GameObject("release shown");
        var hidden = new GameObject("release hidden");
        hidden.SetActive(false);
        var entities = EntityFrameComponent.Instance;
        entities.DisplayEntity("first", false, "release shown");
        entities.DisplayEntity("first", false, "release shown");
        entities.DisplayEntity("second", true, "release hidden");
        entities.EntityReleaseProcess("first");
        Assert.True(shown.activeSelf);
        Assert.True(hidden.activeSelf);
        shown.SetActive(false);
        entities.EntityReleaseProcess("first");
        Assert.False(shown.activeSelf);
        entities.EntityReleaseProcess("second");
        Assert.False(hidden.activeSelf);
    }

    [Fact]
    public void CanvasScalesToTheScreenEachFrame()
    {
        var canvas = new GameObject("Canvas");
        var scaler = canvas.AddComponent<CanvasWorldScaleAutoConvert>();
        scaler.worldCanvas = canvas.AddComponent<Canvas>();
        scaler.currentWidth = 960;
        scaler.currentHigh = 540;
        EngineLoop.Step(0.1f);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), canvas.transform.localScale);
    }

    static bool Active(string name) => EntityFrameComponent.Find(name).activeSelf;

    static void Touch(GameObject valve) =>
        ((InteractableOnTouchReceiver)valve.GetComponent<Interactable>().InteractableEvents[0].Receiver).OnTouchStart.Invoke();
}
