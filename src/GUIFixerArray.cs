/*
 * Sizes legacy GUITexture and GUIText elements against a 1280x800 reference layout once after
 * startup. Start fixes the reference size, samples the screen width and schedules GUIFixing
 * through Invoke. GUIFixing scales each listed texture, derives each text's font size and
 * stretches every FullScreenTex over the whole screen.
 */
using UnityEngine;

public class GUIFixerArray : MonoBehaviour
{
    public GUITexture[] MyGUITextures;
    public GUIText[] Texts;
    public GUITexture[] FullScreenTex;
    float GUIPageWidth;
    float GUIPageHeight;
    int TextValue;
    float GUITextureHeight;
    float GUITextureWidth;

    void Start()
    {
        GUIPageWidth = 1280;
        GUIPageHeight = 800;
        TextValue = Screen.width;
        Invoke("GUIFixing", 0);
    }

    void GUIFixing()
    {

        for (int i = 0; i < MyGUITextures.Length; i++)
        {
            GuiTextureSizer(MyGUITextures[i]);
        }
        for (int i = 0; i < Texts.Length; i++)
        {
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
        // Example on a 1920x1200 screen: a 256x128 texture gets 1920*(256/1280)=384 by
        // 1200*(128/800)=192 pixels.
        guiTexture.pixelInset = new Rect(0, 0, Screen.width * (guiTexture.texture.width / GUIPageWidth), Screen.height * (guiTexture.texture.height / GUIPageHeight));
    }

}
