// Stand-in for PathologicalGames' SpawnPool (the bought PoolManager asset): a small working pool.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames{
	public class SpawnPool : MonoBehaviour{
		/// <summary>
		/// A plain list searched by name, where PoolManager's SpawnPool keeps its prefabs in a
		/// dictionary.
		/// </summary>
		public List<GameObject> prefabs = new();
		public List<Transform> instances = new();
		Dictionary<Transform, float> despawnTimes = new();

		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot){
			Transform item = instances.Find(instance => !instance.gameObject.activeSelf && instance.name == prefabName);
			if(null == item){
				item = GameObject.Instantiate(prefabs.Find(prefab => prefab.name == prefabName)).transform;
				instances.Add(item);
			}
			item.position = pos;
			item.rotation = rot;
			item.gameObject.SetActive(true);
			return item;
		}

		public void Despawn(Transform instance, float seconds){
			if(seconds > 0){
				despawnTimes[instance] = Time.time + seconds;
			}else{
				despawnTimes.Remove(instance);
				instance.gameObject.SetActive(false);
			}
		}

		void Update(){
			foreach(Transform instance in new List<Transform>(despawnTimes.Keys)){
				if(Time.time >= despawnTimes[instance]){
					Despawn(instance, 0);
				}
			}
		}

		public List<Transform> Spawned() => instances.FindAll(instance => instance.gameObject.activeSelf);
	}
}
