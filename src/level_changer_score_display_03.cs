/*
 * Shows one randomly chosen tip while activated. Update draws the tip number once and keeps it for
 * the component's lifetime. OnGUI rebuilds the GUIText on each GUI pass from that number, scaled
 * to the screen from a 1440x900 layout and drawn in black or white.
 */
using UnityEngine;

[System.Serializable]
public class level_changer_score_display_03 : MonoBehaviour
{

	public bool activated;

	public bool use_black_color;

	/// <summary>
	/// Tip number: Random.Range with integer bounds excludes the upper bound, so once drawn this
	/// holds 1 to 19, and it stays 0 until the first Update.
	/// </summary>
	private int tip_decider;

	private bool tip_chosen;

	public void Update()
	{
		// The tip_chosen latch makes the draw happen only on the first Update, so the shown tip
		// does not change from frame to frame.
		if (!tip_chosen)
		{
			tip_decider = UnityEngine.Random.Range(1, 20);
			tip_chosen = true;
		}
	}

	public void OnGUI()
	{
		if (activated)
		{
			// Integer arithmetic: at 1440x900 the text sits at (-460, -270) with font size 42, and
			// both scale linearly with the screen size.
			guiText.pixelOffset = new Vector2(Screen.width * -460 / 1440, Screen.height * -270 / 900);
			guiText.fontSize = 42 * Screen.height / 900;
			if (use_black_color)
			{
				guiText.material.color = Color.black;
			}
			else if (!use_black_color)
			{
				guiText.material.color = Color.white;
			}
			// The text is cleared first so each pass shows only the current tip; while tip_decider
			// is still 0, no branch below matches and the text stays empty.
			guiText.text = string.Empty;
			// Greater-or-equal here catches 19, the highest value the draw can produce; every
			// other branch matches exactly one value, and the "\n" pieces split the longer tips
			// over two lines.
			if (tip_decider >= 19)
			{
				guiText.text = guiText.text + ("you can see your score of each level in the" + "\n" + "'select level'-menu.");
			}
			else if (tip_decider == 18)
			{
				guiText.text = guiText.text + "tip: your speed in half-pipes is increased.";
			}
			else if (tip_decider == 17)
			{
				guiText.text = guiText.text + "tip: protect your balls. it usually helps.";
			}
			else if (tip_decider == 16)
			{
				guiText.text = guiText.text + ("even if you aced a level, there still might be" + "\n" + "secrets or fragments undiscovered.");
			}
			else if (tip_decider == 15)
			{
				guiText.text = guiText.text + "tip: you can also play using the wsad-keys.";
			}
			else if (tip_decider == 14)
			{
				guiText.text = guiText.text + "tip: you can turn off the music by pressing m.";
			}
			else if (tip_decider == 13)
			{
				guiText.text = guiText.text + ("tip: pressing esc will save your progress and" + "\n" + "return you to the main-menu.");
			}
			else if (tip_decider == 12)
			{
				guiText.text = guiText.text + "tip: you can restart a level anytime by pressing r.";
			}
			else if (tip_decider == 11)
			{
				guiText.text = guiText.text + "tip: you 'ace' a level by scoring at least 90%.";
			}
			else if (tip_decider == 10)
			{
				guiText.text = guiText.text + "there are 8 trophies in total. can you get them all?";
			}
			else if (tip_decider == 9)
			{
				guiText.text = guiText.text + ("tip: if your progress is high enough, you will gain a" + "\n" + "higher rank.");
			}
			else if (tip_decider == 8)
			{
				guiText.text = guiText.text + ("tip: there are 10 ranks in total. can you reach the" + "\n" + "highest?");
			}
			else if (tip_decider == 7)
			{
				guiText.text = guiText.text + ("visit the creator by googling" + "\n" + "'example dev journal'.");
			}
			else if (tip_decider == 6)
			{
				guiText.text = guiText.text + ("every level contains a secret. it might take you" + "\n" + "some time to find them all.");
			}
			else if (tip_decider == 5)
			{
				guiText.text = guiText.text + ("you can return later to collect secrets you might" + "\n" + "have missed.");
			}
			else if (tip_decider == 4)
			{
				guiText.text = guiText.text + ("every level you have visited can be accessed" + "\n" + "directly via the 'select level'-menu.");
			}
			else if (tip_decider == 3)
			{
				guiText.text = guiText.text + ("have you done everything and are getting bored?" + "\n" + "you can reset your progress and start over!");
			}
			else if (tip_decider == 2)
			{
				guiText.text = guiText.text + ("watch the level-names. sometimes they give hints" + "\n" + "for success.");
			}
			else if (tip_decider == 1)
			{
				guiText.text = guiText.text + "tip: there are many ways to reach a high score.";
			}	
		}
	}

	public virtual void Main()
	{
	}
}
