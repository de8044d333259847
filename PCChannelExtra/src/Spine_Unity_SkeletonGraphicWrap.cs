/*
 * Registers SkeletonGraphic with Lua as a MaskableGraphic subclass that adds only string
 * conversion.
 */
using LuaInterface;

public class Spine_Unity_SkeletonGraphicWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Unity.SkeletonGraphic), typeof(UnityEngine.UI.MaskableGraphic));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
