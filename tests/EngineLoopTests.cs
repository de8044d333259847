using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EngineLoopTests
{
    class Probe : MonoBehaviour
    {
        public readonly List<string> Calls = new List<string>();
        public float StartedAt = -1, ResumedAt = -1;
        void Awake() { Calls.Add("Awake"); }
        void OnEnable() { Calls.Add("OnEnable"); }
        void Start() { Calls.Add("Start"); StartCoroutine(Wait()); }
        void Update() { if (!Calls.Contains("Update")) Calls.Add("Update"); }
        void LateUpdate() { if (!Calls.Contains("LateUpdate")) Calls.Add("LateUpdate"); }
        void OnDisable() { Calls.Add("OnDisable"); }
        void OnDestroy() { Calls.Add("OnDestroy"); }
        IEnumerator Wait() { StartedAt = Time.time; yield return new WaitForSeconds(0.51f); ResumedAt = Time.time; }
    }

    [Fact]
    public void FrameLoopRunsMessagesInOrderAndResumesCoroutines()
    {
        EngineLoop.Reset();
        var go = new GameObject("probe");
        var probe = go.AddComponent<Probe>();
        Assert.Equal(new[] { "Awake", "OnEnable" }, probe.Calls);

        EngineLoop.Run(20);
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "LateUpdate" }, probe.Calls);
        Assert.InRange(probe.ResumedAt - probe.StartedAt, 0.51f, 0.51f + Time.deltaTime);

        Object.Destroy(go);
        Assert.True(go != null);
        EngineLoop.Step();
        Assert.Equal(new[] { "OnDisable", "OnDestroy" }, probe.Calls.GetRange(5, 2));
        Assert.True(go == null && probe == null);
        Assert.False(probe);
        EngineLoop.Reset();
    }

    [Fact]
    public void InactiveObjectWakesWhenActivatedAndQuitEndsRun()
    {
        EngineLoop.Reset();
        var parent = new GameObject("parent");
        parent.SetActive(false);
        var child = new GameObject("child");
        child.transform.SetParent(parent.transform);
        var probe = child.AddComponent<Probe>();
        Assert.Empty(probe.Calls);
        Assert.Null(GameObject.Find("parent/child"));

        parent.SetActive(true);
        Assert.Equal(new[] { "Awake", "OnEnable" }, probe.Calls);
        Assert.Same(child, GameObject.Find("parent/child"));

        EngineLoop.BeforeUpdate += () => { if (Time.frameCount == 3) Application.Quit(); };
        Assert.Equal(3, EngineLoop.Run(100));
        Assert.Equal("OnDestroy", probe.Calls[probe.Calls.Count - 1]);
        EngineLoop.Reset();
    }
}
