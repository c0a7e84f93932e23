/*
 * Spawns enemies by enum value instead of a prefab name string, passing each request on to the
 * shared GamePool spawn, which can also despawn the enemy after a delay.
 */
using UnityEngine;
using PathologicalGames;

[RequireComponent(typeof(SpawnPool))]
public class EnemyPool : GamePool {
	

	public static EnemyPool Instance;

	
	protected override void Awake ()
	{
		base.Awake ();
		Instance = this;
	}
	
	public Transform Spawn(EnemyPrefab enemy, Vector3 pos, Quaternion rot, float leftTime = 0){
 		// The "G" format gives the enum member's name, so each EnemyPrefab value must match a
 		// prefab name held by the SpawnPool.
 		return Spawn(enemy.ToString("G"), pos, rot, leftTime);
	}

	public Transform Spawn(EnemyPrefab enemy, Vector3 pos, float leftTime = 0){
		return Spawn(enemy, pos, Quaternion.identity, leftTime);
	}

	public Transform Spawn(EnemyPrefab enemy, float leftTime = 0){
		return Spawn(enemy, Vector3.zero, Quaternion.identity, leftTime);
	}
	
}
