/*
 * Holds a dictionary of profiles that also serves as the open flag, so the queries and the
 * per-frame Update do nothing until OpenProfile builds it. Update forwards the frame only to
 * running profiles. Login steps from WebGLGameEngineEvent land in the Login profile. A profile's
 * Stop returns here through Report, which posts the records with the game id and passes the
 * outcome to the caller's callback from a scheduler coroutine. Host hooks for battery, pixel ratio
 * and Lua garbage collection are stored here for the profiles to call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SrpEngine.Common;
using UnityEngine;
using UnityEngine.Networking;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// The in-game profiler hub: one profile per WebGLProfileType, made when the profiler opens.
    /// Profiles record what they are fed while running; a stopped profile's record is sent to the
    /// report URL, and nowhere when none is set.
    /// </summary>
    public static class WebGLProfiles
    {
        public delegate float GetPixelRatioAction();
        public delegate void LuaCollectgarbageAction();

        // Actors currently enabled, for the profile's actor count.
        private static HashSet<IActorRender> enableActors = new HashSet<IActorRender>();
        private static Dictionary<WebGLProfileType, WebGLProfile> profiles;
        private static string reportUrl = "";
        private static string gameId = "";
        internal static Action<Action<int>> systemBatteryAsyncAction;
        internal static GetPixelRatioAction getPixelRatioAction;
        internal static Action<float> setPixelRatioAction;
        internal static LuaCollectgarbageAction luaCollectgarbageAction;

        public static bool IsOpenProfile()
        {
            return profiles != null;
        }

        public static bool IsPowerProfiling()
        {
            // The indexer cannot miss, because OpenProfile adds one entry for every enum value.
            return profiles != null && profiles[WebGLProfileType.Power].isRunning;
        }

        public static void OpenProfile()
        {
            // A second call keeps the existing profiles and their records.
            if (profiles != null)
                return;
            profiles = new Dictionary<WebGLProfileType, WebGLProfile>();
            foreach (WebGLProfileType type in Enum.GetValues(typeof(WebGLProfileType)))
            {
                WebGLProfile profile;
                // Only three types get subclasses. The rest use the base class, whose Update
                // records only for Fps and Memory.
                switch (type)
                {
                    case WebGLProfileType.Lua: profile = new WebGLLuaProfile(); break;
                    case WebGLProfileType.FrameDebug: profile = new WebGLFrameDebugProfile(); break;
                    case WebGLProfileType.GLRenderInfo: profile = new WebGLGLRenderInfoProfile(); break;
                    default: profile = new WebGLProfile(); break;
                }
                profile.profileType = type;
                profiles.Add(type, profile);
            }
        }

        public static WebGLProfile GetProfile(WebGLProfileType profileType)
        {
            return profiles != null && profiles.TryGetValue(profileType, out var profile) ? profile : null;
        }

        public static void SetReportUrl(string url, string gameId)
        {
            // A null url becomes empty, which Report treats as having no destination.
            reportUrl = url ?? "";
            WebGLProfiles.gameId = gameId;
        }

        public static void SetSystemBatteryAsyncAction(Action<Action<int>> action)
        {
            systemBatteryAsyncAction = action;
        }

        public static void SetPixelRatioAction(GetPixelRatioAction getter, Action<float> setter)
        {
            getPixelRatioAction = getter;
            setPixelRatioAction = setter;
        }

        public static void SetLuaCollectgarbageAction(LuaCollectgarbageAction action)
        {
            luaCollectgarbageAction = action;
        }

        public static void OnGameStop()
        {
            // This marks profiles stopped without calling Stop, so nothing is reported. Their
            // records remain until the next Start clears them.
            if (profiles == null)
                return;
            foreach (var profile in profiles.Values)
                profile.isRunning = false;
        }

        public static void Update()
        {
            if (profiles == null)
                return;
            foreach (var profile in profiles.Values)
            {
                if (profile.isRunning)
                    profile.Update();
            }
        }

        internal static void RecordLoginStep(string step)
        {
            // Before the profiler opens, GetProfile returns null and the step is dropped.
            GetProfile(WebGLProfileType.Login)?.Record(step);
        }

        public static void OnActorEnable(IActorRender actorRender)
        {
            enableActors.Add(actorRender);
        }

        public static void OnActorDisable(IActorRender actorRender)
        {
            enableActors.Remove(actorRender);
        }

        /// <summary>
        /// Removing on destroy as well as on disable covers actors destroyed while enabled.
        /// Removing an absent entry does nothing.
        /// </summary>
        public static void OnActorDestroy(IActorRender actorRender)
        {
            enableActors.Remove(actorRender);
        }

        /// <summary>
        /// A line per profile with how much it recorded.
        /// </summary>
        internal static string GetReport()
        {
            var builder = new StringBuilder();
            if (profiles != null)
            {
                foreach (var profile in profiles.Values)
                    builder.AppendLine(string.Format("{0}: {1}", profile.profileType, profile.records.Count));
            }
            return builder.ToString();
        }

        internal static void Report(WebGLProfile profile, Action<bool, string> onDone)
        {
            // Without a url the callback gets false and a reason, and no request is made.
            if (string.IsNullOrEmpty(reportUrl))
            {
                onDone?.Invoke(false, "no report url");
                return;
            }

            var form = new WWWForm();
            form.AddField("game_id", gameId);
            form.AddField("type", profile.profileType.ToString());
            // Each record becomes one line of the data field.
            form.AddField("data", string.Join("\n", profile.records));
            SRPScheduler.Instance.RunCoroutine(Send(UnityWebRequest.Post(reportUrl, form), onDone));
        }

        static IEnumerator Send(UnityWebRequest request, Action<bool, string> onDone)
        {
            yield return request.SendWebRequest();
            // On success the second argument is the response body, on failure the error text. The
            // request is disposed only after the callback returns.
            onDone?.Invoke(request.error == null, request.error ?? request.downloadHandler.text);
            request.Dispose();
        }
    }
}
