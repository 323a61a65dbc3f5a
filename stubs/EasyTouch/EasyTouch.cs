// Stand-in for the EasyTouch plug-in (EasyJoystick, EasyButton, EasyTouch, Gesture, MovingJoystick),
// written from the game's calls: a joystick that raises its move events and drives a transform, buttons
// that raise down/up events while enabled and activated, and a touch that picks an object.
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
}

public class Gesture
{
    public GameObject pickObject;
}

public class EasyJoystick : MonoBehaviour
{
    public delegate void JoystickMoveHandler(MovingJoystick move);
    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveHandler On_JoystickMoveEnd;
    public static EasyJoystick instance;

    public bool enable = true;
    public bool visible = true;
    public bool DynamicJoystick;
    // Degrees a second of turn (x) and units a second forward (y) at full tilt.
    public Vector2 speed = new Vector2(60, 2);
    // The transform the stick turns and moves.
    public Transform moveTransform;

    Vector2 axis;
    bool moving;

    void Awake() { instance = this; }

    // Holds the stick at that axis until the next call; (0, 0) lets go.
    public void On_Manual(Vector2 movement) { axis = movement; }

    void Update()
    {
        if (axis != Vector2.zero)
        {
            if (!enable) return;
            moving = true;
            if (On_JoystickMove != null) On_JoystickMove(new MovingJoystick { joystickName = name, joystickAxis = axis });
            if (moveTransform != null)
            {
                moveTransform.Rotate(new Vector3(0, axis.x * speed.x * Time.deltaTime, 0));
                moveTransform.Translate(new Vector3(0, 0, axis.y * speed.y * Time.deltaTime));
            }
        }
        else if (moving)
        {
            moving = false;
            if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(new MovingJoystick { joystickName = name, joystickAxis = axis });
        }
    }
}

public class EasyButton : MonoBehaviour
{
    public delegate void ButtonHandler(string buttonName);
    public static event ButtonHandler On_ButtonDown;
    public static event ButtonHandler On_ButtonUp;

    public bool enable = true;
    public bool isActivated = true;

    // A touch on the button and its release, heard only while it is enabled and activated.
    public void Press() { if (enable && isActivated && On_ButtonDown != null) On_ButtonDown(name); }
    public void Release() { if (enable && isActivated && On_ButtonUp != null) On_ButtonUp(name); }
}

public class EasyTouch : MonoBehaviour
{
    public delegate void TouchStartHandler(Gesture gesture);
    public static event TouchStartHandler On_TouchStart;

    // A touch that picks that object (or nothing).
    public static void Touch(GameObject picked)
    {
        if (On_TouchStart != null) On_TouchStart(new Gesture { pickObject = picked });
    }
}
