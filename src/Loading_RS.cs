/*
 * Each frame, checks whether the scene named by the static levelName (default Menu) is fully
 * streamed. Once it is, LoadLevel resets GameConfigs2018.video2xCoinsToAdd to 0 and loads that
 * scene.
 */
using UnityEngine;

public class Loading_RS : MonoBehaviour {

	public static string levelName = "Menu";


    private float buildTextureWidth = 1280;
    private float buildTextureHeight = 800;

    

    void Start(){

	}


    void Update(){

	    
        if (Application.GetStreamProgressForLevel(levelName) == 1f){
		   

            Invoke("LoadLevel", 0);

        }
	
    }

	void LoadLevel(){

        GameConfigs2018.video2xCoinsToAdd = 0;

        Debug.Log(levelName);

        Application.LoadLevel(levelName);

	}


    void GuiTextureResizer(GUITexture guiTexture, float textureWidth, float textureHeight){

        guiTexture.pixelInset = new Rect(0, 0, Screen.width*(textureWidth/buildTextureWidth), Screen.height*(textureHeight/buildTextureHeight));

    }
}
