// Stand-in for hoMove, the waypoint mover that the game's vehicles carry (from a path-following
// asset). It does not move anything: it only remembers that Stop() was called, which is all the
// scripts use (DinoCollider stops a vehicle it hits).
using UnityEngine;

public class hoMove : MonoBehaviour {

	public bool stopped;

	public void Stop() {
		stopped = true;
	}
}
