using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace Nirvana
{
	/// <summary>
	/// Downloads the image at URL into the RawImage on the same object.
	/// </summary>
	public class LoadRawImageURL : MonoBehaviour
	{
		public string url;

		public string URL
		{
			get { return url; }
			set
			{
				url = value;
				if (isActiveAndEnabled)
					StartCoroutine(Load(value));
			}
		}

		private void Start()
		{
			if (!string.IsNullOrEmpty(url))
				StartCoroutine(Load(url));
		}

		private IEnumerator Load(string target)
		{
			UnityWebRequest request = UnityWebRequestTexture.GetTexture(target);
			yield return request.SendWebRequest();
			// A later URL wins over an answer that arrives late.
			if (target == url && request.result == UnityWebRequest.Result.Success)
			{
				RawImage image = GetComponent<RawImage>();
				if (image != null)
					image.texture = DownloadHandlerTexture.GetContent(request);
			}
			request.Dispose();
		}
	}
}
