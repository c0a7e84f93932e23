/*
 * Drives an on-screen test panel for Play Games. OnEnable attaches handlers that turn each
 * GPlayService callback's success flag into a status message. OnGUI draws an Authenticate button
 * until sign-in, then buttons for score, achievements, leaderboard and sign-out, with the message
 * always drawn at the bottom.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
public class Demo : MonoBehaviour
{
	/// <summary>
	/// Status text written by the callbacks and shown in the bottom label; null until a callback
	/// fires.
	/// </summary>
	private string lblMes;
	void OnEnable()
	{
		GPlayService.OnAuthenticate += (bool success, string id) => 
		{
			lblMes =  success ? "Authenticate Successful !" : "Authenticate fail!";
		};
		
		GPlayService.OnReportScore += (bool success, string id) => 
		{
			lblMes =  success ? "Resport Score Successful !" : "Resport Score fail!";
		};
		
		GPlayService.OnRevealAchievement += (bool success, string id) => 
		{
			lblMes =  success ? "Reveal Achiement Successful !" : "Reveal Achiement fail!";
		};

		GPlayService.OnUnlockAchievement += (bool success, string id) => 
		{
			lblMes =  success ? "Unlock Achiement Successful !" : "Unlock Achiement fail!";
		};
		GPlayService.OnIncreaseAchievement += (bool success, string id) => 
		{
			lblMes =  success ? "Increase Achievement Successful !" : "Increase Achievement fail!";
		};
	}

	void OnDisable()
	{
		// Assigning null removes every handler on these delegates, not only those added in
		// OnEnable, so re-enabling leaves exactly one of each.
		GPlayService.OnAuthenticate = null;
		GPlayService.OnReportScore = null;
		GPlayService.OnRevealAchievement = null;
		GPlayService.OnUnlockAchievement = null;
		GPlayService.OnIncreaseAchievement = null;
	}
	
	void OnGUI()
	{
		// Fonts scale with screen height: at 1080 pixels, 0.03 × 1080 = 32.4, truncated to 32.
		GUI.skin.label.fontSize = (int)(0.03f*Screen.height);
		GUI.skin.button.fontSize = (int)(0.03f*Screen.height);
		// Only the Authenticate button is offered until sign-in; the other actions appear once
		// IsAuthenticated is true.
		if(!GPlayService.IsAuthenticated)
		{

			if(GUI.Button(new Rect(20,0.05f*Screen.height,0.2f*Screen.width,0.1f*Screen.height),"Authenticate"))
			{
				GPlayService.Authenticate(false);
			}
		}
		else
		{
			GUI.Label(new Rect(20,0.2f*Screen.height,10,10),"User: " + Social.localUser.userName);
			if(GUI.Button(new Rect(20,0.3f*Screen.height,0.2f*Screen.width,0.08f*Screen.height),"Report Score"))
			{
				GPlayService.ReportScore(GLeaderboard.SniperScore,100);
			}
			if(GUI.Button(new Rect(20,0.4f*Screen.height,0.2f*Screen.width,0.08f*Screen.height),"Reveal Achievement"))
			{
				GPlayService.RevealAchievement(GAchievement.Easy);
			}
			if(GUI.Button(new Rect(20,0.5f*Screen.height,0.2f*Screen.width,0.08f*Screen.height),"Unlock Achievement"))
			{
				GPlayService.UnlockAchievement(GAchievement.Beginer);
			}
			if(GUI.Button(new Rect(20,0.6f*Screen.height,0.2f*Screen.width,0.08f*Screen.height),"Show Achievement"))
			{
				GPlayService.ShowAchievements();
			}
			if(GUI.Button(new Rect(20,0.7f*Screen.height,0.2f*Screen.width,0.08f*Screen.height),"Show Leaderboard"))
			{
				GPlayService.ShowLeaderboard(null);
			}
			if(GUI.Button(new Rect(20,0.8f*Screen.height,0.2f*Screen.width,0.05f*Screen.height),"Sign Out "))
			{
				GPlayService.SignOut();
			}
		}

		GUI.Label(new Rect(20,0.9f*Screen.height,0.8f*Screen.width,0.1f*Screen.height), lblMes);
	}
}
