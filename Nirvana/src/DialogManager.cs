/*
 * No dialog appears. Each method at once runs its button or confirm listener, never the cancel
 * listener, and a null listener throws.
 */
using System;

namespace Nirvana
{
	public static class DialogManager
	{
		public static void ShowMessage (string title, string message,
										string buttonLabel, Action buttonListener)
		{
			buttonListener ();
		}

		public static void ShowConfirm (
			string title, string message,
			string confirmLabel, Action confirmListener,
			string cancelLabel, Action cancelListener)
		{
			confirmListener ();
		}
	}
}
