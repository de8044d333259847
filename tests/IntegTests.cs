/*
 * Runs a Nirvana ListView from Lua with all four of its delegates set. The view and two
 * GameObjects reach Lua through put, which appends each one to the global objs table. The checks
 * then read the recycle log and where the second cell was placed.
 */
using LuaInterface;
using UnityEngine;
using Xunit;

public class IntegTests
{
    // A ListView set up from Lua with the delegates LuaBinder's factories make stacks the cells by
    // their sizes, and on reload hands the old cells back before asking again.
    [Fact]
    public void ListViewAsksLuaForCellsAndRecyclesThemOnReload()
    {
        using var L = new LuaState();
        // Bind registers the wraps that let the Lua chunk name Nirvana.ListView and its delegate
        // types.
        LuaBinder.Bind(L);
        var view = new GameObject("list").AddComponent<Nirvana.ListView>();
        var a = new GameObject("a");
        var b = new GameObject("b");
        L.DoString("objs = {} function put(o) objs[#objs + 1] = o end");
        var put = L.GetFunction("put", true);
        put.Call(view);
        put.Call(a);
        put.Call(b);
        L.DoString(@"
            function run()
                local view, a, b = objs[1], objs[2], objs[3]
                local recycled = ''
                view.cellCountDelegate = Nirvana.ListView.CellCountDelegate(function() return 2 end)
                view.getCellDelegate = Nirvana.ListView.GetCellDelegate(function(i) if i == 0 then return a end return b end)
                view.getCellSizeDelegate = Nirvana.ListView.GetCellSizeDelegate(function(i) return 10 + i end)
                view.recycleCellDelegate = Nirvana.ListView.RecycleCellDelegate(function(i, cell) recycled = recycled .. i .. tostring(cell == b) end)
                view:Reload()
                view:Reload()
                return recycled
            end");
        // The first Reload has no old cells to hand back, so the whole log comes from the second
        // one: cell 0 is a (false), then cell 1 is b (true).
        Assert.Equal("0false1true", L.GetFunction("run", true).Invoke<string>());
        Assert.Same(view.transform, b.transform.parent);
        // b follows a, whose size is 10 + 0, so b sits 10 units down.
        Assert.Equal(-10f, b.transform.localPosition.y);
    }
}
