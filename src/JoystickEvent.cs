/*
 * Drives the person's Animator "Attacking" flag, and for tanks its AudioSource, from the
 * "Move_Turn_Joystick" events of EasyJoystick. While that joystick moves, attacking is off and
 * tank audio is on; when the move ends, the reverse. Handlers are attached on enable and detached
 * on disable or destroy.
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour {
    public GameObject person;
    public GameObject ground;
    public GameObject enemyElephant;
    public GameObject fire1;
    public GameObject fire2;
    public static float distance;
    public static float ds2;
    public bool isTank;
    // Use this for initialization
    void Start () {
        // Tank audio starts disabled and is turned on only by joystick movement.
        if(isTank == true){
            person.GetComponent<AudioSource>().enabled = false;
        }
    }
    // Update is called once per frame
    void Update () {

    }

    void OnEnable()
    {
        // OnDisable removes these handlers, so re-enabling the component does not subscribe them
        // twice.
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }

    void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    void OnDestroy()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }


    private void On_JoystickMoveEnd(MovingJoystick move)
    {
        // Events from joysticks with any other name are ignored.
        if (move.joystickName == "Move_Turn_Joystick")
        {
            person.GetComponent<Animator>().SetBool("Attacking", true);
            if(isTank == true){
                person.GetComponent<AudioSource>().enabled = false;
            }
        }
    }
    private void On_JoystickMove(MovingJoystick move)
    {
        if (move.joystickName == "Move_Turn_Joystick")
        {
            person.GetComponent<Animator>().SetBool("Attacking", false);
            if(isTank == true){
                person.GetComponent<AudioSource>().enabled = true;
            }
        }
    }
} 
