using System;
using System.Collections.Generic;
using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// Name-to-widget table kept on a UI prefab, so code finds child widgets by name.
	/// </summary>
	public class UINameTable : MonoBehaviour
	{
		[Serializable]
		public struct BindPair
		{
			public string Name;
			public GameObject Widget;
		}

		[SerializeField]
		private List<BindPair> binds = new List<BindPair>();
		private Dictionary<string, GameObject> lookup;

		public Dictionary<string, GameObject> Lookup
		{
			get
			{
				if (lookup == null)
				{
					lookup = new Dictionary<string, GameObject>(StringComparer.Ordinal);
					foreach (BindPair pair in binds)
						lookup[pair.Name] = pair.Widget;
				}
				return lookup;
			}
		}

		/// <summary>
		/// Adds a name; returns false and keeps the old widget when the name is taken.
		/// </summary>
		public bool Add(string name, GameObject widget)
		{
			if (Lookup.ContainsKey(name))
				return false;
			binds.Add(new BindPair { Name = name, Widget = widget });
			lookup[name] = widget;
			return true;
		}

		public int GetCount()
		{
			return binds.Count;
		}

		public BindPair GetBindPair(int index)
		{
			return binds[index];
		}

		public GameObject Find(string name)
		{
			GameObject widget;
			Lookup.TryGetValue(name, out widget);
			return widget;
		}
	}
}
