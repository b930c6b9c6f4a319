/*
 * Reports view changes through two UnityEvents. Entering a Cantseearea-tagged collider invokes
 * OnViewExit1, and leaving one invokes OnViewEnter1.
 */
using UnityEngine;
using UnityEngine.Events;

public class viewtrigger : MonoBehaviour
{
    public UnityEvent OnViewExit1;
    public UnityEvent OnViewEnter1;

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Cantseearea"))
        {
            OnViewExit1.Invoke();
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Cantseearea"))
        {
            OnViewEnter1.Invoke();
        }
    }
}
