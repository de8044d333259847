/*
 * Internal delegate fields behind ChannelAgent's events; only code in this assembly can raise or
 * clear them directly.
 */
using System;

namespace Nirvana {
	static class ChannelAgentEvent
	{
		public static Action<bool> InitializedEvent;
		public static Action<string> LoginEvent;
		public static Action<string> ReserveEvent;
		public static Action LogoutEvent;
		public static Action ExitEvent;
		public static Action<bool, string> PayEvent;
	}
}
