
// Each member's name is an enemy prefab's name in the EnemyPool's SpawnPool.
public enum EnemyPrefab{
	Enemy
}
