/*
 * Collects the ConfigurableJoints under this object at Start. Once any of them reads as null after
 * being destroyed, it runs a single slow-motion cutscene and then reports a loss.
 */
using System.Collections;
using System.Collections.Generic;
using Logic;
using UnityEngine;

public class JointsDetect : MonoBehaviour
{

    public ConfigurableJoint[] Joints;
    bool Destroyed;
    // Start is called before the first frame update
    void Start()
    {
        Joints = GetComponentsInChildren<ConfigurableJoint>();
    }

    void FixedUpdate()
    {
        for(int i = 0; i < Joints.Length; i++)
        {
            if (Joints[i] == null && Destroyed == false)
            {
                Destroyed = true;
                StartCoroutine("StartCamera");
            }
        }
    }


    IEnumerator StartCamera()
    {
        FindObjectOfType<GSF_GameController>().ActivateCutScene();

        Time.timeScale = 0.1f;
        // This is a realtime wait, because at timeScale 0.1 a scaled two-second wait would last
        // twenty real seconds.
        yield return new WaitForSecondsRealtime(2f);
        Time.timeScale = 1f;

        GameManager.Instance.GameLoose(0);
    }

}
