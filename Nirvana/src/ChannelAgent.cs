/*
 * Entry point for a distribution channel. Its events pass each subscription to the shared
 * delegates in ChannelAgentEvent, so handlers added here are the ones run when those fields are
 * raised. In this code only Logout raises one. The other actions do nothing, and the getters
 * return fixed values such as the channel "dev" and logging turned on.
 */
using System;

namespace Nirvana
{
	public static class ChannelAgent
	{
		/// <summary>
		/// Add and remove combine into the ChannelAgentEvent field, so removing a handler that was
		/// never added leaves the field unchanged.
		/// </summary>
		public static event Action<bool> InitializedEvent {
			add { ChannelAgentEvent.InitializedEvent += value; }
			remove { ChannelAgentEvent.InitializedEvent -= value; }
		}

		public static event Action<string> LoginEvent
		{
			add { ChannelAgentEvent.LoginEvent += value;}
			remove { ChannelAgentEvent.LoginEvent -= value;}
		}

		public static event Action<string> ReserveEvent
		{
			add { ChannelAgentEvent.ReserveEvent += value;}
			remove { ChannelAgentEvent.ReserveEvent -= value;}
		}

		public static event Action LogoutEvent
		{
			add { ChannelAgentEvent.LogoutEvent += value;}
			remove { ChannelAgentEvent.LogoutEvent -= value;}
		}

		public static event Action ExitEvent
		{
			add { ChannelAgentEvent.ExitEvent += value;}
			remove { ChannelAgentEvent.ExitEvent -= value;}
		}

		public static event Action<bool, string> PayEvent
		{
			add { ChannelAgentEvent.PayEvent += value;}
			remove { ChannelAgentEvent.PayEvent -= value;}
		}

		public static string GetChannelID ()
		{
			// The channel identifier is the constant "dev", while the other string getters here
			// return empty strings.
			return "dev";
		}

		public static string GetAgentID ()
		{
			return string.Empty;
		}

		public static string GetAliasPathMapPath ()
		{
			return string.Empty;
		}

		public static string GetEncryptKey ()
		{
			return string.Empty;
		}

		public static bool GetOutlog ()
		{
			return true;
		}

		public static string GetInitUrl ()
		{
			return string.Empty;
		}

		public static string GetInitData ()
		{
			return string.Empty;
		}

		public static void Initialize ()
		{
		}

		public static void Login (ChannelUserInfo userInfo)
		{
		}

		public static void Reserve (string reserveContent)
		{
		}

		public static void Logout (ChannelUserInfo userInfo)
		{
			// The null check skips the call when no handler is subscribed, because invoking a null
			// delegate throws NullReferenceException. The userInfo argument is not read.
			if (ChannelAgentEvent.LogoutEvent != null)
				ChannelAgentEvent.LogoutEvent ();
		}

		public static void Pay (ChannelUserInfo userInfo, string orderID, string productID, double amount)
		{
		}

		public static void ReportEnterZone (ChannelUserInfo userInfo)
		{
		}

		public static void ReportCreateRole (ChannelUserInfo userInfo)
		{
		}

		public static void ReportLoginRole (ChannelUserInfo userInfo)
		{
		}

		public static void ReportLogoutRole (ChannelUserInfo userInfo)
		{
		}

		public static void ReportLevelUp (ChannelUserInfo userInfo)
		{
		}

		public static void FacebookActive (string type)
		{
		}

        public static void CloseSplash()
        {
        }

        public static void OpenGameCommunity(ChannelUserInfo userInfo)
        {
        }
	}
}
