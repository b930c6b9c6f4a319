/*
 * Deactivates the assigned object when a Player-tagged collider leaves this trigger.
 */
using UnityEngine;

public class exittriggerdis : MonoBehaviour
{
    public GameObject ObjectAppear;

    private void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            ObjectAppear.SetActive(false);
        }
    }
}
