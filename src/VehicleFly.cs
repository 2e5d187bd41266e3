/*
 * Turns a driven vehicle into a scripted flight. StartFlyBehaviour disables the RCC controllers
 * and makes the Rigidbody kinematic. Each frame, Update then moves the vehicle toward MoveTo at 20
 * units per second while facing it. Three seconds after the flight begins, task completion is
 * reported.
 */
using System.Collections;
using System.Collections.Generic;
using Logic;
using UnityEngine;

public class VehicleFly : MonoBehaviour
{

    public bool StartFly;
    Transform Self;
    bool Started;
    public Transform MoveTo;
    // Start is called before the first frame update
    void Start()
    {
        Self = transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (StartFly)
        {

            Self.position = Vector3.MoveTowards(Self.position, MoveTo.position, 20 * Time.deltaTime);
            Self.LookAt(MoveTo);

            if(Started == false)
            {
                Started = true;
                StartCoroutine("GameWin");
            }
        }
    }

   public void StartFlyBehaviour(Transform Point)
    {
        StartFly = true;
        MoveTo = Point;
        GetComponent<RCC_CarControllerV3>().enabled = false;
        if(GetComponent<RCC_AICarController>())
        GetComponent<RCC_AICarController>().enabled = false;
        // Kinematic, so physics no longer fights the position that Update sets directly.
        GetComponent<Rigidbody>().isKinematic = true;
    }

    IEnumerator GameWin()
    {
        yield return new WaitForSeconds(3);
        GameManager.Instance.TaskComplete();
    }
}
