/*
 * Shows the help screen in place of the mission panel only the first time a level-1 scene starts
 * in a run, because the static _popUpshown survives scene loads. _helpIsDisplayed is raised at
 * that moment and dropped on the next left click.
 */
using UnityEngine;

public class HelpPopUp : MonoBehaviour {

    static bool _popUpshown = false;
    public static bool _helpIsDisplayed = false;
    float prevTimeScale;
	
	public GameObject MyHelpUi,MissionUi;

    void OnEnable ()
    {
	}

    private void Start()
    {
        if (_popUpshown || CityTaskScript.myScript.CurrentLevel != 1)
        {
            _helpIsDisplayed = false;
            prevTimeScale = Time.timeScale;
        }
        else
        {
            _popUpshown = true;
            _helpIsDisplayed = true;
            MissionUi.SetActive(false);
            MyHelpUi.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update (){
        
        if (Input.GetMouseButtonDown(0)){
            _helpIsDisplayed = false;
        
        }
    
    }
    
    void After()
    {
        _helpIsDisplayed = false;
    }
}
