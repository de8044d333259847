using System;

namespace Nirvana
{
	/// <summary>
	/// One quality tier of QualityConfig.
	/// </summary>
	[Serializable]
	public class QualityLevel
	{
		public string Name;
	}
}
