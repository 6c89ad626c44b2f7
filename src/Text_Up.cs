/*
 * Shows "+amount" popup texts with GUIText. It can animate this object near a source label, or
 * spawn copies of template objects at a world point converted to viewport space. The static
 * myScript is set in Awake so other scripts can call it from their Start.
 */
using UnityEngine;

public class Text_Up : MonoBehaviour {

	public static Text_Up myScript;
	public GameObject MainText;
	public GameObject MainText2;
	/// <summary>
	/// Holds only the most recent copy; each new call overwrites it.
	/// </summary>
	public GameObject Clone;
	public GameObject Clone2;

	void Awake(){
		myScript = this;
	}

	void Start () {
	
	}

	void OnEnable(){
		
	}

	void Update () {

	}

	public void TextUp(GUIText Text_Source, int Amount_ToShow){

		if(Text_Source!=null){
			// The source's local x and y are used as this object's world position, with z fixed at
			// 50.
			this.transform.position =  new Vector3((Text_Source.transform.localPosition.x),(Text_Source.transform.localPosition.y),50) ; 
			iTween.FadeTo(gameObject, iTween.Hash("alpha",1,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
			GetComponent<GUIText>().text = "+"+Amount_ToShow.ToString();
			iTween.FadeTo(gameObject, iTween.Hash("alpha",0,"time",1,"delay",0.1,"easetype",iTween.EaseType.linear));
			// The rise target is read after the position is set, so the text climbs 0.055 local
			// units above its new spot.
			iTween.MoveTo(gameObject, iTween.Hash("y",(transform.localPosition.y+0.055f),"time",1,"islocal",true,"delay",0.01,"easetype",iTween.EaseType.easeOutSine));
			print("Text_Up");
		}

	}

	public void TextUpClone(GUIText Text_Source, int Amount_ToShow, Vector3 Pos){
		
		if(Text_Source!=null){

			// GUIText positions are in viewport space, 0 to 1, so the world point is converted
			// before the copy is placed.
			Clone = Instantiate(MainText, Camera.main.WorldToViewportPoint(Pos),Quaternion.identity) as GameObject;
			Clone.gameObject.SetActive(true);
			Clone.GetComponent<GUIText>().text = "+"+Amount_ToShow;
			// Font size scales with screen width. For example, 1050 pixels gives 30, because
			// integer division drops the remainder.
			Clone.GetComponent<GUIText>().fontSize = Screen.width/35;

		}
		
	}

	/// <summary>
	/// Works like TextUpClone, but uses the second template and has no source-text argument or null
	/// guard.
	/// </summary>
	public void TextUpClone2(int Amount_ToShow, Vector3 Pos){
	
		Clone2 = Instantiate(MainText2, Camera.main.WorldToViewportPoint(Pos),Quaternion.identity) as GameObject;
		Clone2.gameObject.SetActive(true);
		Clone2.GetComponent<GUIText>().text = "+"+Amount_ToShow;
		Clone2.GetComponent<GUIText>().fontSize = Screen.width/35;
		
	}

}
