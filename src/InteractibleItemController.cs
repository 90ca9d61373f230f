using UnityEngine;

/// <summary>
/// Base of the items the player can interact with; it declares no members yet.
/// </summary>
public class InteractibleItemController : MonoBehaviour
{
}
