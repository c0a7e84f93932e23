/*
 * Spawns gun effects (bullets, shells and a random blood hit) by prefab names set on the
 * component, all through the GamePool spawn calls.
 */
using UnityEngine;
using PathologicalGames;

[RequireComponent(typeof(SpawnPool))]
public class GunPool : GamePool {
	public static GunPool instance;

	public string bullet = "Bullet", shell = "Shell", enemy = "Enemy";

	public string[] bloodHits;
	
	protected override void Awake ()
	{
		base.Awake ();
		instance = this;
	}

	public Transform SpawnBloodHit(Vector3 pos, Quaternion rot, float leftTime = 0){
		if(null != bloodHits && bloodHits.Length > 0){
			// Random.Range with int arguments excludes the upper bound, so with three names index
			// is 0, 1 or 2.
			int index = Random.Range(0, bloodHits.Length);

			return Spawn(bloodHits[index], pos, rot, leftTime);
		}
		// Returned when no blood hit names are set, so callers must check for null.
		return null;
	}

	public Transform SpawnBullet(Vector3 pos, Quaternion rot, float leftTime = 0){
		return Spawn(bullet, pos, rot, leftTime);

	}

	public Transform SpawnShell(float leftTime = 0){
			return Spawn(shell, leftTime);
	}
	
}
