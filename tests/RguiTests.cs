/*
 * Tests for the RGUI layer and the WebGL actor code. RguiData serializes a complete data blob with
 * BinaryWriter helpers, and Scene loads it into RGUIDatas before building a small RectTransform
 * hierarchy. Scene then calls RGUINodeTree.CreateNodes and runs one EngineLoop step, so each test
 * starts from a laid-out tree. The tests check positions, sibling links, clip rects, canvases,
 * raycasts and LOD levels. Each RGUI test resets the loop and the engine in a finally block
 * through Stop, so static state from one test does not reach the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SrpEngine;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class RguiTests
{
    /// <summary>
    /// Runs the writer over a fresh MemoryStream and returns its bytes; ToArray still works after
    /// the using block has closed the stream.
    /// </summary>
    static byte[] Bytes(Action<BinaryWriter> write)
    {
        var ms = new MemoryStream();
        using (var w = new BinaryWriter(ms)) write(w);
        return ms.ToArray();
    }

    // count, then one start offset per string (from the first offset), then the text.
    static void WriteStrings(BinaryWriter w, string[] strings)
    {
        w.Write(strings.Length);
        // Offsets count from the start of the offset table. For { "ui", "bg" } the offsets are 8
        // and 10, followed by the text "uibg". UTF-8 byte counts are used, so "技能" advances the
        // offset by 6.
        int off = strings.Length * 4;
        foreach (var s in strings) { w.Write(off); off += Encoding.UTF8.GetByteCount(s); }
        foreach (var s in strings) w.Write(Encoding.UTF8.GetBytes(s));
    }

    static void Table(BinaryWriter w, RGUICore.ComType type, int count, Action<BinaryWriter> records)
    {
        // The records are serialized first so their byte length can be written ahead of them; the
        // count argument must match the number of records the callback writes.
        var data = Bytes(records);
        w.Write((int)type); w.Write(count); w.Write(data.Length); w.Write(data);
    }

    static void Layout(BinaryWriter w, float prefW, float prefH)
    {
        // A zero byte, then six floats: the preferred width and height go in the third and fourth
        // places, and -1 fills the other four.
        w.Write((byte)0);
        foreach (var f in new[] { -1f, -1f, prefW, prefH, -1f, -1f }) w.Write(f);
    }

    // The six sections RGUIDatas.ReadDataInBuffer reads, behind the (offset, size) table.
    internal static byte[] RguiData()
    {
        // The second section's floats contain the values the grid test expects: padding 10, a
        // 100x50 cell and spacing 5.
        var sections = new[]
        {
            Bytes(w => WriteStrings(w, new[] { "ui", "bg" })),
            Bytes(w => { w.Write(4); foreach (var f in new[] { 1, 1, 1, 1, 10, 10, 10, 10, 100, 50, 5, 5, 0, 0, 0, 0f }) w.Write(f); }),
            Bytes(w => w.Write(0)),
            Bytes(w =>
            {
                // The count 6 must equal the number of Table calls below.
                w.Write(6);
                Table(w, RGUICore.ComType.RawImage, 1, r => { r.Write(0); r.Write(1); r.Write((short)0); r.Write((short)0); r.Write(new byte[] { 1, 0, 1 }); });
                Table(w, RGUICore.ComType.RectMask2D, 1, r => { });
                Table(w, RGUICore.ComType.GridLayoutGroup, 1, r => { r.Write(1); r.Write(2); r.Write(new byte[] { 0, 0, 0, 1 }); r.Write((short)2); });
                Table(w, RGUICore.ComType.DirectionLayoutGroup, 1, r => { r.Write(3); r.Write(4f); r.Write((byte)0); r.Write(2 | 4); r.Write((byte)1); });
                // Two records in one table, with preferred sizes 50x20 and 60x30; the vertical
                // group test expects exactly these sizes on e0 and e1.
                Table(w, RGUICore.ComType.LayoutElement, 2, r => { Layout(r, 50, 20); Layout(r, 60, 30); });
                Table(w, RGUICore.ComType.GraphicRaycaster, 1, r => { });
            }),
            Bytes(w =>
            {
                // block: (type, enabled, pool index) per component; block 0 is empty
                var blocks = new[] { new int[0], new[] { 10, 0 }, new[] { 5, 0 }, new[] { 6, 0 }, new[] { 7, 0 }, new[] { 7, 1 }, new[] { 3, 0, 1, 0 }, new[] { 1, 0 } };
                // Eight blocks, matching the data ids 0 through 7 that Scene gives its nodes.
                w.Write(blocks.Length);
                foreach (var b in blocks)
                {
                    // Each pair in the array becomes one entry, so the count byte is half the
                    // array length; the enabled byte is always written as 1.
                    w.Write((byte)(b.Length / 2));
                    for (int i = 0; i < b.Length; i += 2) { w.Write((byte)b[i]); w.Write((byte)1); w.Write(b[i + 1]); }
                }
            }),
            Bytes(w => { w.Write(7); w.Write(8); for (int i = 0; i < 8; i++) { w.Write(i); w.Write(i); } }),
        };
        return Bytes(w =>
        {
            // Section count, then one (offset, size) pair per section. Offsets start at 0 for the
            // first body, so the second offset equals the first section's length, and so on.
            w.Write(sections.Length);
            int off = 0;
            foreach (var s in sections) { w.Write(off); w.Write(s.Length); off += s.Length; }
            foreach (var s in sections) w.Write(s);
        });
    }

    /// <summary>
    /// Static and never reset, so link ids keep growing across every node built in the test run.
    /// </summary>
    static int linkIds;

    static RectTransform Node(string name, Transform parent, int dataId, float w, float h, float x = 0, float y = 0)
    {
        var go = new GameObject(name, typeof(RectTransform), typeof(CanvasRenderer));
        // Only the root is created inactive, so its children and any setup changes are in place
        // before Scene activates it and calls CreateNodes.
        if (parent == null) go.SetActive(false);
        var rt = (RectTransform)go.transform;
        rt.SetParent(parent, false);
        rt.sizeDelta = new Vector2(w, h);
        rt.anchoredPosition = new Vector2(x, y);
        // link ids must be unique within one CreateNodes
        var entity = go.AddComponent<RGUIEntity>();
        entity.dataId = dataId;
        entity.linkId = ++linkIds;
        return rt;
    }

    // A canvas prefab seen by an orthographic camera (one unit a pixel): grid of three cells, vertical group of two elements, rect mask over two images.
    static Dictionary<string, RectTransform> Scene(Action<Dictionary<string, RectTransform>> setup = null)
    {
        // Order matters: the loop and engine are reset and the data blob is read before any node
        // exists, because CreateNodes resolves node data ids against that blob.
        EngineLoop.Reset();
        var cam = new GameObject("cam").AddComponent<Camera>();
        cam.orthographic = true;
        // Half the screen height as orthographic size makes one world unit one pixel, so the
        // raycast tests can convert screen coordinates by offsetting from the screen centre.
        cam.orthographicSize = Screen.height / 2f;
        cam.transform.position = new Vector3(0, 0, -100);
        RGUIEngine.Initialize();
        RGUIDatas.Initialize(null);
        var data = RguiData();
        RGUIDatas.ReadDataInBuffer(data, 0, data.Length);

        var n = new Dictionary<string, RectTransform>();
        var root = n["root"] = Node("root", null, 1, 800, 600);
        var canvas = root.gameObject.AddComponent<Canvas>();
        canvas.worldCamera = cam;
        var grid = n["grid"] = Node("grid", root, 2, 400, 300);
        for (int i = 0; i < 3; i++) n["c" + i] = Node("c" + i, grid, 0, 10, 10);
        var dir = n["dir"] = Node("dir", root, 3, 200, 300);
        n["e0"] = Node("e0", dir, 4, 10, 10);
        n["e1"] = Node("e1", dir, 5, 10, 10);
        // The mask is centred at (300, 200) and is 100 wide, so its world rect is (250, 150, 100,
        // 100). The node named outside sits 200 further right, at x = 500, clear of it.
        var mask = n["mask"] = Node("mask", root, 6, 100, 100, 300, 200);
        n["inside"] = Node("inside", mask, 7, 50, 50);
        n["outside"] = Node("outside", mask, 7, 50, 50, 200, 0);
        // Runs while the root is still inactive, so added components such as extra canvases exist
        // before node creation.
        setup?.Invoke(n);
        root.gameObject.SetActive(true);
        RGUINodeTree.CreateNodes(root.gameObject);
        // One step runs the first layout pass; the tests' assertions depend on its results.
        EngineLoop.Step();
        return n;
    }

    static void Stop()
    {
        EngineLoop.Reset();
        RGUIEngine.OnGameStop();
    }

    static void AssertRect(RectTransform rt, float x, float y, float w, float h)
    {
        Assert.Equal(new Vector2(x, y), rt.anchoredPosition);
        Assert.Equal(new Vector2(w, h), rt.sizeDelta);
    }

    [Fact]
    public void LayoutGroupsPlaceChildrenAfterAFrame()
    {
        try
        {
            var n = Scene();
            // grid: padding 10, cell 100x50, spacing 5, two columns, pivots centred
            AssertRect(n["c0"], 60, -35, 100, 50);
            AssertRect(n["c1"], 165, -35, 100, 50);
            AssertRect(n["c2"], 60, -90, 100, 50);
            // vertical group: spacing 4, child sizes controlled from the layout elements
            AssertRect(n["e0"], 25, -10, 50, 20);
            AssertRect(n["e1"], 30, -39, 60, 30);

            // destroying the first child keeps its siblings linked to the parent
            var gridNode = RGUINodeTree.GetNodeInTransform(n["grid"]);
            var c1 = RGUINodeTree.GetNodeInTransform(n["c1"]);
            // DestroyImmediate removes c0 at once, so the links can be checked without stepping
            // the loop.
            UnityEngine.Object.DestroyImmediate(n["c0"].gameObject);
            Assert.Same(c1, gridNode.firstChild);
            Assert.Same(RGUINodeTree.GetNodeInTransform(n["c2"]), gridNode.lastChild);
        }
        finally { Stop(); }
    }

    [Fact]
    public void DestroyedEntityLeftDirtyIsSkippedNextPass()
    {
        var errors = new List<string>();
        // Exceptions raised inside EngineLoop.Step are reported through the log, so they are
        // collected here and asserted empty afterwards.
        Application.LogCallback log = (c, s, t) => { if (t == LogType.Exception) errors.Add(c); };
        Application.logMessageReceived += log;
        try
        {
            var n = Scene();
            // OnDisable queues the node as dirty, then OnDestroy returns it to the pool
            UnityEngine.Object.Destroy(n["c0"].gameObject);
            EngineLoop.Step();
            EngineLoop.Step();
            Assert.Empty(errors);
        }
        finally { Application.logMessageReceived -= log; Stop(); }
    }

    [Fact]
    public void RectMaskClipsChildOutsideItAcrossFrames()
    {
        try
        {
            var n = Scene();
            var maskRect = new Rect(250, 150, 100, 100);
            var outside = RGUINodeTree.GetNodeInTransform(n["outside"]);
            Assert.Equal(maskRect, outside.clipRect);
            Assert.True((outside.flag & 1024) != 0);
            var corners = new Vector3[4];
            n["outside"].GetWorldCorners(corners);
            // The outside image spans x 475 to 525 in world space, so it must not overlap the 250
            // to 350 mask range.
            Assert.False(maskRect.Overlaps(Rect.MinMaxRect(corners[0].x, corners[0].y, corners[2].x, corners[2].y)));

            // a later size change re-reads the clip from the parent, which must still be clipping
            n["outside"].sizeDelta = new Vector2(40, 40);
            EngineLoop.Step();
            Assert.True((outside.flag & 1024) != 0);
            Assert.Equal(maskRect, outside.clipRect);
        }
        finally { Stop(); }
    }

    [Fact]
    public void RectMaskWithOwnCanvasClipsInThatCanvas()
    {
        try
        {
            var n = Scene(s => s["mask"].gameObject.AddComponent<Canvas>());
            // the clip rect is in the mask's own canvas space, centred on the mask
            var inside = RGUINodeTree.GetNodeInTransform(n["inside"]);
            Assert.True((inside.flag & 1024) != 0);
            // With its own canvas the mask is the origin of the clip space, so its 100x100 rect
            // becomes (-50, -50, 100, 100) instead of the world rect.
            Assert.Equal(new Rect(-50, -50, 100, 100), inside.clipRect);
        }
        finally { Stop(); }
    }

    [Fact]
    public void CanvasNodeKeepsItsCanvasWhenMoved()
    {
        try
        {
            var n = Scene(s => s["mask"].gameObject.AddComponent<Canvas>());
            // The clip stays the same after the move because it is measured in the mask's own
            // canvas, not in the grid's layout.
            n["mask"].SetParent(n["c0"], false);
            EngineLoop.Step();
            var inside = RGUINodeTree.GetNodeInTransform(n["inside"]);
            Assert.True((inside.flag & 1024) != 0);
            Assert.Equal(new Rect(-50, -50, 100, 100), inside.clipRect);
        }
        finally { Stop(); }
    }

    [Fact]
    public void ChildResizedByItsParentsLayoutIsRenderedThatFrame()
    {
        try
        {
            var n = Scene();
            var e0 = RGUINodeTree.GetNodeInTransform(n["e0"]);
            // Setting the size by hand and stepping leaves e0 at 5x5. The next step shows whether
            // a layout started from the parent alone restores 50x20 and clears e0's DT and WS
            // flags.
            n["e0"].sizeDelta = new Vector2(5, 5);
            EngineLoop.Step();
            // only the group is dirty; its layout resizes the deeper element
            RGUINodeTree.SetDirty(RGUINodeTree.GetNodeInTransform(n["dir"]));
            EngineLoop.Step();
            Assert.Equal(new Vector2(50, 20), n["e0"].sizeDelta);
            Assert.Equal(0, e0.flag & ((int)Flag.DT | (int)Flag.WS));
        }
        finally { Stop(); }
    }

    [Fact]
    public void ReparentedNodesFollowTheirNewParent()
    {
        var errors = new List<string>();
        Application.LogCallback log = (c, s, t) => { if (t == LogType.Exception) errors.Add(c); };
        Application.logMessageReceived += log;
        try
        {
            var n = Scene(s => s["grid"].gameObject.AddComponent<Canvas>());
            var grid = RGUINodeTree.GetNodeInTransform(n["grid"]);
            var inside = RGUINodeTree.GetNodeInTransform(n["inside"]);
            // the children of a moved node take the canvas of its new place
            n["mask"].SetParent(n["c0"], false);
            Assert.Same(grid.canvas, inside.canvas);
            Assert.Same(grid, inside.canvasNode);
            // Depth grows by one per level: grid, then c0, then mask, then inside.
            Assert.Equal(grid.depth + 3, inside.depth);

            // a node moved to the scene root falls back to the root node
            n["e0"].SetParent(null, false);
            Assert.Empty(errors);
            Assert.Same(RGUINode.rootNode, RGUINodeTree.GetNodeInTransform(n["e0"]).parent);
        }
        finally { Application.logMessageReceived -= log; Stop(); }
    }

    [Fact]
    public void RaycastHitsTopNodeUnderPoint()
    {
        try
        {
            var n = Scene();

            var raycasters = RaycasterManager.GetRaycasters();
            Assert.Single(raycasters);
            var results = new List<RaycastResult>();
            // world (300, 200) is the centre of the mask and of its child "inside"
            var ped = new PointerEventData(null) { position = new Vector2(Screen.width / 2f + 300, Screen.height / 2f + 200) };
            raycasters[0].Raycast(ped, results);
            Assert.Equal(2, results.Count);
            Assert.Same(n["inside"].gameObject, results[0].gameObject);
            Assert.Same(n["mask"].gameObject, results[1].gameObject);

            results.Clear();
            ped.position = new Vector2(Screen.width / 2f - 300, Screen.height / 2f + 200);
            raycasters[0].Raycast(ped, results);
            Assert.Empty(results);
        }
        finally { Stop(); }
    }

    [Fact]
    public void RaycastAfterCameraMoveUsesNewPose()
    {
        try
        {
            var n = Scene();
            var raycaster = RaycasterManager.GetRaycasters()[0];
            var results = new List<RaycastResult>();
            var ped = new PointerEventData(null) { position = new Vector2(Screen.width / 2f + 300, Screen.height / 2f + 200) };
            raycaster.Raycast(ped, results);
            // The camera is at z = -100 and the canvas at z = 0, and the ray starts on the default
            // 0.3 near plane, giving 100 - 0.3 = 99.7. After the move the same sum gives 199.7.
            Assert.Equal(99.7f, results[0].distance, 3);

            // same pointer position, camera moved back: the ray starts from the new near plane
            n["root"].GetComponent<Canvas>().worldCamera.transform.position = new Vector3(0, 0, -200);
            results.Clear();
            raycaster.Raycast(ped, results);
            Assert.Equal(199.7f, results[0].distance, 3);
        }
        finally { Stop(); }
    }

    [Fact]
    public void StringPoolReturnsStringsOfItsBuffer()
    {
        var strings = new[] { "alpha", "", "技能" };
        var body = Bytes(w => WriteStrings(w, strings));
        // Putting three padding bytes in front of the body checks that the reader honours its
        // start offset. The test strings include an empty one and a multi-byte UTF-8 one.
        var buffer = new byte[3 + body.Length];
        body.CopyTo(buffer, 3);
        StringPool.ReadDataInBuffer(buffer, 3, body.Length);
        for (int i = 0; i < strings.Length; i++)
            Assert.Equal(strings[i], StringPool.GetString(i));
        // Index 3 is past the last string and is expected to give an empty string.
        Assert.Equal(string.Empty, StringPool.GetString(3));
    }

    /// <summary>
    /// An actor render stub that hands back whichever mesh and material components were assigned,
    /// with unit bound extents for the LOD calculation.
    /// </summary>
    class Actor : MonoBehaviour, IActorRender
    {
        public MeshAttach mesh;
        public MaterialAttach material;
        public void GetAttach(out MeshAttach meshAttach, out MaterialAttach materialAttach) { meshAttach = mesh; materialAttach = material; }
        public Vector3 GetBoundExtents() => Vector3.one;
        public GameObject GetGameObject() => gameObject;
    }

    static Actor AddActor(bool withMaterial)
    {
        var go = new GameObject("actor");
        var actor = go.AddComponent<Actor>();
        actor.mesh = go.AddComponent<MeshAttach>();
        if (withMaterial) actor.material = go.AddComponent<MaterialAttach>();
        // Registers the actor, enables it and turns on LOD culling, in that order, before the
        // first step.
        WebGLActors.AddActor(actor);
        WebGLActors.OnEnable(actor);
        WebGLActors.SetIsUseLODCulling(actor, true, 0);
        return actor;
    }

    [Fact]
    public void ActorsPickLodFromScreenSize()
    {
        EngineLoop.Reset();
        WebGLActors.Initialize();
        // Hooking Update onto BeforeUpdate makes every EngineLoop.Step run the actor LOD pass.
        EngineLoop.BeforeUpdate += WebGLActors.Update;
        try
        {
            Cameras.mainCameraPosition = Vector3.zero;
            Cameras.mainCameraFOV = 90f;
            var actor = AddActor(true);
            var bare = AddActor(false);
            // extents (1,1,1): screen size is sqrt(3) / distance at 90 degrees
            foreach (var (distance, lod) in new[] { (4f, 0), (8f, 1), (20f, 2), (60f, 3) })
            {
                actor.transform.position = new Vector3(0, 0, distance);
                EngineLoop.Step();
                Assert.Equal(lod, actor.mesh.GetUseLodLevel());
            }
            // The actor without a material component is expected to keep LOD level -1 at every
            // distance.
            Assert.Equal(-1, bare.mesh.GetUseLodLevel());
        }
        finally
        {
            EngineLoop.Reset();
            WebGLActors.OnGameStop();
        }
    }
}
