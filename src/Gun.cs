/*
 * Keeps the single Gun: Shoot spawns a bullet at the gun's own position and rotation, then a
 * shell, through GunPool, each with its lifetime. Upgrade raises level only while it is below
 * maxLevel, so from 1 it goes to 2, then 3, and stays there.
 */
using UnityEngine;

public class Gun : MonoBehaviour{
	public static Gun instance;

	public int level = 1, maxLevel = 3;
	public float bulletLifeTime = 1, shellLifeTime = 2;

	void Awake(){
		instance = this;
	}

	public bool CanUpgrade{
		get{ return level < maxLevel; }
	}

	public void Shoot(){
		GunPool.instance.SpawnBullet(transform.position, transform.rotation, bulletLifeTime);
		GunPool.instance.SpawnShell(shellLifeTime);
	}

	public void Upgrade(){
		if(CanUpgrade){
			level++;
		}
	}
}
