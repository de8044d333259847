/*
 * Registers with QualityConfig in Awake and sets the object's active state from the current tier,
 * then again on each change. The registration lasts until OnDestroy, so an object switched off
 * here can switch itself back on.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// Keeps its GameObject active only at the listed quality levels.
	/// </summary>
	public class QualityControlActive : MonoBehaviour
	{
		public List<int> ActiveLevels = new List<int>();

		private LinkedListNode<System.Action> listenNode;

		private void Awake()
		{
			listenNode = QualityConfig.ListenQualityChanged(Apply);
			Apply();
		}

		private void OnDestroy()
		{
			if (listenNode != null)
				QualityConfig.UnlistenQualtiy(listenNode);
			listenNode = null;
		}

		private void Apply()
		{
			gameObject.SetActive(ActiveLevels.Contains(QualityConfig.QualityLevel));
		}
	}
}
