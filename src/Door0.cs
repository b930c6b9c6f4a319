/*
 * Toggles a door between open and closed and drives its Animator. While a Player-tagged collider
 * is inside this trigger, its DoorController holds this door as the one to use, unless
 * notInteractible is set. Each state change plays the AudioSource. While that clip is still
 * playing, all open, close and toggle requests are ignored, so the sound also acts as a cooldown.
 */
using UnityEngine;

public class Door0 : MonoBehaviour
{
    public Animator _anim;
    public AudioSource _as;

    [HideInInspector] public bool elevator;

    public bool notInteractible;
    bool closed;

    void Start()
    {
        closed = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && !notInteractible)
        {
            other.GetComponent<DoorController>().DoorTrigger(this);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            other.GetComponent<DoorController>().DoorTrigger(null);
        }
    }

    public void InteractDoor()
    {
        if (!_as.isPlaying)
        {
            _as.Play();

            closed = !closed;
            // Both bools are written on every change so that exactly one of Open and Close is true
            // in the Animator.
            _anim.SetBool("Open", !closed);
            _anim.SetBool("Close", closed);
        }
    }

    public void CloseDoor()
    {
        if (!_as.isPlaying)
        {
            _as.Play();

            if (!closed)
            {
                closed = true;
            }

            _anim.SetBool("Open", !closed);
            _anim.SetBool("Close", closed);
        }
    }

    public void OpenDoor()
    {
        if (!_as.isPlaying)
        {
            _as.Play();

            if (closed)
            {
                closed = false;
            }

            _anim.SetBool("Open", !closed);
            _anim.SetBool("Close", closed);
        }
    }
}
