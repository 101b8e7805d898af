/*
 * Each frame, sets the screen orientation to match the device when the device is held in either
 * landscape direction.
 */
using System;

[Serializable()]
public class ScreenRotate : UnityEngine.MonoBehaviour
{

    public virtual void Start ()
    {
    }
    
    public virtual void Update ()
    {
        // Only the two landscape cases act, so portrait, face-up or unknown device orientations
        // leave the screen unchanged; the inequality test skips reassigning an orientation already
        // set.
        if (UnityEngine.Input.deviceOrientation == UnityEngine.DeviceOrientation.LandscapeLeft && UnityEngine.Screen.orientation != UnityEngine.ScreenOrientation.LandscapeLeft) UnityEngine.Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
        if (UnityEngine.Input.deviceOrientation == UnityEngine.DeviceOrientation.LandscapeRight && UnityEngine.Screen.orientation != UnityEngine.ScreenOrientation.LandscapeRight) UnityEngine.Screen.orientation = UnityEngine.ScreenOrientation.LandscapeRight;
    }
    public virtual void Main() {}
}
