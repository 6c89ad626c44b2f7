/*
 * Animates a floating text object once at start. It shows at full opacity, fades out over 0.5 s
 * after a 0.5 s wait, and glides in local space to one of two fixed points. The object destroys
 * itself after 5 s, well after both tweens end. If both flags are set, the first point wins.
 */
using UnityEngine;

public class TextUPtween : MonoBehaviour {
	
	public bool Is_Pos1;
	public bool Is_Pos2;
	
	void Start () {
		if(Is_Pos1){
			TextUp1Pos();
		}else if(Is_Pos2){
			TextUp2Pos();
		}
	}
	
	void Update () {
	}
	
	void TextUp1Pos(){
		// A zero-time fade to 1 makes sure the text starts fully visible before the delayed
		// fade-out.
		iTween.FadeTo(gameObject, iTween.Hash("alpha",1,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(gameObject, iTween.Hash("alpha",0,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(gameObject, iTween.Hash("x",0.615,"y",0.9175,"time",1,"islocal",true,"delay",0.01,"easetype",iTween.EaseType.easeOutSine));
		Destroy(gameObject,5);
	}
	
	void TextUp2Pos(){
		iTween.FadeTo(gameObject, iTween.Hash("alpha",1,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(gameObject, iTween.Hash("alpha",0,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(gameObject, iTween.Hash("x",0.405,"y",0.925,"time",1,"islocal",true,"delay",0.01,"easetype",iTween.EaseType.easeOutSine));
		Destroy(gameObject,5);
	}
}
