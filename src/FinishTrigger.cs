/*
 * The first Player- or AI-tagged collider to enter sends both vehicles flying through VehicleFly:
 * the player goes to StartPoints[0] and the AI to StartPoints[1]. The look-at camera then replaces
 * the RCC camera and follows whichever vehicle arrived first, and the game controller's chain is
 * deactivated.
 */
using UnityEngine;

public class FinishTrigger : MonoBehaviour
{

    public Transform[] StartPoints; 
    public GameObject Camera, RCCCam;
    /// <summary>
    /// Set by whichever vehicle arrives first, so later entries by either tag are ignored.
    /// </summary>
    bool Triggered;

    public void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.CompareTag("Player") && Triggered == false)
        {
            Triggered = true;
            Col.gameObject.GetComponent<VehicleFly>().StartFlyBehaviour(StartPoints[0]);
            GameObject.FindGameObjectWithTag("AI").GetComponent<VehicleFly>().StartFlyBehaviour(StartPoints[1]);
            Camera.SetActive(true);
            RCCCam.SetActive(false);
            // The camera follows the vehicle that touched the trigger.
            Camera.GetComponent<CamLookAT>().Target = Col.gameObject.transform;
            FindObjectOfType<GSF_GameController>().DeactivateChain();
        }

        else
        if (Col.gameObject.CompareTag("AI") && Triggered == false)
        {
            Triggered = true;
            Col.gameObject.GetComponent<VehicleFly>().StartFlyBehaviour(StartPoints[1]);
            GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleFly>().StartFlyBehaviour(StartPoints[0]);
            Camera.SetActive(true);
            RCCCam.SetActive(false);
            Camera.GetComponent<CamLookAT>().Target = Col.gameObject.transform;
            FindObjectOfType<GSF_GameController>().DeactivateChain();
        }

    }

}
