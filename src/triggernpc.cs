/*
 * Invokes the Inspector-configured enter or exit UnityEvent whenever an NPC-tagged collider enters
 * or leaves this trigger. Colliders with other tags are ignored.
 */
using UnityEngine;
using UnityEngine.Events;

public class triggernpc : MonoBehaviour
{
    public UnityEvent OnTriggerEnter1;
    public UnityEvent OnTriggerExit1;

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("NPC"))
        {
            OnTriggerEnter1.Invoke();
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("NPC"))
        {
            OnTriggerExit1.Invoke();
        }
    }
}
