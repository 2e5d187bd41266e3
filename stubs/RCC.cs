// Stand-in for the car-controller asset: its two controllers, which the level only switches off.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}

public class RCC_AICarController : MonoBehaviour
{
}
