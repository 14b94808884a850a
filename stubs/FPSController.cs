// Stand-in for the character kit's first-person controller; GamePlay only enables and disables it.
using UnityEngine;

public class FPSController : MonoBehaviour
{
}
