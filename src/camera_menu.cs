/*
 * Turns the object this sits on with iTween. At start it either goes straight to y 63 when the
 * PlayerPrefs flag says the menu was reopened from elsewhere, clearing that flag, or waits, turns
 * to y 337, waits again and turns to y 63. OnSelected(true) picks a target orientation from the
 * static camera_target, then resets that to 0, and OnSelected(false) turns back to
 * rotation_target_back with x and z at zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class camera_menu : MonoBehaviour
{
	public float rotation_target_credits = 190;
	public float rotation_target_achievements = 90;
	public float rotation_target_level = 90;
	public int rotation_target_back = 0;

	public int rotation_target_level_ch02;

	public float rotation_time = 0.5f;

	/// <summary>
	/// Static, so it is shared by every instance and must be set before OnSelected(true) is called.
	/// </summary>
	public static int camera_target = 0;


	public float start_delay = 3.0f;

	//--------- Fucntion called when the game is loadad
	public virtual IEnumerator Start () 
	{
		//proveri jestli jsi se vratil z leveru
		if ( PlayerPrefs.GetInt("pref_main_menu_load_external") == 1 ) 
		{
			Screen.showCursor = false;
			var Hash = new Hashtable();
			Hash.Add("y",63);
			Hash.Add("time",rotation_time);

			// rotateTo only starts the turn and returns at once, so the cursor lines around it run
			// without waiting for the turn to end.
			iTween.rotateTo( gameObject, Hash);

			PlayerPrefs.SetInt("pref_main_menu_load_external",0); // done so the animation doesn't happen again
			Screen.showCursor = true;

		}
		else 
		{

		Screen.showCursor = false;

		// With start_delay 3 and rotation_time 0.5, the first turn starts at 3 s and ends at 3.5
		// s, and the second starts at 6.5 s.
		yield return new WaitForSeconds(start_delay);
		var Hash1 = new Hashtable();
			Hash1.Add("y",337);
			Hash1.Add("time",rotation_time);
		iTween.rotateTo( gameObject, Hash1);

		yield return new WaitForSeconds(start_delay);
			var Hash2 = new Hashtable();
			Hash2.Add("y",63);
			Hash2.Add("time",rotation_time);

		iTween.rotateTo( gameObject, Hash2);

		Screen.showCursor = true;

		}
		
	}

	//--------- Fucntion called on every frame update
	public virtual void  Update () 
	{
	
	}

	//--------- Fucntion called when the object is selected by the cursor
	public virtual void  OnSelected ( bool on  ) 
	{
		if(on)
		{
				// Any other value, including 0, leaves the camera still and camera_target
				// unchanged.
				if(camera_target == 3)
				{
					var Hash = new Hashtable();
					Hash.Add("y",345);
					Hash.Add("time",rotation_time);
					iTween.rotateTo( gameObject, Hash);
					camera_target = 0;
				}
				else if(camera_target == 4) 
				{
					var Hash7 = new Hashtable();
					Hash7.Add("x",63);
					Hash7.Add("y",90);
					Hash7.Add("z",0);
					Hash7.Add("time",rotation_time);
					iTween.rotateTo( gameObject, Hash7);
					camera_target = 0;
				}
				else if(camera_target == 5) 
				{
					var Hash6 = new Hashtable();
					Hash6.Add("x",0);
					Hash6.Add("y",180);
					Hash6.Add("z",0);
					Hash6.Add("time",rotation_time);
					iTween.rotateTo( gameObject, Hash6);
					camera_target = 0;
				}
				



				else if(camera_target == 6) 
				{
					var Hash2 = new Hashtable();
					Hash2.Add("x",280);
					Hash2.Add("time",rotation_time);
					iTween.rotateTo( gameObject, Hash2);
					camera_target = 0;
				}
				else if(camera_target == 7) 
				{
					var Hash3 = new Hashtable();
					Hash3.Add("y",265);
					Hash3.Add("time",rotation_time);
					iTween.rotateTo( gameObject, Hash3);
					camera_target = 0;
				}
				else if(camera_target == 8) 
				{
					var Hash1 = new Hashtable();
					Hash1.Add("x",85);
					Hash1.Add("y",90);
					Hash1.Add("z",0);
					Hash1.Add("time",rotation_time);
					iTween.rotateTo( gameObject, Hash1);
					camera_target = 0;
				}
		}
		else
		{
			
			// x and z are zeroed as well, which undoes the pitch set by targets 4, 6 and 8.
			var Hash_back = new Hashtable(); // return to original orientation
			Hash_back.Add("y",rotation_target_back);
			Hash_back.Add("x",0);
			Hash_back.Add("z",0);
			Hash_back.Add("time",rotation_time);
			iTween.rotateTo( gameObject, Hash_back);
			camera_target = 0;
		}
	}
	public virtual void Main (){}
}
