/*
 * Once at start, also in edit mode, sets the GUIText font size and scales this transform,
 * stretching height by screen aspect so text keeps proportion.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextScaleMenu : MonoBehaviour
{
    public GUIText text;
    private float scaleFactor;
    public int TextSize = 25;
    private Vector2 desiredSize = new Vector2(0.1f, 0.2f);

    void Start()
    {
        SetSize();
    }

    void Update()
    {
    }


    public void UILogic() { }

    private void SetSize()
    {
        // Height over width times 1.2: a 1920x1080 landscape screen gives 0.675, so y scale is
        // 0.2*0.675 = 0.135.
        scaleFactor = (Screen.height * 1.2f) / Screen.width;

        text.fontSize = TextSize;
        transform.localScale = new Vector3(desiredSize.x, scaleFactor * desiredSize.y, 1f);
    }
}
