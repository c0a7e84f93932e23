/*
 * Switches between two camera objects so that only the one for the requested type is active, and
 * records that type in CurrentCameraType. CurrentCameraType starts at Normal, the enum's default,
 * without activating anything; instance is set in Awake.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour{
	public enum CameraType{
		Normal,
		Bond
	}

	public static CameraManager instance;

	public GameObject normalCamera, bondCamera;

	public CameraType CurrentCameraType;

	void Awake(){
		instance = this;
	}

	public void ActiveCamera(CameraType cameraType){
		normalCamera.SetActive(cameraType == CameraType.Normal);
		bondCamera.SetActive(cameraType == CameraType.Bond);
		CurrentCameraType = cameraType;
	}
}
