// The start: plays Unity's part, one command a line, and prints what a player would see.
using System;
using System.Collections.Generic;
using GooglePlayGames.Android;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// Builds every object when constructed and keeps them in objects, the only list that Find, wait's
/// Update and Frame's pool scan look through. Prefab objects made in Pool are left out of it.
/// </summary>
public class Scene{
	public List<GameObject> objects = new();
	public PlayerControl player;

	public Scene(string account){
		AndroidClient.DeviceAccount = account;
		// Order matters: AddComponent runs Awake at once, so each singleton, such as
		// GunPool.instance on the line after its pool, is set before the code that follows uses
		// it.
		New("GameManager").AddComponent<GameManager>();
		CameraManager cameras = New("CameraManager").AddComponent<CameraManager>();
		cameras.normalCamera = New("Normal");
		cameras.bondCamera = New("Bond");
		cameras.bondCamera.SetActive(false);
		New("Gun").AddComponent<Gun>().transform.position = new Vector3(0, 1.5f, 0);
		Pool<GunPool>("Bullet", "Shell", "BloodHit1", "BloodHit2");
		GunPool.instance.bloodHits = new[]{ "BloodHit1", "BloodHit2" };
		// The pool's only prefab gets the Enemy tag and a collider; Instantiate copies the tag and
		// the component types to every enemy spawned from it.
		GameObject enemy = Pool<EnemyPool>("Enemy").prefabs[0];
		enemy.tag = "Enemy";
		enemy.AddComponent<BoxCollider>();
		player = New("PlayerControl").AddComponent<PlayerControl>();
		player.fireButton = New("Fire").AddComponent<EasyButton>();
		player.zoomButton = New("Zoom").AddComponent<EasyButton>();
		player.pauseButton = New("Pause").AddComponent<EasyButton>();
		player.upgradeGunButton = New("Upgrade").AddComponent<EasyButton>();
		New("Joystick").AddComponent<EasyJoystick>();
		New("DeadZone").AddComponent<DeadZone>();
		New("Demo").AddComponent<Demo>();
	}

	GameObject New(string name){
		objects.Add(new GameObject(name));
		return objects[objects.Count - 1];
	}

	SpawnPool Pool<T>(params string[] prefabs) where T : GamePool{
		// Takes the SpawnPool from the object T was added to. AddComponent adds such a component
		// first when T names it in [RequireComponent].
		SpawnPool pool = New(typeof(T).Name).AddComponent<T>().gameObject.GetComponent<SpawnPool>();
		foreach(string prefab in prefabs){
			pool.prefabs.Add(new GameObject(prefab));
		}
		return pool;
	}

	public GameObject Find(string name){
		return objects.Find(o => o.name == name);
	}

	public void Run(string line){
		// The added space makes Split always give two parts: "tap" gives "tap" and "". The count
		// of 2 keeps later spaces in the argument, so "click Sign Out" gives "click" and "Sign
		// Out".
		string[] words = (line.Trim() + " ").Split(' ', 2);
		string argument = words[1].Trim();
		switch(words[0]){
			case "touch": Find(argument)?.GetComponent<EasyButton>()?.Touch(); break;
			case "tap": Find("Joystick").GetComponent<EasyJoystick>().Tap(); break;
			case "click":
				// GUI.Button returns true for the button whose trimmed text equals clicked during
				// this one OnGUI. Clearing it afterwards keeps Frame's redraw from clicking again.
				GUI.clicked = argument;
				Find("Demo").SendMessage("OnGUI");
				GUI.clicked = null;
				break;
			case "wait":
				// Time moves first so that pools see the new time in Update; then each listed
				// object gets one Update, in creation order.
				Time.time += float.Parse(argument);
				objects.ForEach(o => o.SendMessage("Update"));
				break;
			// Both commands hand DeadZone's trigger a Collider: "enemy" gives a pooled enemy with
			// the Enemy tag, and "other" gives an untagged Rock that is never added to objects.
			case "enemy": Find("DeadZone").SendMessage("OnTriggerEnter", EnemyPool.Instance.Spawn(EnemyPrefab.Enemy).gameObject.GetComponent<Collider>()); break;
			case "other": Find("DeadZone").SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>()); break;
			case "blood": GunPool.instance.SpawnBloodHit(Vector3.zero, Quaternion.identity); break;
			case "resume": GameManager.Instance.Resume(); break;
			case "sensitivity":
				// Saved as in an options menu, which re-enables PlayerControl.
				PlayerPrefs.SetFloat("MouseSensitive", float.Parse(argument));
				// SetActive sends no OnDisable or OnEnable, so both are sent here by hand, in that
				// order.
				player.gameObject.SendMessage("OnDisable");
				player.gameObject.SendMessage("OnEnable");
				break;
			default: Console.WriteLine("Unknown command: " + line); break;
		}
	}

	public string Frame(){
		// drawn is cleared so the line shows only this frame. GUI.clicked is null here, so no
		// button fires.
		GUI.drawn.Clear();
		Find("Demo").SendMessage("OnGUI");
		List<string> alive = new();
		// Lists the active instances of each pool in objects order, so GunPool's come before
		// EnemyPool's.
		objects.ForEach(o => o.GetComponent<SpawnPool>()?.Spawned().ForEach(t => alive.Add(t.name)));
		return string.Format("Demo: {0}\nCamera: {1}, paused: {2}, lost: {3}, gun level: {4}, Upgrade active: {5}, speed: {6}\nAlive: {7}", string.Join(" | ", GUI.drawn),
			CameraManager.instance.CurrentCameraType, GameManager.IsPaused, GameManager.Instance.IsDefeated, Gun.instance.level, player.upgradeGunButton.isActivated, PlayerControl.moveControlSpeed, string.Join(", ", alive));
	}

	public static void Main(string[] args){
		Scene scene = new Scene(args.Length > 0 ? args[0] : null);
		// Runs until input ends and prints one frame after each command, including unknown ones.
		for(string line; null != (line = Console.ReadLine());){
			scene.Run(line);
			Console.WriteLine(scene.Frame());
		}
	}
}
