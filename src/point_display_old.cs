/*
 * Each frame, sets the text's size and pixel offset and writes a two-line counter: "Fragments
 * found:", then level_changer.actual_score over point_display.all_fragments.
 */
using System;
using UnityEngine;

[Serializable]
public class point_display_old : MonoBehaviour
{
	public static int all_fragments;

	public int font_size;

	public int offset_x;

	public int offset_y;

	public point_display_old()
	{
		font_size = 20;
		offset_x = -150;
		offset_y = 100;
	}

	public virtual void Update()
	{
		guiText.fontSize = font_size;
		// The offset is in screen pixels, so the default shifts the text 150 left and 100 up.
		guiText.pixelOffset = new Vector2(offset_x, offset_y);
		guiText.text = "Fragments found:" + "\n";
		guiText.text = guiText.text + level_changer.actual_score + "/" + point_display.all_fragments;
	}

	public virtual void Main()
	{
	}
}
