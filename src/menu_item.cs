/*
 * Drives one clickable 3D menu object: its button_id picks how it looks, what its TextMesh shows
 * and what a click does, all keyed off integer and string flags saved in PlayerPrefs. Main sets
 * the item up once: it resets the saved stats on the first run, can hide the item for a delay, and
 * then picks the starting material and text from the saved flags. Main also sets text_activated,
 * and until that happens Update never writes display_text to the TextMesh. OnMouseEnter and
 * OnMouseExit swap the material and display_text between the hover and resting states, and
 * OnMouseOver starts the button_action coroutine on a click. button_action moves the shared menu
 * camera through camera_menu and the_camera, loads a scene after the camera's rotation_time,
 * quits, or rewrites the saved flags through reset_stats or unlock_level and reloads the main_menu
 * scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One component per menu object. Nearly every method branches on button_id, so the same script
/// serves the level buttons, the achievement items, the stat readouts and the navigation buttons,
/// each told apart only by the number set on the instance.
/// </summary>
[System.Serializable]
public class menu_item : MonoBehaviour
{
	/// <summary>
	/// Distance in world units along z that OnSelected adds with iTween.moveAdd. The same value is
	/// subtracted when deselected, so a true call followed by a false call returns the item to its
	/// start; with the default of 1 that is z +1 and then z -1.
	/// </summary>
	public int move_distance = 1;
	/// <summary>
	/// Duration in seconds of each OnSelected tween, used for both directions.
	/// </summary>
	public float move_time = 0.5f;
	/// <summary>
	/// Menu camera driven by button_action. Its OnSelected is called after the static
	/// camera_menu.camera_target is set, and its rotation_time is how long the play, level and quit
	/// branches wait before loading or quitting.
	/// </summary>
	public camera_menu the_camera;
	/// <summary>
	/// Resting material. Main and OnMouseExit apply it to items whose flag marks them unlocked and
	/// to items that have no flag at all.
	/// </summary>
	public Material shader1;
	/// <summary>
	/// Hover material, set first in OnMouseEnter. A locked item replaces it with
	/// shader3_deactivated later in the same call, so it only shows on unlocked or unflagged items.
	/// </summary>
	public Material shader2;
	/// <summary>
	/// Material for items whose PlayerPrefs flag reads 0. Main, OnMouseEnter and OnMouseExit all
	/// apply it, so a locked item keeps this look whether or not it is hovered.
	/// </summary>
	public Material shader3_deactivated;
	/// <summary>
	/// Second object whose renderer Main hides and shows together with this one during a delayed
	/// activation.
	/// </summary>
	public GameObject shell;
	/// <summary>
	/// Played once through the object's AudioSource on mouse enter, and only after text_activated
	/// is set.
	/// </summary>
	public AudioClip sound_clip;
	/// <summary>
	/// Selects the branch taken in every method. IDs 31 to 39 and 310 to 330 each map to one level_
	/// key and scene, 41 to 48 map to pref_achievement_01 to _08, 411 to 414 to the stat counters,
	/// and 51 to 59 to a smaller font. IDs 1 to 7, 99, 401, 402 and 666 map to click actions, and 8
	/// to the rank text. An ID with no matching branch shows show_text_standard and does nothing on
	/// click.
	/// </summary>
	public int button_id = 1;
	/// <summary>
	/// Its TextMesh component receives display_text every frame once text_activated is true. Main
	/// also blanks it during a delayed activation and sets its font size for IDs 51 to 59.
	/// </summary>
	public TextMesh text_object;
	/// <summary>
	/// Starting text for every item. Main copies it into display_text before any ID-specific text
	/// replaces it, and writes it straight to the mesh when a delayed activation ends.
	/// </summary>
	public string show_text_standard = "test";
	/// <summary>
	/// Resting text for an unlocked level or earned achievement, shown after Main and after each
	/// mouse exit. Main overwrites the inspector value for IDs 41 to 48.
	/// </summary>
	public string show_text_extended = "description";
	/// <summary>
	/// Hover text for unlocked levels and earned achievements. Main overwrites it for IDs 41 to 48,
	/// and for level IDs whose progress key is nonzero, so the inspector value only survives on a
	/// level item with zero progress.
	/// </summary>
	public string show_text_mouseover = "mouseover";
	/// <summary>
	/// Text that Update pushes into the TextMesh each frame. The mouse handlers change only this
	/// field, and the change becomes visible on the next Update.
	/// </summary>
	string display_text = string.Empty;
	bool button_activated;
	/// <summary>
	/// When true, Main hides the item and its shell, blanks the text and waits before revealing
	/// them.
	/// </summary>
	public bool delayed_activation;
	/// <summary>
	/// Gate for Update and the hover sound. It stays false until Main finishes or skips its delay,
	/// so nothing overwrites the blank text while the item is hidden.
	/// </summary>
	bool text_activated;
		
	/// <summary>
	/// Slides the object along z with iTween.moveAdd: true moves it by move_distance and false by
	/// the negative, each over move_time seconds. Because moveAdd offsets from the current
	/// position, two true calls in a row leave it two steps out, so callers need to pair true with
	/// false to bring it back.
	/// </summary>
	public virtual void OnSelected( bool on ) 
	{		
		if( on ) 
		{
			iTween.moveAdd( gameObject, new Hashtable {
				{ "z", move_distance },
				{ "time", move_time } } );
		}
		else
		{
			// Mirror of the branch above; with the default move_distance of 1 this adds z -1 over
			// move_time seconds.
			iTween.moveAdd( gameObject, new Hashtable {
				{ "z", -move_distance },
				{ "time", move_time } } );
		}
	}
		
	/// <summary>
	/// Unity calls this every frame while the cursor is over the collider. Only the frame Fire1 is
	/// pressed starts button_action, so holding it starts one action.
	/// </summary>
	public virtual void OnMouseOver()
	{
		if( Input.GetButtonDown("Fire1") )
			StartCoroutine(button_action());
	}
	
	/// <summary>
	/// Copies display_text into the TextMesh every frame, so any method that assigns display_text
	/// takes effect on the next frame. Before text_activated is set nothing is written, which keeps
	/// the blank text that Main sets during a delayed activation.
	/// </summary>
	public virtual void Update() 
	{
		if( text_activated == true )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).text = display_text;
	}
	
	/// <summary>
	/// Sets the hover look in three passes, and the order matters: shader2 first, then hover text
	/// for unlocked items, then shader3_deactivated for locked items, which overrides shader2. A
	/// key that was never saved reads as 0 through PlayerPrefs.GetInt, so it counts as locked.
	/// Example: button 34 with level_104 at 1 gets shader2 and show_text_mouseover; with 0 it ends
	/// on shader3_deactivated and keeps its current text.
	/// </summary>
	public virtual void OnMouseEnter()
	{
		renderer.material = shader2;
								
		// The sound stays off until Main sets text_activated, so hovering an item that is still
		// waiting for a delayed reveal plays nothing.
		if( text_activated == true )
			audio.PlayOneShot( sound_clip ); 
		
		// Achievement items 41 to 48 switch to hover text only when their pref_achievement flag is
		// exactly 1.
		if( button_id == 41 && PlayerPrefs.GetInt( "pref_achievement_01" ) == 1 )
				display_text = show_text_mouseover;		
		if( button_id == 42 && PlayerPrefs.GetInt( "pref_achievement_02" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 43 && PlayerPrefs.GetInt( "pref_achievement_03" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 44 && PlayerPrefs.GetInt( "pref_achievement_04" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 45 && PlayerPrefs.GetInt( "pref_achievement_05" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 46 && PlayerPrefs.GetInt( "pref_achievement_06" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 47 && PlayerPrefs.GetInt( "pref_achievement_07" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 48 && PlayerPrefs.GetInt( "pref_achievement_08" ) == 1 )
				display_text = show_text_mouseover;				
								
		// Level items. Each ID is tied to one level_ key, and the ID order does not follow the key
		// numbers: 33 reads level_111 while 311 reads level_110. Any change must keep this table
		// in step with the matching tables below, in OnMouseExit, in button_action and in Main.
		if( button_id == 31 && PlayerPrefs.GetInt( "level_101" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 32 && PlayerPrefs.GetInt( "level_102b" ) == 1 )
				display_text = show_text_mouseover;		
		if( button_id == 33 && PlayerPrefs.GetInt( "level_111" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 34 && PlayerPrefs.GetInt( "level_104" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 35 && PlayerPrefs.GetInt( "level_106" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 36 && PlayerPrefs.GetInt( "level_107" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 37 && PlayerPrefs.GetInt( "level_108" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 38 && PlayerPrefs.GetInt( "level_107b" ) == 1 )
				display_text = show_text_mouseover;	
		if( button_id == 39 && PlayerPrefs.GetInt( "level_109" ) == 1 )
				display_text = show_text_mouseover;		
		if( button_id == 310 && PlayerPrefs.GetInt( "level_113" ) == 1 )
			display_text = show_text_mouseover;	
		if( button_id == 311 && PlayerPrefs.GetInt( "level_110" ) == 1 )
			display_text = show_text_mouseover;	
		if( button_id == 312 && PlayerPrefs.GetInt( "level_114" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 313 && PlayerPrefs.GetInt( "level_115" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 314 && PlayerPrefs.GetInt( "level_112" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 315 && PlayerPrefs.GetInt( "level_202" ) == 1 )
			display_text = show_text_mouseover;	
		if( button_id == 316 && PlayerPrefs.GetInt( "level_203" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 317 && PlayerPrefs.GetInt( "level_201" ) == 1 )
			display_text = show_text_mouseover;	
		if( button_id == 318 && PlayerPrefs.GetInt( "level_205" ) == 1 )
			display_text = show_text_mouseover;	
		if( button_id == 319 && PlayerPrefs.GetInt( "level_204" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 320 && PlayerPrefs.GetInt( "level_206" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 321 && PlayerPrefs.GetInt( "level_208" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 322 && PlayerPrefs.GetInt( "level_210" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 323 && PlayerPrefs.GetInt( "level_207" ) == 1 )
			display_text = show_text_mouseover;	
		if( button_id == 324 && PlayerPrefs.GetInt( "level_209" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 325 && PlayerPrefs.GetInt( "level_212" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 326 && PlayerPrefs.GetInt( "level_215" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 327 && PlayerPrefs.GetInt( "level_211" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 328 && PlayerPrefs.GetInt( "level_214" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 329 && PlayerPrefs.GetInt( "level_213" ) == 1 )
			display_text = show_text_mouseover;		
		if( button_id == 330 && PlayerPrefs.GetInt( "level_216" ) == 1 )
			display_text = show_text_mouseover;				
				
		// Buttons 2 and 3 share the level_101 flag and button 7 uses level_202. These get no hover
		// text change here, only the locked material.
		if( button_id == 2 && PlayerPrefs.GetInt( "level_101" ) == 0 )
				renderer.material = shader3_deactivated;			
		if( button_id == 3 && PlayerPrefs.GetInt( "level_101" ) == 0 )
				renderer.material = shader3_deactivated;	
		if( button_id == 7 && PlayerPrefs.GetInt( "level_202" ) == 0 )
				renderer.material = shader3_deactivated;	
		
		// Locked pass. It runs after shader2 was set at the top, so these assignments win for any
		// flag reading 0. A flag holding a value other than 0 or 1 leaves shader2 and the current
		// text in place.
		if( button_id == 41 && PlayerPrefs.GetInt( "pref_achievement_01" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 42 && PlayerPrefs.GetInt( "pref_achievement_02" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 43 && PlayerPrefs.GetInt( "pref_achievement_03" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 44 && PlayerPrefs.GetInt( "pref_achievement_04" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 45 && PlayerPrefs.GetInt( "pref_achievement_05" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 46 && PlayerPrefs.GetInt( "pref_achievement_06" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 47 && PlayerPrefs.GetInt( "pref_achievement_07" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 48 && PlayerPrefs.GetInt( "pref_achievement_08" ) == 0 )
			renderer.material = shader3_deactivated;	
								
		// Same level key table as the hover text block above, checked for 0 instead of 1.
		if( button_id == 31 && PlayerPrefs.GetInt( "level_101" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 32 && PlayerPrefs.GetInt( "level_102b" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 33 && PlayerPrefs.GetInt( "level_111" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 34 && PlayerPrefs.GetInt( "level_104" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 35 && PlayerPrefs.GetInt( "level_106" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 36 && PlayerPrefs.GetInt( "level_107" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 37 && PlayerPrefs.GetInt( "level_108" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 38 && PlayerPrefs.GetInt( "level_107b" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 39 && PlayerPrefs.GetInt( "level_109" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 310 && PlayerPrefs.GetInt( "level_113" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 311 && PlayerPrefs.GetInt( "level_110" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 312 && PlayerPrefs.GetInt( "level_114" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 313 && PlayerPrefs.GetInt( "level_115" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 314 && PlayerPrefs.GetInt( "level_112" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 315 && PlayerPrefs.GetInt( "level_202" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 316 && PlayerPrefs.GetInt( "level_203" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 317 && PlayerPrefs.GetInt( "level_201" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 318 && PlayerPrefs.GetInt( "level_205" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 319 && PlayerPrefs.GetInt( "level_204" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 320 && PlayerPrefs.GetInt( "level_206" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 321 && PlayerPrefs.GetInt( "level_208" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 322 && PlayerPrefs.GetInt( "level_210" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 323 && PlayerPrefs.GetInt( "level_207" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 324 && PlayerPrefs.GetInt( "level_209" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 325 && PlayerPrefs.GetInt( "level_212" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 326 && PlayerPrefs.GetInt( "level_215" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 327 && PlayerPrefs.GetInt( "level_211" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 328 && PlayerPrefs.GetInt( "level_214" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 329 && PlayerPrefs.GetInt( "level_213" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 330 && PlayerPrefs.GetInt( "level_216" ) == 0 )
			renderer.material = shader3_deactivated;				
	}
	
	/// <summary>
	/// Undoes the hover state. Every item first gets shader1, then each flagged ID picks
	/// shader3_deactivated or shader1 from its flag, and then unlocked items get show_text_extended
	/// back. Unlike OnMouseEnter, any nonzero flag counts as unlocked for the material here, while
	/// the text still needs the flag to be exactly 1.
	/// </summary>
	public virtual void OnMouseExit()
	{					
		renderer.material = shader1;
		
		// Without braces each else binds to the inner if, so every pair reads: flag 0 gives the
		// locked material, and any other value gives the resting one.
		if( button_id == 41 )
			if( PlayerPrefs.GetInt( "pref_achievement_01" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;
		if( button_id == 42 )
			if( PlayerPrefs.GetInt( "pref_achievement_02" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 43 )
			if( PlayerPrefs.GetInt( "pref_achievement_03" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 44 )
			if( PlayerPrefs.GetInt( "pref_achievement_04" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;	
		if( button_id == 45 )
			if( PlayerPrefs.GetInt( "pref_achievement_05" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 46 )
			if( PlayerPrefs.GetInt( "pref_achievement_06" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;	
		if( button_id == 47 )
			if( PlayerPrefs.GetInt( "pref_achievement_07" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;		
		if( button_id == 48 )
			if( PlayerPrefs.GetInt( "pref_achievement_08" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;			
		// Level items use the same key table as OnMouseEnter. If the two disagreed, an item would
		// show one level's lock state while hovered and another's after the cursor left.
		if( button_id == 31 )
			if( PlayerPrefs.GetInt( "level_101" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;		
		if( button_id == 32 )
			if( PlayerPrefs.GetInt( "level_102b" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;		
		if( button_id == 33 )
			if( PlayerPrefs.GetInt( "level_111" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;		
		if( button_id == 34 )
			if( PlayerPrefs.GetInt( "level_104" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;		
		if( button_id == 35 )
			if( PlayerPrefs.GetInt( "level_106" ) == 0 )
				renderer.material = shader3_deactivated;		
			else renderer.material = shader1;	
		if( button_id == 36 )
			if( PlayerPrefs.GetInt( "level_107" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;		
		if( button_id == 37 )
			if( PlayerPrefs.GetInt( "level_108" ) == 0 )
				renderer.material = shader3_deactivated;			
			else renderer.material = shader1;	
		if( button_id == 38 )
			if( PlayerPrefs.GetInt( "level_107b" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;	
		if( button_id == 39 )
			if( PlayerPrefs.GetInt( "level_109" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 310 )
			if( PlayerPrefs.GetInt( "level_113" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;	
		if( button_id == 311 )
			if( PlayerPrefs.GetInt( "level_110" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;		
		if( button_id == 312 )
			if( PlayerPrefs.GetInt( "level_114" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;	
		if( button_id == 313 )
			if( PlayerPrefs.GetInt( "level_115" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;	
		if( button_id == 314 )
			if( PlayerPrefs.GetInt( "level_112" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;			
		if( button_id == 315 ) 
			if( PlayerPrefs.GetInt( "level_202" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 316 ) 
			if( PlayerPrefs.GetInt( "level_203" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 317 ) 
			if( PlayerPrefs.GetInt( "level_201" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 318 ) 
			if( PlayerPrefs.GetInt( "level_205" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 319 ) 
			if( PlayerPrefs.GetInt( "level_204" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 320 ) 
			if( PlayerPrefs.GetInt( "level_206" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 321 ) 
			if( PlayerPrefs.GetInt( "level_208" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;
		if( button_id == 322 ) 
			if( PlayerPrefs.GetInt( "level_210" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;
		if( button_id == 323 ) 
			if( PlayerPrefs.GetInt( "level_207" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;
		if( button_id == 324 ) 
			if( PlayerPrefs.GetInt( "level_209" ) == 0 )
				renderer.material = shader3_deactivated;			
			else renderer.material = shader1;
		if( button_id == 325 ) 
			if( PlayerPrefs.GetInt( "level_212" ) == 0 )
				renderer.material = shader3_deactivated;		
			else renderer.material = shader1;
		if( button_id == 326 ) 
			if( PlayerPrefs.GetInt( "level_215" ) == 0 )
				renderer.material = shader3_deactivated;		
			else renderer.material = shader1;		
		if( button_id == 327 ) 
			if( PlayerPrefs.GetInt( "level_211" ) == 0 )
				renderer.material = shader3_deactivated;		
			else renderer.material = shader1;
		if( button_id == 328 ) 
			if( PlayerPrefs.GetInt( "level_214" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 329 ) 
			if( PlayerPrefs.GetInt( "level_213" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		if( button_id == 330 ) 
			if( PlayerPrefs.GetInt( "level_216" ) == 0 )
				renderer.material = shader3_deactivated;	
			else renderer.material = shader1;
		
		// Buttons 2, 3 and 7 restore their lock look here but have no text line below, so they
		// keep whatever display_text Main gave them.
		if( button_id == 2 )
			if( PlayerPrefs.GetInt( "level_101" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;
		if( button_id == 3 )
			if( PlayerPrefs.GetInt( "level_101" ) == 0 )
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;
		if( button_id == 7 ) 
			if( PlayerPrefs.GetInt( "level_202" ) == 0)
				renderer.material = shader3_deactivated;
			else renderer.material = shader1;
		
		// Restores the resting text. Locked items never had their text changed on enter, so they
		// need no branch here.
		if( button_id == 41 && PlayerPrefs.GetInt( "pref_achievement_01" ) == 1 )
				display_text = show_text_extended;	
		if( button_id == 42 && PlayerPrefs.GetInt( "pref_achievement_02" ) == 1 )
				display_text = show_text_extended;	
		if( button_id == 43 && PlayerPrefs.GetInt( "pref_achievement_03" ) == 1 )
				display_text = show_text_extended;
		if( button_id == 44 && PlayerPrefs.GetInt( "pref_achievement_04" ) == 1 )
				display_text = show_text_extended;	
		if( button_id == 45 && PlayerPrefs.GetInt( "pref_achievement_05" ) == 1 )
				display_text = show_text_extended;
		if( button_id == 46 && PlayerPrefs.GetInt( "pref_achievement_06" ) == 1 )
				display_text = show_text_extended;
		if( button_id == 47 && PlayerPrefs.GetInt( "pref_achievement_07" ) == 1 )
				display_text = show_text_extended;
		if( button_id == 48 && PlayerPrefs.GetInt( "pref_achievement_08" ) == 1 )
				display_text = show_text_extended;
				
		// Level resting text uses the same key table as the material block above.
		if( button_id == 31 && PlayerPrefs.GetInt( "level_101" ) == 1 )
				display_text = show_text_extended;
		if( button_id == 32 && PlayerPrefs.GetInt( "level_102b" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 33 && PlayerPrefs.GetInt( "level_111" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 34 && PlayerPrefs.GetInt( "level_104" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 35 && PlayerPrefs.GetInt( "level_106" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 36 && PlayerPrefs.GetInt( "level_107" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 37 && PlayerPrefs.GetInt( "level_108" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 38 && PlayerPrefs.GetInt( "level_107b" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 39 && PlayerPrefs.GetInt( "level_109" ) == 1 )
				display_text = show_text_extended;		
		if( button_id == 310 && PlayerPrefs.GetInt( "level_113" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 311 && PlayerPrefs.GetInt( "level_110" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 312 && PlayerPrefs.GetInt( "level_114" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 313 && PlayerPrefs.GetInt( "level_115" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 314 && PlayerPrefs.GetInt( "level_112" ) == 1 )
			display_text = show_text_extended;				
		if( button_id == 315 && PlayerPrefs.GetInt( "level_202" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 316 && PlayerPrefs.GetInt( "level_203" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 317 && PlayerPrefs.GetInt( "level_201" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 318 && PlayerPrefs.GetInt( "level_205" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 319 && PlayerPrefs.GetInt( "level_204" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 320 && PlayerPrefs.GetInt( "level_206" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 321 && PlayerPrefs.GetInt( "level_208" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 322 && PlayerPrefs.GetInt( "level_210" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 323 && PlayerPrefs.GetInt( "level_207" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 324 && PlayerPrefs.GetInt( "level_209" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 325 && PlayerPrefs.GetInt( "level_212" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 326 && PlayerPrefs.GetInt( "level_215" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 327 && PlayerPrefs.GetInt( "level_211" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 328 && PlayerPrefs.GetInt( "level_214" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 329 && PlayerPrefs.GetInt( "level_213" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 330 && PlayerPrefs.GetInt( "level_216" ) == 1 )
			display_text = show_text_extended;		
	}
	
	/// <summary>
	/// Runs as a coroutine started by OnMouseOver, so the yields below delay only this item's
	/// action. Level branches check the item's unlock flag, set the static
	/// camera_menu.camera_target shared by every instance, call the_camera.OnSelected(true), wait
	/// the_camera.rotation_time seconds and then load the scene. A locked level ends the coroutine
	/// at once without moving the camera; example: button 34 with level_104 at 1 waits and loads
	/// scene level_104.
	/// </summary>
	public virtual IEnumerator button_action() // main selection function
	{
		// Play checks no flag and always loads level_101 after the camera move.
		if( button_id == 1 ) // play
		{  
			camera_menu.camera_target = 6;
			the_camera.OnSelected( true );
			yield return new WaitForSeconds(the_camera.rotation_time);
			Application.LoadLevel("level_101"); 
		}
		else if( button_id == 2 ) // load
		{
			// Continue does nothing until level_101 reads 1; after that, load_last_level picks the
			// scene.
			if( PlayerPrefs.GetInt( "level_101" ) == 1 )
				load_last_level ();
		}	
		else if( button_id == 3 ) // chapters
		{	
			// Unlike the level branches, these camera moves neither wait nor load, so the menu
			// stays in this scene with a new camera target. The same holds for buttons 7, 4 and 5
			// below.
			if( PlayerPrefs.GetInt( "level_101" ) == 1 )	
			{
				camera_menu.camera_target = 3;
				the_camera.OnSelected( true );
			}
		}
		else if( button_id == 7 ) // chapters
		{	
			// Button 7 is gated by level_202, the same flag as level item 315.
			if( PlayerPrefs.GetInt( "level_202" ) == 1 )	
			{
				camera_menu.camera_target = 7;
				the_camera.OnSelected( true );
			}
		}
		else if( button_id == 4 ) // achievements
		{
			camera_menu.camera_target = 4;
			the_camera.OnSelected( true );		
		}
		else if( button_id == 5 ) // player stats
		{
			camera_menu.camera_target = 5;
			the_camera.OnSelected( true );
		}
		else if( button_id == 6 ) // exit
			StartCoroutine(quit_game());		
		else if( button_id == 99 ) // back 1
		{
			// Back is the only branch that passes false to the camera's OnSelected, after setting
			// camera_target to 0.
			camera_menu.camera_target = 0;
			the_camera.OnSelected( false );
		}
		else if( button_id == 31 ) // 101
		{
			// Each level branch below repeats this pattern with its own key and scene name. The
			// key checked and the scene loaded must be the same string; for example, 32 checks
			// level_102b and loads level_102b.
			if( PlayerPrefs.GetInt( "level_101" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				// The wait lasts the camera's rotation_time, so the move started above can play
				// before LoadLevel replaces the scene.
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_101"); 			
			}
		}
		else if( button_id == 32 ) // 102b
		{
			if( PlayerPrefs.GetInt( "level_102b" ) == 1 )
			{			
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_102b"); 			
			}
		}
		else if( button_id == 33 ) // 111
		{
			if( PlayerPrefs.GetInt( "level_111" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_111"); 			
			}
		}
		else if( button_id == 34 ) // 104
		{
			if( PlayerPrefs.GetInt( "level_104" ) == 1 )
			{			
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_104"); 			
			}
		}
		else if( button_id == 35 ) // 106
		{
			if( PlayerPrefs.GetInt( "level_106" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_106"); 			
			}
		}
		else if( button_id == 36 ) // 107
		{
			if( PlayerPrefs.GetInt( "level_107" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_107"); 			
			}
		}
		else if( button_id == 37 ) // 108
		{
			if( PlayerPrefs.GetInt( "level_108" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_108"); 			
			}
		}
		else if( button_id == 38 ) // 107b
		{
			if( PlayerPrefs.GetInt( "level_107b" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_107b"); 			
			}
		}
		else if( button_id == 39 ) // 109
		{
			if( PlayerPrefs.GetInt( "level_109" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_109"); 			
			}
		}
		else if( button_id == 310 ) // 113
		{
			// From 310 on the pattern holds, but the ID is not derived from the level name: 310
			// pairs with level_113 and 314 with level_112.
			if( PlayerPrefs.GetInt( "level_113" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_113"); 			
			}
		}
		else if( button_id == 311 ) // 110
		{
			if( PlayerPrefs.GetInt( "level_110" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_110"); 			
			}
		}
		else if( button_id == 312 ) // 114
		{
			if( PlayerPrefs.GetInt( "level_114" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_114"); 			
			}
		}
		else if( button_id == 313 ) // 115
		{
			if( PlayerPrefs.GetInt( "level_115" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_115"); 			
			}
		}
		else if( button_id == 314 ) // 112
		{
			if( PlayerPrefs.GetInt( "level_112" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_112"); 			
			}
		}		
		else if( button_id == 315 ) // 202
		{
			// From 315 the items read the level_2xx keys. Button 7 checks level_202 as well, so
			// unlocking level_202 enables both 315 and 7.
			if( PlayerPrefs.GetInt( "level_202" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_202"); 			
			}
		}
		else if( button_id == 316 ) // 203
		{
			if( PlayerPrefs.GetInt( "level_203" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_203"); 			
			}
		}
		else if( button_id == 317 ) // 201
		{
			if( PlayerPrefs.GetInt( "level_201" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_201"); 			
			}
		}
		else if( button_id == 318 ) // 205
		{
			if( PlayerPrefs.GetInt( "level_205" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_205"); 			
			}
		}
		else if( button_id == 319 ) // 204
		{
			if( PlayerPrefs.GetInt( "level_204" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_204"); 			
			}
		}
		else if( button_id == 320 ) // 206
		{
			if( PlayerPrefs.GetInt( "level_206" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_206"); 			
			}
		}
		else if( button_id == 321 ) // 208
		{
			if( PlayerPrefs.GetInt( "level_208" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_208"); 			
			}
		}
		else if( button_id == 322 ) // 210
		{
			if( PlayerPrefs.GetInt( "level_210" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_210"); 			
			}
		}
		else if( button_id == 323 ) // 207
		{
			if( PlayerPrefs.GetInt( "level_207" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_207"); 			
			}
		}
		else if( button_id == 324 ) // 209
		{
			if( PlayerPrefs.GetInt( "level_209" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_209"); 			
			}
		}
		else if( button_id == 325 ) // 212
		{
			if( PlayerPrefs.GetInt( "level_212" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_212"); 			
			}
		}
		else if( button_id == 326 ) // 215
		{
			if( PlayerPrefs.GetInt( "level_215" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_215"); 			
			}
		}
		else if( button_id == 327 ) // 211
		{
			if( PlayerPrefs.GetInt( "level_211" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_211"); 			
			}
		}
		else if( button_id == 328 ) // 214
	{
			if( PlayerPrefs.GetInt( "level_214" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_214"); 			
			}
		}
		else if( button_id == 329 ) // 213
		{
			if( PlayerPrefs.GetInt( "level_213" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_213"); 			
			}
		}
		else if( button_id == 330 ) // 216
		{
			if( PlayerPrefs.GetInt( "level_216" ) == 1 )
			{
				camera_menu.camera_target = 6;
				the_camera.OnSelected( true );
				yield return new WaitForSeconds(the_camera.rotation_time);
				Application.LoadLevel("level_216"); 			
			}
		}	
		else if( button_id == 401 ) // back 2
		{
			// Moves to another camera target without reloading, like the chapter branches.
			camera_menu.camera_target = 8;
			the_camera.OnSelected( true );
		}			
		else if( button_id == 402 ) // reset
		{
			// Clears the saved flags, then reloads main_menu, so the newly loaded menu objects
			// read the cleared values rather than the ones this scene started with.
			reset_stats();
			Application.LoadLevel("main_menu");
		}	
		else if( button_id == 666 ) // unlock
		{
			// Sets only the level unlock flags to 1; achievements, progress and stats keep their
			// values. The reload then shows the new lock state.
			unlock_level();
			Application.LoadLevel("main_menu");
		}		
	
	}	
	
	/// <summary>
	/// Loads the scene named in pref_last_level, except that level_credits is replaced by
	/// level_216. In this class it is called only from button 2, after level_101 is confirmed
	/// unlocked. After reset_stats the stored name is level_101.
	/// </summary>
	public virtual void load_last_level() // load last level
	{
		if( PlayerPrefs.GetString( "pref_last_level" ) == "level_credits" )
            Application.LoadLevel("level_216");
        else Application.LoadLevel( ( PlayerPrefs.GetString( "pref_last_level" ) ) );
	}	
	
	/// <summary>
	/// Writes starting values for the save keys: the last level, the eight achievement flags, the
	/// stat counters, the rank and trophy count, and four flag families for each level key (unlock,
	/// _secret, _aced, _progress). It does not touch first_time_setup, so Main will not call it
	/// again on its own.
	/// </summary>
	public virtual void reset_stats() // reset all previous stats
	{
	    // Continue then starts from level_101 once that level is unlocked again.
	    PlayerPrefs.SetString("pref_last_level", "level_101");
		
	    PlayerPrefs.SetInt("pref_achievement_01", 0);
	    PlayerPrefs.SetInt("pref_achievement_02", 0);
	    PlayerPrefs.SetInt("pref_achievement_03", 0);
	    PlayerPrefs.SetInt("pref_achievement_04", 0);
	    PlayerPrefs.SetInt("pref_achievement_05", 0);
	    PlayerPrefs.SetInt("pref_achievement_06", 0);
	    PlayerPrefs.SetInt("pref_achievement_07", 0);
	    PlayerPrefs.SetInt("pref_achievement_08", 0);

		// Stat counters shown by IDs 411 to 414 and the rank text shown by ID 8 all start from
		// these values.
		PlayerPrefs.SetInt("pref_player_deaths", 0);
	    PlayerPrefs.SetInt("pref_player_progress", 0);
	    PlayerPrefs.SetInt("pref_player_secrets", 0);
	    PlayerPrefs.SetInt("pref_player_level_aced", 0);
		PlayerPrefs.SetString( "pref_player_rank", "horriball" );
		PlayerPrefs.SetInt("trophy_count", 0);
		
	    // Unlock flags at 0 make every level item render locked, and keep buttons 2 and 3 inert
	    // until level_101 is set again.
	    PlayerPrefs.SetInt("level_101", 0);
	    PlayerPrefs.SetInt("level_102b", 0);
	    PlayerPrefs.SetInt("level_111", 0);
	    PlayerPrefs.SetInt("level_104", 0);
	    PlayerPrefs.SetInt("level_106", 0);
	    PlayerPrefs.SetInt("level_107", 0);
	    PlayerPrefs.SetInt("level_108", 0);
	    PlayerPrefs.SetInt("level_107b", 0);
	    PlayerPrefs.SetInt("level_109", 0);
	    PlayerPrefs.SetInt("level_113", 0);
	    PlayerPrefs.SetInt("level_110", 0);
	    PlayerPrefs.SetInt("level_114", 0);
	    PlayerPrefs.SetInt("level_115", 0);
	    PlayerPrefs.SetInt("level_112", 0);
	    PlayerPrefs.SetInt("level_202", 0);
	    PlayerPrefs.SetInt("level_203", 0);
	    PlayerPrefs.SetInt("level_201", 0);
	    PlayerPrefs.SetInt("level_205", 0);
	    PlayerPrefs.SetInt("level_204", 0);
	    PlayerPrefs.SetInt("level_206", 0);
	    PlayerPrefs.SetInt("level_208", 0);
	    PlayerPrefs.SetInt("level_210", 0);
	    PlayerPrefs.SetInt("level_207", 0);
	    PlayerPrefs.SetInt("level_209", 0);
	    PlayerPrefs.SetInt("level_212", 0);
	    PlayerPrefs.SetInt("level_215", 0);
	    PlayerPrefs.SetInt("level_211", 0);
	    PlayerPrefs.SetInt("level_214", 0);
	    PlayerPrefs.SetInt("level_213", 0);
	    PlayerPrefs.SetInt("level_216", 0);
		
	    // This class only clears the _secret and _aced families; it never reads them.
	    PlayerPrefs.SetInt( "level_101_secret", 0 );
	    PlayerPrefs.SetInt( "level_102b_secret", 0 );
	    PlayerPrefs.SetInt( "level_111_secret", 0 );
	    PlayerPrefs.SetInt( "level_104_secret", 0 );
	    PlayerPrefs.SetInt( "level_106_secret", 0 );
	    PlayerPrefs.SetInt( "level_107_secret", 0 );
	    PlayerPrefs.SetInt( "level_108_secret", 0 );
	    PlayerPrefs.SetInt( "level_107b_secret", 0 );
	    PlayerPrefs.SetInt( "level_109_secret", 0 );
	    PlayerPrefs.SetInt( "level_113_secret", 0 );
	    PlayerPrefs.SetInt( "level_110_secret", 0 );
	    PlayerPrefs.SetInt( "level_114_secret", 0 );
	    PlayerPrefs.SetInt( "level_115_secret", 0 );
	    PlayerPrefs.SetInt( "level_112_secret", 0 );
	    PlayerPrefs.SetInt( "level_202_secret", 0 );
	    PlayerPrefs.SetInt( "level_203_secret", 0 );
	    PlayerPrefs.SetInt( "level_201_secret", 0 );
	    PlayerPrefs.SetInt( "level_205_secret", 0 );
	    PlayerPrefs.SetInt( "level_204_secret", 0 );
	    PlayerPrefs.SetInt( "level_206_secret", 0 );
	    PlayerPrefs.SetInt( "level_208_secret", 0 );
	    PlayerPrefs.SetInt( "level_210_secret", 0 );
	    PlayerPrefs.SetInt( "level_207_secret", 0 );
	    PlayerPrefs.SetInt( "level_209_secret", 0 );
	    PlayerPrefs.SetInt( "level_212_secret", 0 );
	    PlayerPrefs.SetInt( "level_215_secret", 0 );
	    PlayerPrefs.SetInt( "level_211_secret", 0 );
	    PlayerPrefs.SetInt( "level_214_secret", 0 );
	    PlayerPrefs.SetInt( "level_213_secret", 0 );
	    PlayerPrefs.SetInt( "level_216_secret", 0 );

	    PlayerPrefs.SetInt("level_101_aced", 0);
	    PlayerPrefs.SetInt("level_102b_aced", 0);
	    PlayerPrefs.SetInt("level_111_aced", 0);
	    PlayerPrefs.SetInt("level_104_aced", 0);
	    PlayerPrefs.SetInt("level_106_aced", 0);
	    PlayerPrefs.SetInt("level_107_aced", 0);
	    PlayerPrefs.SetInt("level_108_aced", 0);
	    PlayerPrefs.SetInt("level_107b_aced", 0);
	    PlayerPrefs.SetInt("level_109_aced", 0);
	    PlayerPrefs.SetInt("level_113_aced", 0);
	    PlayerPrefs.SetInt("level_110_aced", 0);
	    PlayerPrefs.SetInt("level_114_aced", 0);
	    PlayerPrefs.SetInt("level_115_aced", 0);
	    PlayerPrefs.SetInt("level_112_aced", 0);
	    PlayerPrefs.SetInt("level_202_aced", 0);
	    PlayerPrefs.SetInt("level_203_aced", 0);
	    PlayerPrefs.SetInt("level_201_aced", 0);
	    PlayerPrefs.SetInt("level_205_aced", 0);
	    PlayerPrefs.SetInt("level_204_aced", 0);
	    PlayerPrefs.SetInt("level_206_aced", 0);
	    PlayerPrefs.SetInt("level_208_aced", 0);
	    PlayerPrefs.SetInt("level_210_aced", 0);
	    PlayerPrefs.SetInt("level_207_aced", 0);
	    PlayerPrefs.SetInt("level_209_aced", 0);
	    PlayerPrefs.SetInt("level_212_aced", 0);
	    PlayerPrefs.SetInt("level_215_aced", 0);
	    PlayerPrefs.SetInt("level_211_aced", 0);
	    PlayerPrefs.SetInt("level_214_aced", 0);
	    PlayerPrefs.SetInt("level_213_aced", 0);
	    PlayerPrefs.SetInt("level_216_aced", 0);
		
	    // Progress at 0 means Main keeps the inspector's show_text_mouseover instead of building a
	    // percentage string.
	    PlayerPrefs.SetInt( "level_101_progress", 0 );
	    PlayerPrefs.SetInt( "level_102b_progress", 0 );
	    PlayerPrefs.SetInt( "level_111_progress", 0 );
	    PlayerPrefs.SetInt( "level_104_progress", 0 );
	    PlayerPrefs.SetInt( "level_106_progress", 0 );
	    PlayerPrefs.SetInt( "level_107_progress", 0 );
	    PlayerPrefs.SetInt( "level_108_progress", 0 );
	    PlayerPrefs.SetInt( "level_107b_progress", 0 );
	    PlayerPrefs.SetInt( "level_109_progress", 0 );
	    PlayerPrefs.SetInt( "level_113_progress", 0 );
	    PlayerPrefs.SetInt( "level_110_progress", 0 );
	    PlayerPrefs.SetInt( "level_114_progress", 0 );
	    PlayerPrefs.SetInt( "level_115_progress", 0 );
	    PlayerPrefs.SetInt( "level_112_progress", 0 );
	    PlayerPrefs.SetInt( "level_202_progress", 0 );
	    PlayerPrefs.SetInt( "level_203_progress", 0 );
	    PlayerPrefs.SetInt( "level_201_progress", 0 );
	    PlayerPrefs.SetInt( "level_205_progress", 0 );
	    PlayerPrefs.SetInt( "level_204_progress", 0 );
	    PlayerPrefs.SetInt( "level_206_progress", 0 );
	    PlayerPrefs.SetInt( "level_208_progress", 0 );
	    PlayerPrefs.SetInt( "level_210_progress", 0 );
	    PlayerPrefs.SetInt( "level_207_progress", 0 );
	    PlayerPrefs.SetInt( "level_209_progress", 0 );
	    PlayerPrefs.SetInt( "level_212_progress", 0 );
	    PlayerPrefs.SetInt( "level_215_progress", 0 );
	    PlayerPrefs.SetInt( "level_211_progress", 0 );
	    PlayerPrefs.SetInt( "level_214_progress", 0 );
	    PlayerPrefs.SetInt( "level_213_progress", 0 );
	    PlayerPrefs.SetInt( "level_216_progress", 0 );
	}
	
	/// <summary>
	/// Sets each level unlock flag to 1, using the same key list as reset_stats. This also enables
	/// buttons 2, 3 and 7, because they read level_101 and level_202.
	/// </summary>
	public virtual void unlock_level() // unlock all level
	{	
		PlayerPrefs.SetInt("level_101", 1);
        PlayerPrefs.SetInt("level_102b", 1);
        PlayerPrefs.SetInt("level_111", 1);
        PlayerPrefs.SetInt("level_104", 1);
        PlayerPrefs.SetInt("level_106", 1);
        PlayerPrefs.SetInt("level_107", 1);        
        PlayerPrefs.SetInt("level_108", 1);       
        PlayerPrefs.SetInt("level_107b", 1);		
        PlayerPrefs.SetInt("level_109", 1);   		
        PlayerPrefs.SetInt("level_113", 1);    		
        PlayerPrefs.SetInt("level_110", 1);    		
        PlayerPrefs.SetInt("level_114", 1);    		
        PlayerPrefs.SetInt("level_115", 1);    		
        PlayerPrefs.SetInt("level_112", 1);    		
        PlayerPrefs.SetInt("level_202", 1);    		
        PlayerPrefs.SetInt("level_203", 1);   		
        PlayerPrefs.SetInt("level_201", 1);   		
        PlayerPrefs.SetInt("level_205", 1);
        PlayerPrefs.SetInt("level_204", 1);        
        PlayerPrefs.SetInt("level_206", 1);   		
        PlayerPrefs.SetInt("level_208", 1);     		
        PlayerPrefs.SetInt("level_210", 1);     		
        PlayerPrefs.SetInt("level_207", 1);     		
        PlayerPrefs.SetInt("level_209", 1);    		
        PlayerPrefs.SetInt("level_212", 1);   		
        PlayerPrefs.SetInt("level_215", 1);   		
        PlayerPrefs.SetInt("level_211", 1);  		
        PlayerPrefs.SetInt("level_214", 1);   		
        PlayerPrefs.SetInt("level_213", 1);  
        PlayerPrefs.SetInt("level_216", 1);
	}
	
	/// <summary>
	/// Started as its own coroutine by button 6. It sets the same camera target as the level
	/// branches, waits rotation_time, logs, and then asks the application to quit, which Unity
	/// ignores while running in the editor.
	/// </summary>
	public virtual IEnumerator quit_game() // exit application
	{
		camera_menu.camera_target = 6;
		the_camera.OnSelected( true );
		yield return new WaitForSeconds(the_camera.rotation_time);
		Debug.Log("Exit Application");
		Application.Quit();
	}
	
	public virtual IEnumerator Main() // start function
	{	  
		// Default text for items that no later branch in this method changes.
		display_text = show_text_standard;
		
		// A missing first_time_setup reads as 0. On the first run the flag is stored and
		// reset_stats fills the save keys with starting values; later runs skip this.
		if( PlayerPrefs.GetInt( "first_time_setup" ) != 1 )
		{
			PlayerPrefs.SetInt( "first_time_setup", 1 );
			reset_stats();
		}
	  
		// Hides the renderer, the shell and the text, then waits before showing them, so the item
		// appears late. text_activated stays false the whole time, so Update cannot overwrite the
		// blank text.
		if( delayed_activation == true )
		{
			renderer.enabled = false;
			shell.renderer.enabled = false;
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).text = ( string.Empty );
			
			// pref_main_menu_load_external at 1 shortens the wait from 7.5 seconds to 0.75; any
			// other value, including a missing key, gives 7.5.
			if( PlayerPrefs.GetInt( "pref_main_menu_load_external" ) == 1 )
				yield return new WaitForSeconds( 0.75f );
			else yield return new WaitForSeconds( 7.5f );
			
			// After the reveal the mesh shows show_text_standard until the next Update replaces it
			// with display_text.
			renderer.enabled = true;
			shell.renderer.enabled = true;
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).text = ( show_text_standard );
			// Either path ends with text_activated true, which turns on Update and the hover
			// sound.
			text_activated = true;
		}
		else text_activated = true;
			
		// Material selection: shader1 first, then locked items switch to shader3_deactivated,
		// using the same key tables as the mouse handlers.
		renderer.material = shader1;

		if( button_id == 31 && PlayerPrefs.GetInt( "level_101" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 32 && PlayerPrefs.GetInt( "level_102b" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 33 && PlayerPrefs.GetInt( "level_111" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 34 && PlayerPrefs.GetInt( "level_104" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 35 && PlayerPrefs.GetInt( "level_106" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 36 && PlayerPrefs.GetInt( "level_107" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 37 && PlayerPrefs.GetInt( "level_108" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 38 && PlayerPrefs.GetInt( "level_107b" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 39 && PlayerPrefs.GetInt( "level_109" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 310 && PlayerPrefs.GetInt( "level_113" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 311 && PlayerPrefs.GetInt( "level_110" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 312 && PlayerPrefs.GetInt( "level_114" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 313 && PlayerPrefs.GetInt( "level_115" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 314 && PlayerPrefs.GetInt( "level_112" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 315 && PlayerPrefs.GetInt( "level_202" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 316 && PlayerPrefs.GetInt( "level_203" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 317 && PlayerPrefs.GetInt( "level_201" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 318 && PlayerPrefs.GetInt( "level_205" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 319 && PlayerPrefs.GetInt( "level_204" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 320 && PlayerPrefs.GetInt( "level_206" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 321 && PlayerPrefs.GetInt( "level_208" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 322 && PlayerPrefs.GetInt( "level_210" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 323 && PlayerPrefs.GetInt( "level_207" ) == 0 )
			renderer.material = shader3_deactivated;	
		if( button_id == 324 && PlayerPrefs.GetInt( "level_209" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 325 && PlayerPrefs.GetInt( "level_212" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 326 && PlayerPrefs.GetInt( "level_215" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 327 && PlayerPrefs.GetInt( "level_211" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 328 && PlayerPrefs.GetInt( "level_214" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 329 && PlayerPrefs.GetInt( "level_213" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 330 && PlayerPrefs.GetInt( "level_216" ) == 0 )
			renderer.material = shader3_deactivated;		

		// Buttons 2 and 3 stay locked until level_101 reads 1, and button 7 until level_202 does.
		if( button_id == 2 && PlayerPrefs.GetInt( "level_101" ) == 0 )
			renderer.material = shader3_deactivated;
		if( button_id == 3 && PlayerPrefs.GetInt( "level_101" ) == 0 )
			renderer.material = shader3_deactivated;
		if( button_id == 7 && PlayerPrefs.GetInt( "level_202" ) == 0 )
			renderer.material = shader3_deactivated;
		
		if( button_id == 41 && PlayerPrefs.GetInt( "pref_achievement_01" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 42 && PlayerPrefs.GetInt( "pref_achievement_02" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 43 && PlayerPrefs.GetInt( "pref_achievement_03" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 44 && PlayerPrefs.GetInt( "pref_achievement_04" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 45 && PlayerPrefs.GetInt( "pref_achievement_05" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 46 && PlayerPrefs.GetInt( "pref_achievement_06" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 47 && PlayerPrefs.GetInt( "pref_achievement_07" ) == 0 )
			renderer.material = shader3_deactivated;		
		if( button_id == 48 && PlayerPrefs.GetInt( "pref_achievement_08" ) == 0 )
			renderer.material = shader3_deactivated;		
				
		// Resting text for unlocked levels and for button 7; locked ones keep show_text_standard.
		if( button_id == 31 && PlayerPrefs.GetInt( "level_101" ) == 1 )
			display_text = show_text_extended;
		if( button_id == 32 && PlayerPrefs.GetInt( "level_102b" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 33 && PlayerPrefs.GetInt( "level_111" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 34 && PlayerPrefs.GetInt( "level_104" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 35 && PlayerPrefs.GetInt( "level_106" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 36 && PlayerPrefs.GetInt( "level_107" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 37 && PlayerPrefs.GetInt( "level_108" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 38 && PlayerPrefs.GetInt( "level_107b" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 39 && PlayerPrefs.GetInt( "level_109" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 310 && PlayerPrefs.GetInt( "level_113" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 311 && PlayerPrefs.GetInt( "level_110" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 312 && PlayerPrefs.GetInt( "level_114" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 313 && PlayerPrefs.GetInt( "level_115" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 314 && PlayerPrefs.GetInt( "level_112" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 315 && PlayerPrefs.GetInt( "level_202" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 316 && PlayerPrefs.GetInt( "level_203" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 317 && PlayerPrefs.GetInt( "level_201" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 318 && PlayerPrefs.GetInt( "level_205" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 319 && PlayerPrefs.GetInt( "level_204" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 320 && PlayerPrefs.GetInt( "level_206" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 321 && PlayerPrefs.GetInt( "level_208" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 322 && PlayerPrefs.GetInt( "level_210" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 323 && PlayerPrefs.GetInt( "level_207" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 324 && PlayerPrefs.GetInt( "level_209" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 325 && PlayerPrefs.GetInt( "level_212" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 326 && PlayerPrefs.GetInt( "level_215" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 327 && PlayerPrefs.GetInt( "level_211" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 328 && PlayerPrefs.GetInt( "level_214" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 329 && PlayerPrefs.GetInt( "level_213" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 330 && PlayerPrefs.GetInt( "level_216" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 7 && PlayerPrefs.GetInt( "level_202" ) == 1 )
			display_text = show_text_extended;	
		
		// These assignments must stay above the achievement display_text block further down, which
		// copies show_text_extended. Moving them below it would show the inspector value instead.
		// They run whether or not the achievement is earned, but only an earned one displays them.
		if( button_id == 41 ) 
		{
			show_text_extended = "endurance \n medal";
			show_text_mouseover = "completed \n chapter 1";
		}
		if( button_id == 42 ) 
		{
			show_text_extended = "trophy of \n persistence";
			show_text_mouseover = "completed \n chapter 2";
		}
		if( button_id == 43 ) 
		{
			show_text_extended = "curiosity \n award";
			show_text_mouseover = "all secrets chapter 1";
		}
		if( button_id == 44 ) 
		{
			show_text_extended = "medal of \n perseverance";
			show_text_mouseover = "all secrets chapter 2";
		}
		if( button_id == 45 ) 
		{
			show_text_extended = " 'pure luck' \n trophy";
			show_text_mouseover = "aced 1 level";
		}
		if( button_id == 46 ) 
		{
			show_text_extended = "ace \n 3rd class";
			show_text_mouseover = "aced 33% of all level";
		}
		if( button_id == 47 ) 
		{
			show_text_extended = "ace \n 2nd class";
			show_text_mouseover = "aced 66% of all level";
		}
		if( button_id == 48 ) 
		{
			show_text_extended = "ace of \n aces";
			show_text_mouseover = "aced all level";
		}	
		// A nonzero progress value replaces the hover text with a name line and the percentage.
		// For example, level_104_progress of 75 on button 34 gives patience, a line break and 75%.
		// Zero keeps the inspector hover text.
		if( button_id == 31 && PlayerPrefs.GetInt( "level_101_progress" ) != 0 )
			show_text_mouseover = "illumination \n" + ( PlayerPrefs.GetInt( "level_101_progress" ).ToString() + "%" );						
		if( button_id == 32 && PlayerPrefs.GetInt( "level_102b_progress" ) != 0 )
			show_text_mouseover = "rotation \n" + ( PlayerPrefs.GetInt( "level_102b_progress" ).ToString() + "%" );		
		if( button_id == 33 && PlayerPrefs.GetInt( "level_111_progress" ) != 0 )
			show_text_mouseover = "apprehension \n" + ( PlayerPrefs.GetInt( "level_111_progress" ).ToString() + "%" );		
		if( button_id == 34 && PlayerPrefs.GetInt( "level_104_progress" ) != 0 )
			show_text_mouseover = "patience \n" + ( PlayerPrefs.GetInt( "level_104_progress" ).ToString() + "%" );	
		if( button_id == 35 && PlayerPrefs.GetInt( "level_106_progress" ) != 0 )
			show_text_mouseover = "elevation \n" + ( PlayerPrefs.GetInt( "level_106_progress" ).ToString() + "%" );	
		if( button_id == 36 && PlayerPrefs.GetInt( "level_107_progress" ) != 0 )
			show_text_mouseover = "circulation \n" + ( PlayerPrefs.GetInt( "level_107_progress" ).ToString() + "%" );	
		if( button_id == 37 && PlayerPrefs.GetInt( "level_108_progress" ) != 0 )
			show_text_mouseover = "confrontation \n" + ( PlayerPrefs.GetInt( "level_108_progress" ).ToString() + "%" );	
		if( button_id == 38 && PlayerPrefs.GetInt( "level_107b_progress" ) != 0 )
			show_text_mouseover = "precision \n" + ( PlayerPrefs.GetInt( "level_107b_progress" ).ToString() + "%" );			
		if( button_id == 39 && PlayerPrefs.GetInt( "level_109_progress" ) != 0 )
			show_text_mouseover = "reversal \n" + ( PlayerPrefs.GetInt( "level_109_progress" ).ToString() + "%" );		
		if( button_id == 310 && PlayerPrefs.GetInt( "level_113_progress" ) != 0 )
			show_text_mouseover = "collisions \n" + ( PlayerPrefs.GetInt( "level_113_progress" ).ToString() + "%" );	
		if( button_id == 311 && PlayerPrefs.GetInt( "level_110_progress" ) != 0 )
			show_text_mouseover = "experience \n" + ( PlayerPrefs.GetInt( "level_110_progress" ).ToString() + "%" );		
		if( button_id == 312 && PlayerPrefs.GetInt( "level_114_progress" ) != 0 )
			show_text_mouseover = "vertigo \n" + ( PlayerPrefs.GetInt( "level_114_progress" ).ToString() + "%" );	
		if( button_id == 313 && PlayerPrefs.GetInt( "level_115_progress" ) != 0 )
			show_text_mouseover = "evasion \n" + ( PlayerPrefs.GetInt( "level_115_progress" ).ToString() + "%" );	
		if( button_id == 314 && PlayerPrefs.GetInt( "level_112_progress" ) != 0 )
			show_text_mouseover = "duality \n" + ( PlayerPrefs.GetInt( "level_112_progress" ).ToString() + "%" );				
		if( button_id == 315 && PlayerPrefs.GetInt( "level_202_progress" ) != 0 )
			show_text_mouseover = "existence \n" + ( PlayerPrefs.GetInt( "level_202_progress" ).ToString() + "%" );	
		if( button_id == 316 && PlayerPrefs.GetInt( "level_203_progress" ) != 0 )
			show_text_mouseover = "adherence \n" + ( PlayerPrefs.GetInt( "level_203_progress" ).ToString() + "%" );	
		if( button_id == 317 && PlayerPrefs.GetInt( "level_201_progress" ) != 0 )
			show_text_mouseover = "momentum \n" + ( PlayerPrefs.GetInt( "level_201_progress" ).ToString() + "%" );	
		if( button_id == 318 && PlayerPrefs.GetInt( "level_205_progress" ) != 0 )
			show_text_mouseover = "verticality \n" + ( PlayerPrefs.GetInt( "level_205_progress" ).ToString() + "%" );	
		if( button_id == 319 && PlayerPrefs.GetInt( "level_204_progress" ) != 0 )
			show_text_mouseover = "timing \n" + ( PlayerPrefs.GetInt( "level_204_progress" ).ToString() + "%" );	
		if( button_id == 320 && PlayerPrefs.GetInt( "level_206_progress" ) != 0 )
			show_text_mouseover = "angularity \n" + ( PlayerPrefs.GetInt( "level_206_progress" ).ToString() + "%" );	
		if( button_id == 321 && PlayerPrefs.GetInt( "level_208_progress" ) != 0 )
			show_text_mouseover = "gravity \n" + ( PlayerPrefs.GetInt( "level_208_progress" ).ToString() + "%" );	
		if( button_id == 322 && PlayerPrefs.GetInt( "level_210_progress" ) != 0 )
			show_text_mouseover = "ambivalence \n" + ( PlayerPrefs.GetInt( "level_210_progress" ).ToString() + "%" );	
		if( button_id == 323 && PlayerPrefs.GetInt( "level_207_progress" ) != 0 )
			show_text_mouseover = "acceleration \n" + ( PlayerPrefs.GetInt( "level_207_progress" ).ToString() + "%" );	
		if( button_id == 324 && PlayerPrefs.GetInt( "level_209_progress" ) != 0 )
			show_text_mouseover = "endurance \n" + ( PlayerPrefs.GetInt( "level_209_progress" ).ToString() + "%" );	
		if( button_id == 325 && PlayerPrefs.GetInt( "level_212_progress" ) != 0 )
			show_text_mouseover = "creativity \n" + ( PlayerPrefs.GetInt( "level_212_progress" ).ToString() + "%" );	
		if( button_id == 326 && PlayerPrefs.GetInt( "level_215_progress" ) != 0 )
			show_text_mouseover = "exposure \n" + ( PlayerPrefs.GetInt( "level_215_progress" ).ToString() + "%" );	
		if( button_id == 327 && PlayerPrefs.GetInt( "level_211_progress" ) != 0 )
			show_text_mouseover = "redundancy \n" + ( PlayerPrefs.GetInt( "level_211_progress" ).ToString() + "%" );	
		if( button_id == 328 && PlayerPrefs.GetInt( "level_214_progress" ) != 0 )
			show_text_mouseover = "constraints \n" + ( PlayerPrefs.GetInt( "level_214_progress" ).ToString() + "%" );	
		if( button_id == 329 && PlayerPrefs.GetInt( "level_213_progress" ) != 0 )
			show_text_mouseover = "constraints \n" + ( PlayerPrefs.GetInt( "level_213_progress" ).ToString() + "%" );	
		if( button_id == 330 && PlayerPrefs.GetInt( "level_216_progress" ) != 0 )
			show_text_mouseover = "speed >>> \n" + ( PlayerPrefs.GetInt( "level_216_progress" ).ToString() + "%" );										
		
		// Earned achievements take the extended strings set above; unearned ones keep
		// show_text_standard and the locked material.
		if( button_id == 41 && PlayerPrefs.GetInt( "pref_achievement_01" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 42 && PlayerPrefs.GetInt( "pref_achievement_02" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 43 && PlayerPrefs.GetInt( "pref_achievement_03" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 44 && PlayerPrefs.GetInt( "pref_achievement_04" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 45 && PlayerPrefs.GetInt( "pref_achievement_05" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 46 && PlayerPrefs.GetInt( "pref_achievement_06" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 47 && PlayerPrefs.GetInt( "pref_achievement_07" ) == 1 )
			display_text = show_text_extended;	
		if( button_id == 48 && PlayerPrefs.GetInt( "pref_achievement_08" ) == 1 )
			display_text = show_text_extended;	
		
		// Stat readouts build their text once here from PlayerPrefs, and the mouse handlers never
		// change it. For example, pref_player_deaths of 12 shows deaths, a line break and 12. The
		// /30 denominators are literal text, not computed from the keys.
		if( button_id == 411 )
			display_text = "deaths" + "\n" + ( PlayerPrefs.GetInt( "pref_player_deaths" ).ToString() ); // deaths		
		if( button_id == 412 )
			display_text = "progress" + "\n" + ( PlayerPrefs.GetInt( "pref_player_progress" ).ToString() + "%" ); // progress		
		if( button_id == 413 )
			display_text = "secrets found" + "\n" + ( PlayerPrefs.GetInt( "pref_player_secrets" ).ToString() + "/30" ); // secrets found		
		if( button_id == 414 )
			display_text = "level aced" + "\n" + ( PlayerPrefs.GetInt( "pref_player_level_aced" ).ToString() + "/30" ); // aces					
			
		// IDs 51 to 59 set their mesh font size to 29, directly on the mesh rather than through
		// display_text.
		if( button_id == 51 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;					
		if( button_id == 52 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		if( button_id == 53 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		if( button_id == 54 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		if( button_id == 55 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		if( button_id == 56 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		if( button_id == 57 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		if( button_id == 58 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		if( button_id == 59 )
			( ( TextMesh ) text_object.GetComponent( typeof( TextMesh ) ) ).fontSize = 29;			
		// Fixed readouts: the saved pref_player_rank string for 8, and literal captions for 2, 3
		// and 59, each replacing show_text_standard.
		if( button_id == 8 )
			display_text = "your rank:" + "\n" + ( PlayerPrefs.GetString( "pref_player_rank" ) ); // player rank
		if( button_id == 2 )
			display_text = "continue" + "\n" + ( "last level" );
		if( button_id == 3 )
			display_text = "select" + "\n" + ( "level" );
		if( button_id == 59 )
			display_text = "piano sonata no. 14 " + "\n" + ( "ludwig v. beethoven" ); // beethoven
	}
}
