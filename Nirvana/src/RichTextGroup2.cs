using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Nirvana
{
	/// <summary>
	/// A run of texts and inline objects under this transform. Texts come from and go back to a
	/// shared pool container; objects added by callers go back through the pool's delete action.
	/// </summary>
	public class RichTextGroup2 : MonoBehaviour
	{
		private static Transform poolContainer;
		private static Action<GameObject> deleteAction;

		private readonly List<GameObject> texts = new List<GameObject>();
		private readonly List<GameObject> objects = new List<GameObject>();

		public static void SetPool(Transform container, Action<GameObject> delAction)
		{
			poolContainer = container;
			deleteAction = delAction;
		}

		public void Clear()
		{
			foreach (GameObject text in texts)
			{
				if (poolContainer != null)
				{
					text.SetActive(false);
					text.transform.SetParent(poolContainer, false);
				}
				else
				{
					Destroy(text);
				}
			}
			texts.Clear();
			foreach (GameObject obj in objects)
			{
				if (deleteAction != null)
					deleteAction(obj);
			}
			objects.Clear();
		}

		public void AddText(string content)
		{
			GameObject go = TakeText();
			go.transform.SetParent(transform, false);
			go.SetActive(true);
			go.GetComponent<Text>().text = content;
			texts.Add(go);
		}

		public void AddObject(GameObject go)
		{
			go.transform.SetParent(transform, false);
			objects.Add(go);
		}

		private static GameObject TakeText()
		{
			if (poolContainer != null)
			{
				for (int i = 0; i < poolContainer.childCount; ++i)
				{
					GameObject pooled = poolContainer.GetChild(i).gameObject;
					if (pooled.GetComponent<Text>() != null)
						return pooled;
				}
			}
			GameObject go = new GameObject("RichText");
			go.AddComponent<Text>();
			return go;
		}
	}
}
