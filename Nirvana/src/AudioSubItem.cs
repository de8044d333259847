using System;
using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// One clip of an AudioItem with its playing settings.
	/// </summary>
	[Serializable]
	public class AudioSubItem
	{
		public AudioClip Clip;
		public float Volume = 1f;
		public float Pitch = 1f;
		public float Weight = 1f;
		public bool Loop;
	}
}
