/*
 * Holds the quality tiers and a static current tier, and notifies registered listeners. Instance
 * loads the asset from Resources on first use; ClearInstance drops it so the next read loads it
 * again. Setting QualityLevel notifies only on a real change, while enabling the asset or calling
 * ForceOnEnable notifies every time. ListenQualityChanged returns its linked-list node as the
 * handle for UnlistenQualtiy. The render switches are static values written by their setters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// Quality tiers, the current tier and the global render switches. Listeners hear each change
	/// of the current tier.
	/// </summary>
	public class QualityConfig : ScriptableObject
	{
		public QualityLevel[] Levels = new QualityLevel[0];

		private static QualityConfig instance;
		private static int qualityLevel;
		private static LinkedList<Action> listeners = new LinkedList<Action>();

		private static bool enableShadow = true;
		private static bool enableScreenShadow = true;
		private static bool isUseRemakeEffect;
		private static float mainRTFactor = 1f;
		private static bool isUseFullResolution;
		private static bool isUseHdr;
		private static float mainCameraScale = 1f;
		private static bool isDynamicSimulationSpeedOff;
		private static bool isDisableAllEffect;
		private static bool isDisableEffectLODTexture;
		private static bool isUseUILod;

		private bool shadowEnabled = true;
		private bool screenShadowEnabled = true;

		/// <summary>
		/// The asset Resources holds as "QualityConfig", or an empty one.
		/// </summary>
		public static QualityConfig Instance
		{
			get
			{
				// This also holds when the cached asset has been destroyed, since Unity reports
				// that as null.
				if (instance == null)
				{
					instance = Resources.Load<QualityConfig>("QualityConfig");
					// Without the resource an empty config is used; it has no Levels, so
					// GetLevel(int) on it throws.
					if (instance == null)
						instance = CreateInstance<QualityConfig>();
				}
				return instance;
			}
			set { instance = value; }
		}

		public static int QualityLevel
		{
			get { return qualityLevel; }
			set
			{
				// Writing the same tier again returns here, so listeners are not called.
				if (qualityLevel == value)
					return;
				qualityLevel = value;
				NotifyChanged();
			}
		}

		public static void OnGameStop()
		{
			// Handles held elsewhere become detached; passing them to UnlistenQualtiy afterwards
			// has no effect.
			listeners.Clear();
		}

		public static void ClearInstance()
		{
			instance = null;
		}

		public static LinkedListNode<Action> ListenQualityChanged(Action action)
		{
			return listeners.AddLast(action);
		}

		public static void UnlistenQualtiy(LinkedListNode<Action> node)
		{
			// A node from another list, or one already removed (its List is then null), is left
			// alone, so unlistening twice does nothing.
			if (node.List == listeners)
				listeners.Remove(node);
		}

		/// <summary>
		/// Each setter only stores its value; no listener is notified.
		/// </summary>
		public static void SetEnableShadow(bool value) { enableShadow = value; }
		public static void SetEnableScreenShadow(bool value) { enableScreenShadow = value; }
		public static void SetIsUseRemakeEffect(bool value) { isUseRemakeEffect = value; }
		public static void SetMainRTFactor(float value) { mainRTFactor = value; }
		public static void SetIsUseFullResolution(bool value) { isUseFullResolution = value; }
		public static void SetIsUseHdr(bool value) { isUseHdr = value; }
		public static void SetMainCameraScale(float value) { mainCameraScale = value; }
		public static void SetIsDynamicSimulationSpeedOff(bool value) { isDynamicSimulationSpeedOff = value; }
		public static void SetIsDisableAllEffect(bool value) { isDisableAllEffect = value; }
		public static void SetIsDisableEffectLODTexture(bool value) { isDisableEffectLODTexture = value; }
		public static void SetIsUseUILod(bool value) { isUseUILod = value; }

		public QualityLevel GetLevel(int level)
		{
			// An index outside Levels throws IndexOutOfRangeException.
			return Levels[level];
		}

		public QualityLevel GetLevel(string name)
		{
			// Names are compared exactly; the first match wins and null means no tier has that
			// name.
			foreach (QualityLevel level in Levels)
			{
				if (level.Name == name)
					return level;
			}
			return null;
		}

		/// <summary>
		/// Applies the current tier again, as enabling the asset does.
		/// </summary>
		public void ForceOnEnable()
		{
			OnEnable();
		}

		public void EnableShadow(bool enable)
		{
			// This is a per-asset field, separate from the static value that SetEnableShadow
			// writes.
			shadowEnabled = enable;
		}

		public void EnableScreenShadow(bool enable)
		{
			screenShadowEnabled = enable;
		}

		private void OnEnable()
		{
			// Listeners are called even if the tier has not changed.
			NotifyChanged();
		}

		private static void NotifyChanged()
		{
			// A listener may unlisten itself while being called.
			LinkedListNode<Action> node = listeners.First;
			while (node != null)
			{
				// Next is read before the call because a removed node's Next becomes null, which
				// would end the walk early.
				LinkedListNode<Action> next = node.Next;
				node.Value();
				node = next;
			}
		}
	}
}
