/*
 * Component holding inspector settings for a joystick show animation: the EasyJoystick, a duration
 * and start and end offsets.
 */
using UnityEngine;

public class HKEasyJoystickShowAnimation : MonoBehaviour {

    public EasyJoystick joyStick;

    public float AnimationTime = 0.5f;

    public Vector2 form_offset;
    public Vector2 to_offset;

	void Start () {
	
	}

    public void show()
    {

    }

    public void updateValue(Vector2 _value)
    {

    }

    public void OnDisable()
    {
       
    }

}
