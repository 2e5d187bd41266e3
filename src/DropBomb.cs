/*
 * Activates the assigned Bomb object when any collider tagged Player enters this trigger.
 */
using UnityEngine;

public class DropBomb : MonoBehaviour
{
    public GameObject Bomb;

    private void OnTriggerEnter(Collider Col)
    {
        if(Col.gameObject.tag == "Player")
        {
            Bomb.SetActive(true);

        }
    }

}
