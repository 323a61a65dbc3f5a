/*
 * Applies one of six textures to this object's renderer from the saved materialSkory value,
 * reading it in Start and again on every skinChange call, and keeps the value in the static wybor.
 */
using UnityEngine;

public class skoraMatGra : MonoBehaviour
{
    public static skoraMatGra instance;

    public static int wybor;
    
	
	public Texture Mat1;
	public Texture Mat2;
	public Texture Mat3;
	public Texture Mat4;
	public Texture Mat5;
    public Texture Mat6;
	
	void Start () 
	{
        instance = this;

        skinChange();
    }
	
	public void skinChange()
	{
        if (!PlayerPrefs.HasKey("materialSkory"))
        {
            wybor = 0;
        }

        wybor = PlayerPrefs.GetInt("materialSkory");
		// Values 0 to 5 pick Mat1 to Mat6; any other saved value leaves the texture unchanged.
		switch(wybor)
		{	
			case 0:
			GetComponent<Renderer>().material.SetTexture("_MainTex",Mat1);
			break;

			case 1:
			GetComponent<Renderer>().material.SetTexture("_MainTex",Mat2);
			break;

			case 2:
			GetComponent<Renderer>().material.SetTexture("_MainTex",Mat3);
			break;

			case 3:
			GetComponent<Renderer>().material.SetTexture("_MainTex",Mat4);
			break;

			case 4:
			GetComponent<Renderer>().material.SetTexture("_MainTex",Mat5);
			break;

            case 5:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat6);
                break;
        }
	}
}
