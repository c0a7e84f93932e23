/*
 * Tests drive the shared Scene through its text commands and check the printed frame. Run captures
 * whatever a command writes to the console, such as the clients' Debug.Log lines, and returns it
 * followed by the next frame, so log lines and frame text are matched together. The scene and its
 * singletons are static, so state left by one test is seen by the next.
 */
using System;
using System.IO;
using GooglePlayGames;
using GooglePlayGames.Android;
using PathologicalGames;
using UnityEngine;
using Xunit;

// One scene from the example for all tests: they run in turn and put back what they change.
public class Tests{
	static Scene scene = new Scene("ann");
	static SpawnPool guns = GunPool.instance.gameObject.GetComponent<SpawnPool>();
	/// <summary>
	/// The frame tail from the camera name to an empty Alive list in normal play; EndsWith on it
	/// means no pooled instance is active.
	/// </summary>
	const string Playing = "Normal, paused: False, lost: False, gun level: 1, Upgrade active: True, speed: 1\nAlive: ";

	static string Run(string command){
		TextWriter console = Console.Out;
		StringWriter log = new();
		// Debug.Log writes to Console, so this redirect catches the client log lines for the
		// returned text.
		Console.SetOut(log);
		scene.Run(command);
		Console.SetOut(console);
		return log + scene.Frame();
	}

	[Fact]
	public void FireShootsFromTheGunThenReusesTheShots(){
		// Fire spawns a bullet and then a shell, listed in pool order.
		Assert.EndsWith(Playing + "Bullet, Shell", Run("touch Fire"));
		Transform bullet = guns.Spawned()[0];
		Assert.Equal(Gun.instance.transform.position, bullet.position);
		// After two seconds both lifetimes, 1 and 2, have run out, so nothing is alive.
		Assert.EndsWith(Playing, Run("wait 2"));
		Run("touch Fire");
		// Same object: the pool reused the inactive bullet instead of copying the prefab again.
		Assert.Same(bullet, guns.Spawned()[0]);
		Run("wait 2");
	}

	[Fact]
	public void PauseStopsTheButtonsUntilResumeThenZoomAndTapToggleTheCamera(){
		foreach(string button in new[]{ "Pause", "Fire", "Zoom", "Upgrade", "Pause" }){
			// Replace turns only "paused: False" into True, since "lost: False" has no "d: False";
			// so every touch, including the second Pause, leaves the game paused.
			Assert.EndsWith(Playing.Replace("d: False", "d: True"), Run("touch " + button));
		}
		Run("resume");
		Assert.Contains("Bond", Run("touch Zoom"));
		Assert.EndsWith(Playing, Run("tap"));
	}

	[Fact]
	public void UpgradeRaisesTheLevelUntilTheTopWhereTheButtonIsOff(){
		Run("touch Upgrade");
		// Two touches take the level from 1 to 3, the top, where the Upgrade button turns
		// inactive.
		Assert.Contains("level: 3, Upgrade active: False", Run("touch Upgrade"));
		Gun.instance.level = 1;
		// With the button inactive the touch does nothing, so the level stays at 1.
		Assert.Contains("level: 1", Run("touch Upgrade"));
		scene.player.upgradeGunButton.isActivated = true;
	}

	[Fact]
	public void SensitivityIsReadWhenPlayerControlIsEnabled(){
		// The saved value shows as the speed once PlayerControl has been re-enabled.
		Assert.Contains("speed: 2.5", Run("sensitivity 2.5"));
		Assert.Contains("Bond", Run("touch Zoom"));
		Assert.Contains("Normal", Run("tap"));
		Run("sensitivity 1");
	}

	[Fact]
	public void OnlyAnEnemyInTheDeadZoneLosesTheRound(){
		Assert.EndsWith(Playing, Run("other"));
		Assert.Contains("paused: True, lost: True", Run("enemy"));
		GameManager.Instance.IsDefeated = false;
		// Resume clears the pause, but the enemy stays spawned until the next line despawns it.
		Assert.EndsWith(Playing + "Enemy", Run("resume"));
		EnemyPool.Instance.Despawn(EnemyPool.Instance.gameObject.GetComponent<SpawnPool>().instances[0]);
	}

	[Fact]
	public void BloodHitsAreSpawnedAtRandomOrNullWithoutAny(){
		for(int i = 0; i < 30; i++){
			Run("blood");
		}
		Assert.Matches("BloodHit1.*BloodHit2|BloodHit2.*BloodHit1", scene.Frame());
		// A zero delay despawns each hit at once.
		guns.Spawned().ForEach(hit => guns.Despawn(hit, 0));
		GunPool.instance.bloodHits = null;
		Assert.Null(GunPool.instance.SpawnBloodHit(Vector3.zero, Quaternion.identity));
		GunPool.instance.bloodHits = new[]{ "BloodHit1", "BloodHit2" };
	}

	[Fact]
	public void AuthenticateSignsInTheDeviceAccountOnly(){
		// Signed in as ann, the demo draws the user line, six bracketed buttons and the success
		// message.
		Assert.Matches("^Demo: User: ann( \\| \\[[^]]+\\]){6} \\| Authenticate Successful !", Run("click Authenticate"));
		AndroidClient.DeviceAccount = null;
		Run("click Sign Out");
		Assert.StartsWith("Demo: [Authenticate] | Authenticate fail!", Run("click Authenticate"));
		AndroidClient.DeviceAccount = "ann";
		// With isEditor set, a new Activate yields a client that logs the editor message and fails
		// sign-in, as the assertion expects.
		Application.isEditor = true;
		PlayGamesPlatform.Activate();
		Assert.Contains("editor.\nDemo: [Authenticate] | Authenticate fail!", Run("click Authenticate"));
		Application.isEditor = false;
		// Activating again outside the editor gives a fresh client that is signed out.
		PlayGamesPlatform.Activate();
	}

	[Fact]
	public void ScoresAndAchievementsShowOnTheirScreensAndSignOutEndsThem(){
		Run("click Authenticate");
		Assert.Contains("Resport Score Successful !", Run("click Report Score"));
		// The leaderboard's log line comes before the frame and shows 100 as ann's best score.
		Assert.StartsWith("Best scores of ann: [LEADERBOARD_ID_SNIPER_SCORE, 100]\n", Run("click Show Leaderboard"));
		Assert.Contains("Reveal Achiement Successful !", Run("click Reveal Achievement"));
		Assert.Contains("Unlock Achiement Successful !", Run("click Unlock Achievement"));
		// Achievements are listed in the order they were first set.
		Assert.StartsWith("Achievements of ann: [ACHIEVEMENT_ID_EASY, revealed], [ACHIEVEMENT_ID_BEGINER, unlocked]\n", Run("click Show Achievement"));
		Assert.StartsWith("Demo: [Authenticate] |", Run("click Sign Out"));
		// After Sign Out the client answers false, so the next frame shows the failure.
		GPlayService.ReportScore(GLeaderboard.SniperScore, 200);
		Assert.Contains("Resport Score fail!", scene.Frame());
	}
}
