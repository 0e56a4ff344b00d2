// Stand-in for the Unity engine's UI Image and Text: the fill and the text that the game sets.
using System;

namespace UnityEngine.UI
{
	public class Image : Component
	{
		float fill = 1f;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0f, 1f); }
		}
	}

	public class Text : Component
	{
		public string text = "";
	}
}
