/*
 * Deactivates the assigned object when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class entertriggerdis : MonoBehaviour
{
    public GameObject ObjectAppear;

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            ObjectAppear.SetActive(false);
        }
    }
}
