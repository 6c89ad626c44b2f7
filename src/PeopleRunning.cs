using UnityEngine;

/// <summary>
/// Walks forward for 30 s, flips and walks back for 10 s, then repeats.
/// </summary>
public class PeopleRunning : MonoBehaviour 
{
	public bool Is_MoveFront;
	public bool Is_MoveBack;
	
	void Start () 
	{
		Invoke("ONForward",0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Is_MoveFront)
			ForwardMove();
		else if(Is_MoveBack)
			BackwardMove();
		
	}

	void ForwardMove()
	{
		// 2 units per second along local forward, independent of frame rate.
		transform.Translate(Vector3.forward*Time.deltaTime*2);
	}
	
	
	void BackwardMove()
	{
		transform.Translate(Vector3.back*Time.deltaTime*2);
	}
	
	void ONForward()
	{
		Is_MoveFront = true;
		Is_MoveBack = false;
		Invoke("ONBack",30f);
	}
	void ONBack()
	{
		// A half turn on Y, e.g. 90 becomes 270 and 0 becomes 180, so its back is the way it came.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y+180,transform.localEulerAngles.z);
		Is_MoveFront =false;
		Is_MoveBack =true;
		Invoke("ONForward",10f);
	}
}
