/*
 * Opens the door when a Hand-tagged collider enters its trigger and closes it again when a
 * collider leaves.
 */
using UnityEngine;

public class DoorsNPC : MonoBehaviour
{
    Animator animator;

    bool doorOpen;

    void Start()
    {
        doorOpen = false;

        animator = GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Hand")
        {
            doorOpen = true;

            DoorControl("Open");
        }
    }

    private void OnTriggerExit(Collider col)
    {
        // No tag is checked on exit, so any leaving collider closes an open door.
        if (doorOpen)
        {
            doorOpen = false;

            DoorControl("Close");
        }
    }

    void DoorControl(string direction)
    {
        animator.SetTrigger(direction);
    }
}
