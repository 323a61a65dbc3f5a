/*
 * On Start, loads the saved choice under the materialPilki key into the static wybor and applies
 * the matching texture, Mat1 to Mat7, to this renderer's _MainTex.
 */
using UnityEngine;

public class pilkaMatGra : MonoBehaviour {

	public static pilkaMatGra instance;

	public Texture Mat1;
	public Texture Mat2;
	public Texture Mat3;
	public Texture Mat4;
	public Texture Mat5;
	public Texture Mat6;
	public Texture Mat7;
	/// <summary>
	/// Static, so pilkamaterial's handlers set it directly.
	/// </summary>
	public static int wybor = 0;
	// Use this for initialization
	void Start () {

		instance = this;

		// With no saved key the first texture is the default.
		if (!PlayerPrefs.HasKey ("materialPilki")) {
			wybor = 1;	
		}
		else
			wybor = PlayerPrefs.GetInt ("materialPilki");

		// A saved value outside 1 to 7 matches no case and leaves the texture unchanged.
		switch (wybor) {
		case 1:
			GetComponent<Renderer>().material.SetTexture ("_MainTex",Mat1);
			break;
		case 2:
			GetComponent<Renderer>().material.SetTexture ("_MainTex",Mat2);
			break;
		case 3:
			GetComponent<Renderer>().material.SetTexture ("_MainTex",Mat3);
			break;
		case 4:
			GetComponent<Renderer>().material.SetTexture ("_MainTex",Mat4);
			break;
		case 5:
			GetComponent<Renderer>().material.SetTexture ("_MainTex",Mat5);
			break;
		case 6:
			GetComponent<Renderer>().material.SetTexture ("_MainTex",Mat6);
			break;
		case 7:
			GetComponent<Renderer>().material.SetTexture ("_MainTex",Mat7);
			break;
		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
