// Stand-in for Unity's first-person controller.
using UnityEngine;

/// <summary>
/// Moves the player.
/// </summary>
public class CharacterMotor : MonoBehaviour
{
  public bool canControl = true;
}

/// <summary>
/// Reads input.
/// </summary>
public class FPSInputController : MonoBehaviour
{
}
