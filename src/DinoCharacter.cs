using UnityEngine;

/// <summary>
/// One of the player's dinos under DinoController.
/// </summary>
public class DinoCharacter : MonoBehaviour {

	// The four camera spots CamScript eases to: presets 1 to 3 use [1] to [3], preset 4 uses [0].
	public GameObject[] CamPos;
}
