/*
 * Registers four wraps into a bare LuaState between BeginModule and EndModule, then runs one Lua
 * function that exercises events, properties, out parameters and overload checks and returns a
 * single string for comparison.
 */
using LuaInterface;
using Xunit;

public class WrapsTests
{
    // Channel events subscribed from Lua fire from C#; out parameters come back as extra results;
    // overloads are picked by argument count and other counts are rejected.
    [Fact]
    public void OwnClassWrapsRunFromLua()
    {
        using var L = new LuaState();
        L.BeginModule(null);
        Nirvana_ChannelAgentWrap.Register(L);
        Nirvana_ChannelUserInfoWrap.Register(L);
        Nirvana_DeviceToolWrap.Register(L);
        NavMeshFindWayWrap.Register(L);
        L.EndModule();
        L.DoString(@"
            function run()
                local n, paid = 0, false
                local f = function() n = n + 1 end
                ChannelAgent.LogoutEvent = ChannelAgent.LogoutEvent + f
                local p = function(ok) paid = ok end
                ChannelAgent.PayEvent = ChannelAgent.PayEvent + p
                local u = ChannelUserInfo.New()
                u.RoleLevel = 12.9
                ChannelAgent.Pay(u, 'o1', 'p1', 6)
                ChannelAgent.Logout(u)
                ChannelAgent.LogoutEvent = ChannelAgent.LogoutEvent - f
                ChannelAgent.PayEvent = ChannelAgent.PayEvent - p
                ChannelAgent.Logout(u)
                local rect, w, h = DeviceTool.GetScreenSafeArea(nil, nil, nil)
                local found, x, z = NavMeshFindWay.GetWalkablePosByXZ(1, 2, 3, 0, nil, nil)
                local ok, e = pcall(DeviceTool.GetScreenSafeArea)
                return n .. tostring(paid) .. u.RoleLevel .. '|' .. type(rect) .. type(w) .. type(h) .. '|' .. tostring(found) .. type(x) .. '|' .. tostring(ok) .. ' ' .. e
            end");
        // "1" is the logout handler running once before removal; paid stays false; RoleLevel 12.9
        // reads back 12; rect is userdata and w, h are numbers from out parameters; the walkable
        // lookup gives false with a numeric x; pcall with no arguments fails with the overload
        // message.
        Assert.Equal("1false12|userdatanumbernumber|falsenumber|false no overload for method takes '0' arguments",
            L.GetFunction("run", true).Invoke<string>());
    }
}
