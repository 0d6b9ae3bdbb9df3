using UnityEngine;
using System.Collections;

public class LevelLoadFade : MonoBehaviour {

	/// <summary>
	/// Fades this object's full-screen texture to the colour over fadeLength seconds, or from it
	/// when fadeIn is set.
	/// </summary>
	public void FadeAndLoadLevel(Color color, float fadeLength, bool fadeIn)
	{
		StartCoroutine(Fade(color, fadeLength, fadeIn));
	}

	IEnumerator Fade(Color color, float fadeLength, bool fadeIn)
	{
		float elapsed = 0;
		while (elapsed < fadeLength)
		{
			elapsed += Time.deltaTime;
			float alpha = elapsed >= fadeLength ? 1 : elapsed / fadeLength;
			color.a = fadeIn ? 1 - alpha : alpha;
			GetComponent<GUITexture>().color = color;
			yield return null;
		}
	}
}
