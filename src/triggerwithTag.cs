/*
 * Activates the assigned object when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class triggerwithTag : MonoBehaviour
{
    public GameObject Object;

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            Object.SetActive(true);
        }
    }
}
