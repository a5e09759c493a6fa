using UnityEngine;

/// <summary>
/// Fades the full-screen overlay, the CanvasGroup on the "Fade" object, toward opaque or clear.
/// </summary>
public class Fading : MonoBehaviour {
	public float fadeSeconds = 1f;
	private int fadeDir = -1;
	
	/// <summary>
	/// Starts fading toward opaque (1) or clear (-1) and returns the seconds the fade takes.
	/// </summary>
	public float BeginFade(int direction)
	{
		fadeDir = direction;
		return fadeSeconds;
	}
	
	void Update()
	{
		CanvasGroup overlay = GetComponent<CanvasGroup>();
		overlay.alpha = Mathf.Clamp01(overlay.alpha + fadeDir * Time.deltaTime / fadeSeconds);
	}
}
