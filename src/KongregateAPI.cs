using UnityEngine;
using System.Collections;
using System;



[System.Serializable]
public class KongregateAPI : MonoBehaviour
{
	/// <summary>
	/// Static, so the name is shared by every copy and kept across scene loads.
	/// </summary>
	public static string username = "Guest";
	public bool debugmode = true;
	public bool isKongregate = false;
	public int userId; // should be unique
	public String gameAuthToken = String.Empty;
	public string stat = "stat"; // example leaderboard
	public int statValue;


 	public virtual void  OnKongregateAPILoaded ( object userInfoString  ) 
	{
		isKongregate = true;
		Debug.Log("ON KONG");
		// The string must read id|name|token, so "42|bob|t1" gives userId 42; a non-numeric id or
		// fewer than three fields throws.
		var userid_name_token = userInfoString.ToString().Split('|');
		userId = System.Int32.Parse(userid_name_token[0]); // user id
		username = userid_name_token[1];
		gameAuthToken = userid_name_token[2];// game authecation token is used for sunmitting statistics (scores or achievements)
	}

	public virtual void  OnGUI (  ) 
	{
		if (debugmode)
		{
			if (isKongregate) 
			{
				GUILayout.Label("Connected!"); // are we connected to kongregate
				GUILayout.Label("UserID: " + userId); // user id to the bonus panel
				GUILayout.Label("UserName: " + username); // username to the bonus panel
				GUILayout.Label("gameAuthToken: " + gameAuthToken); // game auth token
			}
			else
			{
				GUILayout.Label("Not Connected");
			}
			
			GUILayout.BeginHorizontal();
			stat = GUILayout.TextField (stat, GUILayout.Width (100));
			if (GUILayout.Button ("-")) statValue = Mathf.Max (0, statValue - 1);
			GUILayout.Label (statValue.ToString ());
			if (GUILayout.Button ("+")) statValue = statValue + 1; 

			if (GUILayout.Button ("sumbit stat!"))
			{
				Application.ExternalCall ("kongregate.stats.submit", stat, statValue);
			}
			GUILayout.EndHorizontal ();
		}
		
	}
	// Use this for initialization
	public virtual void  Awake () 
	{
		DontDestroyOnLoad(this);
		// 'KongregateAPI(Clone)' is the name Instantiate gives the spawned copy, so the page calls
		// back into this object; without the support script nothing happens.
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('KongregateAPI(Clone)', 'OnKongregateAPILoaded');" + "}"); // inacializuje a posle request jestli je na kongregate, jestli ano bude v query stringu USERID a USERNAME
	}
		
	// Update is called once per frame
	public virtual void  Update () 
	{
		// Set every frame so the controller knows a copy already exists.
		kongregateAPI_controller.api_active = true;
	}

	public virtual IEnumerator Main () 
	{
		yield return new WaitForSeconds (0.10f);


	}
}
