using UnityEngine;

public class CamLookAT : MonoBehaviour
{

    public Transform Target;
    Transform Self;
    // Start is called before the first frame update
    void Start()
    {
        Self = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Does nothing until FinishTrigger assigns a Target at the finish.
        if (Target)
        {
            Self.LookAt(Target);
        }
    }
}
