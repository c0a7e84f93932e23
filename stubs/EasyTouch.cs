// Stand-in for the bought EasyTouch and FingerGestures assets, with touch and tap calls for the host.
using System;
using UnityEngine;

public class EasyButton : MonoBehaviour{
	public bool enable = true, isActivated = true;
	public static event Action<string> On_ButtonDown;

	public void Touch(){
		if(enable && isActivated){
			On_ButtonDown?.Invoke(name);
		}
	}
}

public class MovingJoystick{}

public class EasyJoystick : MonoBehaviour{
	public static event Action<MovingJoystick> On_JoystickTap;

	public void Tap() => On_JoystickTap?.Invoke(new MovingJoystick());
}

public class FingerHoverDetector : MonoBehaviour{}
