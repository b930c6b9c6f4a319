/*
 * Lets the player toggle a door with E while inside its trigger, and shows a button while inside.
 * The tracked doorOpen flag decides whether the Animator gets the Close or the Open trigger.
 */
using ControlFreak2;
using UnityEngine;

public class Doors : MonoBehaviour
{
    Animator animator;
    public GameObject DoorButton;
    public bool doorOpen;
    bool inTrigger;

    float delay;

    void Start()
    {
        doorOpen = false;

        inTrigger = false;

        animator = GetComponent<Animator>();
    }

    void Update()
    {
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
        }

        if (inTrigger && CF2Input.GetKeyDown(KeyCode.E) && delay <= 0f)
        {
            if (doorOpen)
            {
                DoorControl("Close");
                doorOpen = false;

            }
            else
            {
                
                DoorControl("Open");
                doorOpen = true;
            }

        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            inTrigger = true;

            DoorButton.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            inTrigger = false;

            DoorButton.SetActive(false);
        }
    }

    void DoorControl(string direction)
    {
        // Each press starts a 3-second lockout that Update counts down by frame time. For example,
        // after a press at 0 s, further presses are ignored until delay reaches 0 at about 3 s.
        delay = 3f;
        animator.SetTrigger(direction);
    }
}
