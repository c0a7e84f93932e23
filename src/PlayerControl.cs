/*
 * Turns touch input into game actions: button presses fire, zoom, toggle pause, or upgrade the
 * gun, and a joystick tap swaps the camera. A static Instance and a static move speed read from
 * saved user settings are exposed to other scripts. Pause and resume notifications from
 * GameManager switch all the touch buttons off and back on.
 */
using UnityEngine;


[RequireComponent(typeof(FingerHoverDetector))]
public class PlayerControl : MonoBehaviour
{
 
    public Transform player;            // Player's Camera
    public EasyButton fireButton;
    public EasyButton zoomButton;
    public EasyButton pauseButton;
    public EasyButton upgradeGunButton;

    public static PlayerControl Instance;
    public static float moveControlSpeed = 1;
    public float normalSpeed = 5;               // Normal player speed, should not change on the fly

 
    void Awake(){
        Instance = this;
    }

    void OnEnable(){
        // GameManager.Instance must already exist when this component is enabled, since
        // registration uses it directly.
        GameManager.Instance.RegisterNotification(GameEvent.Pause, PauseGameEvent);
        GameManager.Instance.RegisterNotification(GameEvent.Resume, ResumeGameEvent);

        EasyButton.On_ButtonDown += ControlButton;
        EasyJoystick.On_JoystickTap += EasyJoystick_On_JoystickTap;

        // Sensitivity is reloaded on each enable, so a changed setting takes effect the next time
        // the component is enabled.
        moveControlSpeed = UserInfo.GetFloat("MouseSensitive");
    }

    void OnDisable(){
        // Removing handlers from the static events stops a disabled control from still getting
        // button and tap calls.
        EasyButton.On_ButtonDown -= ControlButton;
        EasyJoystick.On_JoystickTap -= EasyJoystick_On_JoystickTap;
    }

    void EasyJoystick_On_JoystickTap(MovingJoystick move){
        // Any camera type other than Normal goes to Normal, so the tap only alternates between
        // Normal and Bond, the same toggle as ZoomCamera.
        CameraManager.CameraType cameraType = CameraManager.instance.CurrentCameraType == CameraManager.CameraType.Normal ? 
                                                    CameraManager.CameraType.Bond : CameraManager.CameraType.Normal;
        CameraManager.instance.ActiveCamera(cameraType);
    }


    /// <summary>
    /// Buttons are matched by object name; the first matching branch wins, so two buttons sharing a
    /// name run only the earlier action.
    /// </summary>
    void ControlButton(string btnName){
        // Shoot
        if (null != fireButton && fireButton.name == btnName){
            Gun.instance.Shoot();
        }
        // Zoom
        else if(null != zoomButton && zoomButton.name == btnName){
            ZoomCamera();
        }
        else if(null != pauseButton && pauseButton.name == btnName){
             // The pause button resumes when already paused and pauses otherwise.
             if(GameManager.IsPaused){
                GameManager.Instance.Resume();
            }else{
                GameManager.Instance.Pause();
                    
            }
        }
        // Upgrade Gun
        else if(null != upgradeGunButton && btnName == upgradeGunButton.name){
            if(null != Gun.instance){
                Gun.instance.Upgrade();

                // Refreshes the upgrade button so its activated state follows CanUpgrade after the
                // upgrade.
                TryActiveUpgradeGun();
            }
        }
    }
    // Zoom camera
    public void ZoomCamera(){
        CameraManager.CameraType cameraType = CameraManager.instance.CurrentCameraType == CameraManager.CameraType.Normal ? 
                                                    CameraManager.CameraType.Bond : CameraManager.CameraType.Normal;
        CameraManager.instance.ActiveCamera(cameraType);
    }

  
    // Active or Unactive all the touch button
    public void SetTouchStatus(bool active = false){
        // The default false turns all assigned buttons off; passing true turns them back on.
        ActiveTouchButton(fireButton, active);
        ActiveTouchButton(zoomButton, active);
        ActiveTouchButton(pauseButton, active);
        ActiveTouchButton(upgradeGunButton, active);
    }

    void ActiveTouchButton(EasyButton easyButton, bool active = false){
        if(null != easyButton){
            // Only the enable flag is set; an unassigned button is skipped.
            easyButton.enable = active;
        }
    }
    
    /// <summary>
    /// Called with the default argument, so every touch button is disabled while paused.
    /// </summary>
    void PauseGameEvent(Notification notify){
        // Disable Touching
        SetTouchStatus();
    }

    void ResumeGameEvent(Notification notify){
        SetTouchStatus(true);    

    }

    public void TryActiveUpgradeGun(){
        if(null != upgradeGunButton){
            // Gun.instance must be set here; the button is activated only while the gun reports it
            // can upgrade.
            upgradeGunButton.isActivated = Gun.instance.CanUpgrade;
        }
    }

}
