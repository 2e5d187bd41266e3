/*
 * On first Player contact, plays a slowed cutscene and then reports a loss; on Ground contact,
 * spawns the explosion effect and hides the mesh.
 */
using System.Collections;
using System.Collections.Generic;
using Logic;
using UnityEngine;

public class Boom : MonoBehaviour
{
    public GameObject ExplosonEffect;
    public bool Destroyed = false;

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player" && Destroyed == false)
        {

            // Set first so later Player contacts start no second coroutine.
            Destroyed = true;
            StartCoroutine(Exp());
        }
        if (Col.gameObject.tag == "Ground")
        {
            Instantiate(ExplosonEffect, transform.position, transform.rotation);
            GetComponent<MeshRenderer>().enabled = false;
        }
    }

    IEnumerator Exp()
    {
        FindObjectOfType<GSF_GameController>().ActivateCutScene();
        Time.timeScale = 0.1f;
        // Realtime wait: two real seconds, unaffected by the 0.1 timeScale.
        yield return new WaitForSecondsRealtime(2f);
        Time.timeScale = 1;
        Logic.GameManager.Instance.GameLoose(0);
    }
}
