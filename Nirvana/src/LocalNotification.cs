/*
 * The scheduling and cancel calls return without scheduling or cancelling anything.
 */
namespace Nirvana {
	public static class LocalNotification
	{
		/// <summary>
		/// Values count up from Era = 0 in the order declared, so Year is 1 and Quarter is 8.
		/// </summary>
		public enum CalendarUnit
		{
			Era = 0,
			Year,
			Month,
			Day,
			Hour,
			Minute,
			Second,
			Week,
			Quarter
		}

		public static void SendNotification (int id, long triggerAtMillis, string title, string message)
		{
			
		}
		
		public static void SendRepeatingNotification (int id, long triggerAtMillis, 
			CalendarUnit repeatInterval, string title, string message)
		{

		}

		public static void CancelNotification (int id)
		{
			
		}

		public static void CancelAllNotifications (int maxID = 50)
		{
			
		}
	}
}
