using UnityEngine;

/// <summary>
/// Share button handler with no behaviour in this file.
/// </summary>
public class ShareButtons : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	void ButtonEventDown(Vector3 Pos)
	{
		
	}
}
