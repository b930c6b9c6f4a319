using ControlFreak2;
using UnityEngine;

public class DoorController : MonoBehaviour
{
    public GameObject doorButton;
    Door0 closeDoor;

    /// <summary>
    /// A door sets the target and shows the button, and null clears both. The last door entered
    /// wins.
    /// </summary>
    public void DoorTrigger(Door0 _closeDoor)
    {
        if (_closeDoor != null)
        {
            closeDoor = _closeDoor;
            doorButton.SetActive(true);
        }
        else
        {
            closeDoor = null;
            doorButton.SetActive(false);
        }
    }

    /// <summary>
    /// Shared by the E key in Update and any outside caller; does nothing with no door in range.
    /// </summary>
    public void InteractWithDoor()
    {
        if (closeDoor != null)
        {
            closeDoor.InteractDoor();
        }
    }

    void Update()
    {
        if (closeDoor != null && CF2Input.GetKeyDown(KeyCode.E))
        {
            InteractWithDoor();
        }
    }
}
