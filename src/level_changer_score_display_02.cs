using UnityEngine;

[System.Serializable]
public class level_changer_score_display_02 : MonoBehaviour
{

	public bool activated;

	public bool use_black_color;

	/// <summary>
	/// Redrawn every GUI pass while activated. Positions and sizes are scaled from a 1440x900
	/// layout.
	/// </summary>
	public void OnGUI()
	{
		var on_state = true;
		if (activated == on_state)
		{
			((GUIText)guiText).pixelOffset = new Vector2(Screen.width * -315 / 1440, Screen.height * 330 / 900);
			((GUIText)guiText).fontSize = 66 * Screen.height / 900;
			if (use_black_color == on_state)
			{
				((GUIText)guiText).material.color = Color.black;
			}
			else if (!use_black_color)
			{
				((GUIText)guiText).material.color = Color.white;
			}
		    ((GUIText)guiText).text = "level complete!" + "\n\n\n\n\n\n\n"; 
			((GUIText)guiText).text = ((GUIText)guiText).text + ("                   " + level_changer_score_display.completion + "%" + "\n\n\n"); 
		}
	}

	public virtual void Main()
	{
	}
}
