/*
 * Moves a roaming animal relative to Dinos. Within DistanceToFind (set to 80 at start), it turns
 * and moves by TowardsDino and Is_ToFixAngle, plays run or walk, and ramps SpeedToLook up; out of
 * range, SpeedToLook ramps down. A Tree collision flips TowardsDino. A Dinos collision or CallDied
 * plays DieNew, turns off audio looping and sets Is_Died, which stops Update's movement.
 */
using UnityEngine;

public class RoamAnim1 : MonoBehaviour {

	public GameObject Animal1;
	
	public float Animal1Speed;
	
	public GameObject Dinos;
	
	private float DistanceBt, SpeedToLook;
	
	public int DistanceToFind;
	
	public bool TowardsDino, Is_ToFixAngle, Is_Died, Is_Hunt;
	
	void Start(){
		
		DistanceToFind = 80;
		
		Is_Died = false;
		
		if(gameObject.GetComponent<AudioSource>() != null){
			
			gameObject.GetComponent<AudioSource>().loop = true;
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!Is_Died){
			
			FindDist() ;

			
			if(DistanceBt <= DistanceToFind){

				
				LookingToDino();

				
				// Net effect of the four branches: forward whenever Is_ToFixAngle is set, backward
				// otherwise. TowardsDino only changes the facing chosen in LookingToDino.
				if(TowardsDino && !Is_ToFixAngle){

					
					MoveBack();

					
				}else if(Is_ToFixAngle && TowardsDino){

					
					MoveForward();

					
				}else if(!TowardsDino && Is_ToFixAngle){

					
					MoveForward();

					
				}else {

					
					MoveBack();

					
				}
				
				if(Is_Hunt){
					
					// SpeedToLook is raised twice per frame here (this branch plus
					// the one below), about 0.02 per frame, and stops rising once it passes 2.0.
					if(SpeedToLook <= 2.0f)
						
					SpeedToLook += 0.01f;
					
					Animal1.GetComponent<Animation>().CrossFade("RunNew");
					
					// Hunting raises Animal1Speed to 8, and nothing here lowers it again.
					Animal1Speed = 8f;

				}else{

					if(SpeedToLook <= 2.0f)
						
					SpeedToLook += 0.01f;
					
					Animal1.GetComponent<Animation>().CrossFade("WalkNew");

				}
				
				
				if(SpeedToLook <= 2.0f)
						
					SpeedToLook += 0.01f;
				
			}else{
				
				// Out of range, the ramp decays by 0.01 per frame, about 200 frames from 2.0 back
				// to zero.
				if(SpeedToLook > 0.0f)
						
					SpeedToLook -= 0.01f;
				
			}
			
		}
		
	}
	
	void MoveBack(){
				
		Animal1.transform.Translate(Vector3.back*Time.deltaTime*Animal1Speed);
		
	}
	
	void MoveForward(){
				
		Animal1.transform.Translate(Vector3.forward*Time.deltaTime*Animal1Speed);
		
	}

	void FindDist(){
		
		DistanceBt = Vector3.Distance(Animal1.transform.position, Dinos.gameObject.transform.position);
		
	}

	void LookingToDino(){
			
			if(TowardsDino && !Is_ToFixAngle){
			
				// Example: SpeedToLook 1, animal at (10,0,0) and Dinos at (4,0,0) aims this object
				// at (6,0,0). These three cases rotate this transform; only the last turns Animal1
				// straight at Dinos.
				transform.LookAt(SpeedToLook * Animal1.transform.position - Dinos.transform.position);
				
			}else if(TowardsDino && Is_ToFixAngle){
			
				transform.LookAt(SpeedToLook * Animal1.transform.position + Dinos.transform.position);
				
			}else if(!TowardsDino && Is_ToFixAngle){
			
				transform.LookAt(SpeedToLook * Animal1.transform.position - Dinos.transform.position);
				
			}else {
			
				Animal1.transform.LookAt(Dinos.transform);
				
			}
		
	}
	
	public void CallDied(){
		
		Animal1.GetComponent<Animation>().Play("DieNew");
		
		if(gameObject.GetComponent<AudioSource>() != null){
			
			gameObject.GetComponent<AudioSource>().loop = false;
			
		}

		// Swaps Animal1's first two children, so Animal1 needs at least two. The collision death
		// path below does not do this.
		Animal1.transform.GetChild(1).gameObject.SetActive(true);
		Animal1.transform.GetChild(0).gameObject.SetActive(false);
		
		Is_Died = true;
		
	}
	
	void OnCollisionEnter(Collision Obj){
		
		if(Obj.gameObject.tag == "Tree"){

			if(TowardsDino){
				
				TowardsDino = false;
				
			}else {
				
				TowardsDino = true;
				
			}
			
		}if(Obj.gameObject.tag == "Dinos" && !Is_Died){
			
			Animal1.GetComponent<Animation>().Play("DieNew");
			
			print("Dino");
			
			if(gameObject.GetComponent<AudioSource>() != null){
			
				gameObject.GetComponent<AudioSource>().loop = false;
			
			}
			
			Is_Died = true;
			
		}
		
	}
	
}
