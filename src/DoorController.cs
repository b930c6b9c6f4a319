/*
 * Keeps the single door whose trigger the player is currently inside and shows the door button
 * while one is set. The E key, or a direct InteractWithDoor call, toggles that door.
 */
using ControlFreak2;
using UnityEngine;

public class DoorController : MonoBehaviour
{
    public GameObject doorButton;
    Door0 nearbyDoor;

    public void DoorTrigger(Door0 door)
    {
        if (door != null)
        {
            nearbyDoor = door;
            doorButton.SetActive(true);
        }
        else
        {
            nearbyDoor = null;
            doorButton.SetActive(false);
        }
    }

    public void InteractWithDoor()
    {
        if (nearbyDoor != null)
        {
            nearbyDoor.InteractDoor();
        }
    }

    void Update()
    {
        if (nearbyDoor != null && CF2Input.GetKeyDown(KeyCode.E))
        {
            InteractWithDoor();
        }
    }
}
