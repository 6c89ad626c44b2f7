/*
 * Does the same proportional sizing against 1280x800 as GUIFixerArray. It also gathers every
 * GUITexture under GUIObj at Start and sizes those first, before the hand-listed MyGUITextures,
 * Texts and FullScreenTex arrays.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIFixerNew : MonoBehaviour
{
    public GUITexture[] MyGUITextures;

    public GUIText[] Texts;

    public GUITexture[] FullScreenTex;

    float GUIPageWidth;
    float GUIPageHeight;

    public GameObject GUIObj;

    public List<Component> GUIObjs;

    int TextValue;
    float GUITextureHeight;
    float GUITextureWidth;

    void Start()
    {
        GUIPageWidth = 1280;
        GUIPageHeight = 800;
        TextValue = Screen.width;
        // GetComponentsInChildren also returns components on GUIObj itself and, with this
        // overload, skips inactive children. GUIObj must be assigned, or Start throws before
        // GUIFixing is scheduled.
        GUIObjs = new List<Component>(GUIObj.GetComponentsInChildren(typeof(GUITexture)));
        Invoke("GUIFixing", 0);
    }

    void GUIFixing()
    {
        for (int i = 0; i < GUIObjs.Count;i++)
        {
            GuiTextureSizer(GUIObjs[i].gameObject.GetComponent<GUITexture>());
        }
        for (int i = 0; i < MyGUITextures.Length; i++)
        {
            GuiTextureSizer(MyGUITextures[i]);
        }
        for (int i = 0; i < Texts.Length; i++)
        {
            // Integer division: a 1920-pixel-wide screen gives 1920/35 = 54 points, with the
            // fraction dropped.
            Texts[i].fontSize = (TextValue / 35);
        }


        for (int i = 0; i < FullScreenTex.Length; i++)
        {
            FullScreenTex[i].transform.position = new Vector3(0, 0, FullScreenTex[i].transform.position.z);
            FullScreenTex[i].GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        }


    }

    void GuiTextureSizer(GUITexture guiTexture)
    {
        guiTexture.pixelInset = new Rect(0, 0, Screen.width * (guiTexture.texture.width / GUIPageWidth), Screen.height * (guiTexture.texture.height / GUIPageHeight));
    }

}
