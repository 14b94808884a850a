// Stand-in for the character kit's input controller; GamePlay only enables and disables it.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}
