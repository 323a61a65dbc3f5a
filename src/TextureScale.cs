/*
 * Once at start, sizes a GUITexture's pixel inset as fractions of screen size and centres it on
 * the object's position.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextureScale : MonoBehaviour
{
    GUITexture thisTexture;
    float screenRatio;
    public Vector2 textureSize = new Vector2(0.65f, 0.15f);

    void Start()
    {
        thisTexture = GetComponent<GUITexture>();
        ResizeGUI();
    }

    void Update()
    {
    }

    private void ResizeGUI()
    {
        // The float casts avoid integer division, which would give 0 on any landscape screen.
        screenRatio = (float)Screen.height / (float)Screen.width;

        Rect textPos = thisTexture.pixelInset;

        textPos.width = textureSize.x * Screen.width;
        // Height is scaled by the ratio again: 1920x1080 gives 0.15*1080*0.5625 ≈ 91 pixels.
        textPos.height = textureSize.y * Screen.height * screenRatio;

        // Negative half sizes put the inset's centre on the transform's screen position.
        textPos.x = -textPos.width / 2;
        textPos.y = -textPos.height / 2;

        thisTexture.pixelInset = textPos;
    }
}
