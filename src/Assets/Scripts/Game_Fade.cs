/*
 * Fades the screen to black. StartFade reuses the first live Game_Fade or creates one and starts
 * it. Update raises alpha by deltaTime / FadeTime up to 1, and OnGUI draws a full-screen black
 * texture at that alpha.
 */
using System;
using UnityEngine;
[Serializable]
public class Game_Fade : MonoBehaviour
{
	public float FadeTime;
	float mAlpha;
	bool mFading;
	public Game_Fade()
	{
		this.FadeTime = 1f;
	}
	public static void StartFade()
	{
		UnityEngine.Object[] fades = UnityEngine.Object.FindObjectsOfType(typeof(Game_Fade));
		Game_Fade fade = fades.Length > 0 ? (Game_Fade)fades[0] : (Game_Fade)new GameObject("Game Fade").AddComponent(typeof(Game_Fade));
		fade.mFading = true;
	}
	public virtual void Update()
	{
		if (this.mFading)
		{
			this.mAlpha = Mathf.Clamp01(this.mAlpha + Time.deltaTime / this.FadeTime);
		}
	}
	public virtual void OnGUI()
	{
		if (this.mFading)
		{
			GUI.color = new Color(0f, 0f, 0f, this.mAlpha);
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Texture2D.whiteTexture);
		}
	}
}
