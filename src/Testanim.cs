/*
 * Two seconds after start, fires the WalkNew trigger on this object's Animator.
 */
using UnityEngine;

public class Testanim : MonoBehaviour {

	void Start () {
		Invoke("changeAnim",2);
	}

	void changeAnim(){
		print("hello");
		GetComponent<Animator>().SetTrigger("WalkNew");
	}
}
