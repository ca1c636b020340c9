/*
 * While activated, each GUI pass rewrites a GUIText with a "level complete!" banner and the
 * completion percentage read from level_changer_score_display, sized relative to the screen.
 */
using UnityEngine;

[System.Serializable]
public class level_changer_score_display_02 : MonoBehaviour
{

	public bool activated;

	public bool use_black_color;

	public void OnGUI()
	{
		if (activated)
		{
			// Offsets scale from a 1440x900 layout with integer division: at 1920x1080 this gives
			// (-420, 396) and a font size of 79.
			guiText.pixelOffset = new Vector2(Screen.width * -315 / 1440, Screen.height * 330 / 900);
			guiText.fontSize = 66 * Screen.height / 900;
			if (use_black_color)
			{
				guiText.material.color = Color.black;
			}
			else if (!use_black_color)
			{
				guiText.material.color = Color.white;
			}
		    guiText.text = "level complete!" + "\n\n\n\n\n\n\n"; 
			guiText.text = guiText.text + ("                   " + level_changer_score_display.completion + "%" + "\n\n\n"); 
		}
	}

	public virtual void Main()
	{
	}
}
