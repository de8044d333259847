using System;

namespace Nirvana
{
	/// <summary>
	/// Subscription token bound to Lua; nothing here hands one out, so Dispose has nothing to undo.
	/// </summary>
	public class SignalHandle : IDisposable
	{
		public void Dispose()
		{
		}
	}
}
