/*
 * Pans an orthographic map camera by mouse drag and zooms two map cameras together in steps. Pan
 * speed is tied to the zoom level, so a drag covers a similar screen distance at any zoom.
 * Dragging only runs while GamePlayScript.dragBegin is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipeHandler : MonoBehaviour {
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;

	public GameObject ObjToDrag;

	public float SwipeSpeed = -0.7f;

	public Button ZoominBtn;
	public Button zoomOutBtn;

	public Camera bigMapView;
	public Camera bigMap2View;
	
	private Vector3 currentStartPosition;
	
	private Vector3 dragOffset;

	void Start(){
		// Speed starts at 2 percent of orthographic size, for example 6 at size 300. The zoom
		// buttons switch to 3 percent, so speed jumps after the first zoom.
		SwipeSpeed = bigMapView.orthographicSize*0.02f;
	}
	void Update() { 
		Swipe();
	} 

	public void ButtonClick(GameObject _obj){
		if(_obj.name == "ZoomIn"){
			// Steps of 50 keep the size between 50 and 500 when it starts on a multiple of 50. The
			// second camera gets the same delta, not the same value.
			if(bigMapView.orthographicSize>50){
				bigMapView.orthographicSize -= 50;
				bigMap2View.orthographicSize -= 50;
			}
			SwipeSpeed = bigMapView.orthographicSize*0.03f;
		}
		if(_obj.name == "ZoomOut"){
			if(bigMapView.orthographicSize<500){
				bigMapView.orthographicSize += 50;
				bigMap2View.orthographicSize += 50;
			}
			SwipeSpeed = bigMapView.orthographicSize*0.03f;
		}

	}

	public void Swipe() 
	{
		if(Input.GetMouseButtonDown(0)){
			// A new press resets the offset, so each drag starts from where the camera is now.
			currentStartPosition = bigMapView.transform.position;
			dragOffset=Vector3.zero;
		}
		
		if (GamePlayScript.dragBegin)
		{  
			// The mouse deltas are negated so the map follows the pointer. Y is mapped to world Z,
			// so the camera moves on the ground plane and keeps its height.
			dragOffset += new Vector3(-Input.GetAxis("Mouse X"), 0, -Input.GetAxis("Mouse Y")) * SwipeSpeed;
			bigMapView.transform.position = currentStartPosition + dragOffset;
		}
	}
}
