using System;

namespace Nirvana
{
	/// <summary>
	/// Subscription token: Dispose runs the unsubscribe action once.
	/// </summary>
	public class SignalHandle : IDisposable
	{
		private Action unsubscribe;

		public SignalHandle(Action unsubscribe)
		{
			this.unsubscribe = unsubscribe;
		}

		public void Dispose()
		{
			Action action = unsubscribe;
			unsubscribe = null;
			if (action != null)
				action();
		}
	}
}
