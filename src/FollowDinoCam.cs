using UnityEngine;

/// <summary>
/// On the map camera. The camera follows the dino by sitting under Target's parent; when the big
/// map closes, GamePlayScript puts it back there.
/// </summary>
public class FollowDinoCam : MonoBehaviour {

	public GameObject Target;
}
