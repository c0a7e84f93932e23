/*
 * Ends the game as defeated when a collider tagged Enemy enters this trigger box.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DeadZone : MonoBehaviour {

	void OnTriggerEnter(Collider collider){
		if(null != collider && collider.tag == "Enemy"){
			GameManager.Instance.Defeated();
		}
	}
}
