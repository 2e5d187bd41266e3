using UnityEngine;

public class GSF_GameController : MonoBehaviour
{
    public GameObject CutScene, Chain;

    public void ActivateCutScene()
    {
        CutScene.SetActive(true);
    }

    // Hiding the chain stops its JointsDetect once the cars fly apart.
    public void DeactivateChain()
    {
        Chain.SetActive(false);
    }
}
