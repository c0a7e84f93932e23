/*
 * Wraps the SpawnPool on the same object, giving spawn overloads that default position to the
 * origin and rotation to identity. Each spawn can also schedule its item's despawn. Subclasses
 * must call base.Awake so spawnPool is set before any spawn.
 */
using UnityEngine;
using PathologicalGames;

[RequireComponent(typeof(SpawnPool))]
public class GamePool : MonoBehaviour{


	protected SpawnPool spawnPool;
	protected virtual void Awake(){
		// If this lookup fails, the error is logged but spawnPool stays null, so later spawns will
		// fail.
		spawnPool = gameObject.GetComponent<SpawnPool>();

		if(null == spawnPool){
			Debug.LogError("Game Pool not found SpawnPool Component");
		}
	}

	public virtual Transform Spawn(string prefabName, Vector3 pos, Quaternion rot, float leftTime = 0){

		Transform item = spawnPool.Spawn(prefabName, pos, rot);

		// A leftTime of zero or less keeps the item alive until Despawn is called, for example
		// leftTime 2 returns it to the pool after two seconds.
		if(leftTime > 0){
			spawnPool.Despawn(item, leftTime);
		}

		return item;
	}

	public virtual Transform Spawn(string prefabName, Vector3 pos, float leftTime = 0){
 		return Spawn(prefabName, pos, Quaternion.identity, leftTime);
	}

	public virtual Transform Spawn(string prefabName, float leftTime = 0){
		return Spawn(prefabName, Vector3.zero, Quaternion.identity, leftTime);
	}

	public virtual Transform Spawn(string prefabName){
		return Spawn(prefabName, Vector3.zero, Quaternion.identity, 0);
	}

	public virtual void Despawn(Transform prefab, float delay = 0){
		spawnPool.Despawn(prefab, delay);
	}
}
