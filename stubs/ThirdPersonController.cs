// Plain stand-in for the character controller that walks the player on foot; only its enabled
// flag is used.
using UnityEngine;

public class ThirdPersonController : MonoBehaviour
{
}
