/*
 * Carries role, zone and product values for the channel calls. GetJson writes them as one JSON
 * object with a key per property, and puts RoleCapability under the key roleCapability.
 */
namespace Nirvana
{
	public sealed class ChannelUserInfo
	{
		public int ZoneID{ get; set; }

		public string ZoneName{ get; set; }

		public int RoleID{ get; set; }

		public string RoleName{ get; set; }

		public int RoleLevel{ get; set; }

		public int Currency{ get; set; }

		public int Diamond{ get; set; }

		public int VIP{ get; set; }

		public string GuildName{ get; set; }

		public string UserID{ get; set; }

		public long CreateTime{ get; set; }

		public string ProductName{ get; set; }

		public string ProductDesc{ get; set; }

		public string Ratio{ get; set; }

		public string paramStr{ get; set; }

		public string RoleCapability{ get; set; }

		/// <summary>
		/// Builds JSON by string formatting, escaping backslashes and double quotes in text
		/// fields. CreateTime is emitted quoted, as a string, while other
		/// numbers are bare. Doubled braces are literal braces in string.Format.
		/// </summary>
		internal string GetJson ()
		{
			// Example: ZoneID 3 and RoleName He said "hi" give "ZoneID": 3 and "RoleName": "He
			// said \"hi\"". A null text field formats as an empty string inside its quotes.
			return string.Format (
				"{{" +
				"\"ZoneID\": {0}, " +
				"\"ZoneName\": \"{1}\", " +
				"\"RoleID\": {2}, " +
				"\"RoleName\": \"{3}\", " +
				"\"RoleLevel\": {4}, " +
				"\"Currency\": {5}, " +
				"\"Diamond\": {6}, " +
				"\"VIP\": {7}, " +
				"\"GuildName\": \"{8}\", " +
				"\"UserID\": \"{9}\", " +
				"\"CreateTime\": \"{10}\"," +
				"\"ProductName\": \"{11}\", " +
				"\"ProductDesc\": \"{12}\", " +
				"\"Ratio\": \"{13}\", " +
				"\"paramStr\": \"{14}\", " +
				"\"roleCapability\": \"{15}\"" +
				"}}",
				this.ZoneID, Escape (this.ZoneName), this.RoleID, 
				Escape (this.RoleName), this.RoleLevel, this.Currency,
				this.Diamond, this.VIP, Escape (this.GuildName),
				Escape (this.UserID), this.CreateTime, Escape (this.ProductName), 
				Escape (this.ProductDesc), Escape (this.Ratio), Escape (this.paramStr), Escape (this.RoleCapability)
				);
		}

		private static string Escape (string s)
		{
			// Backslashes are doubled before quotes are escaped. In the other order, the backslash
			// added before a quote would be doubled too, giving \\" and closing the string early.
			// Example: a\b"c becomes a\\b\"c.
			return s == null ? null : s.Replace ("\\", "\\\\").Replace ("\"", "\\\"");
		}
	}
}
