/*
 * Static hub that scripts call with lifecycle and role changes. Each callback first stores any
 * role values it is given, then passes its fixed step name through Step. Level changes also make
 * the steal loader recompute its target, and a stop resets all of this shared state.
 */
namespace SrpEngine.WebGL
{
    /// <summary>
    /// Where Lua reports the game's lifecycle and role state to the engine layer. Every event is
    /// handed to loginStepAction by name and recorded by the login profile.
    /// </summary>
    public class WebGLGameEngineEvent
    {
        public delegate void LoginStepAction(string step);

        public static int roleLevel;
        public static int roleProf;
        public static int roleSex;
        public static bool isInFullScreenView;
        public static LoginStepAction loginStepAction;

        /// <summary>
        /// The step is recorded before the listener runs, so it stays recorded even if the listener
        /// throws.
        /// </summary>
        static void Step(string step)
        {
            WebGLProfiles.RecordLoginStep(step);
            loginStepAction?.Invoke(step);
        }

        public static void OnGameStop()
        {
            // Step runs before the role fields are cleared, so listeners still see the stopped
            // role's values.
            Step("GameStop");
            roleLevel = 0;
            roleProf = 0;
            roleSex = 0;
            isInFullScreenView = false;
            WebGLStealLoad.Clear();
        }

        public static void OnExcute(string step)
        {
            Step(step);
        }

        /// <summary>
        /// The fields are set before the steal loader recomputes its target, because WebGLStealLoad
        /// reads roleLevel, roleProf and roleSex directly.
        /// </summary>
        public static void OnSetNowRole(int level, int prof, int sex)
        {
            roleLevel = level;
            roleProf = prof;
            roleSex = sex;
            Step("SetNowRole");
            WebGLStealLoad.OnRoleLevelChange();
        }

        /// <summary>
        /// Unlike OnSetNowRole, this does not recompute the steal loader's target.
        /// </summary>
        public static void OnReqRoleLogin(int level, int prof, int sex)
        {
            roleLevel = level;
            roleProf = prof;
            roleSex = sex;
            Step("ReqRoleLogin");
        }

        public static void OnRoleInfoAck(int level)
        {
            roleLevel = level;
            Step("RoleInfoAck");
        }

        public static void OnRequireGameLuaBegin()
        {
            Step("RequireGameLuaBegin");
        }

        public static void OnRequireGameLuaEnd()
        {
            Step("RequireGameLuaEnd");
        }

        public static void OnRoleLevelUp(int level)
        {
            roleLevel = level;
            Step("RoleLevelUp");
            WebGLStealLoad.OnRoleLevelChange();
        }

        public static void OnOpenLoadingSceneView()
        {
            Step("OpenLoadingSceneView");
        }

        public static void OnCloseLoadingSceneView()
        {
            Step("CloseLoadingSceneView");
        }

        /// <summary>
        /// UIBaseView sets this as its shared count of shown full-screen views goes to or from
        /// zero. It raises no step.
        /// </summary>
        public static void SetIsInFullScreenView(bool isIn)
        {
            isInFullScreenView = isIn;
        }

        public static void OnOtherEvent(string eventName)
        {
            Step(eventName);
        }
    }
}
