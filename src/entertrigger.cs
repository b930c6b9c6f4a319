/*
 * Activates the assigned object when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class entertrigger : MonoBehaviour
{
    public GameObject ObjectAppear;

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            ObjectAppear.SetActive(true);
        }
    }
}
