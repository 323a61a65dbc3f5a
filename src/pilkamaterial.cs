/*
 * Applies the saved texture on Start in the same way as pilkaMatGra, and offers Material1 to
 * Material7, each of which switches this renderer to its texture, charges through podkowyGlobal
 * and saves the pick. A pick writes materialPilki and pilkaMatGra.wybor, so pilkaMatGra loads it
 * on its next Start; this class's own wybor is set only in Start.
 */
using UnityEngine;

public class pilkamaterial : MonoBehaviour {

	public static pilkamaterial instance;

	public Texture Mat1;
	public Texture Mat2;
	public Texture Mat3;
	public Texture Mat4;
	public Texture Mat5;
	public Texture Mat6;
	public Texture Mat7;
	 
	 public static int wybor;
	// Use this for initialization
	void Start () {

		instance = this;

		// With no saved key the first texture is the default.
		if(!PlayerPrefs.HasKey("materialPilki"))
		{
			wybor = 1;	
		}
		else
			wybor = PlayerPrefs.GetInt ("materialPilki");

		// A value outside 1 to 7 keeps the current texture.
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

	/// <summary>
	/// Choosing the texture already shown does nothing and charges nothing; otherwise
	/// ZabierzPodkowy(3) runs before the pick is saved.
	/// </summary>
	public void Material1(){

		if (GetComponent<Renderer> ().material.mainTexture != Mat1) {

			GetComponent<Renderer> ().material.SetTexture ("_MainTex", Mat1);
			pilkaMatGra.wybor = 1;
			podkowyGlobal.instance.ZabierzPodkowy (3);
			// Saved under the same key both classes read in Start, so the pick lasts across
			// restarts.
			PlayerPrefs.SetInt ("materialPilki", 1);
		}
	}

	/// <summary>
	/// Material2 to Material7 repeat Material1 with their own texture and number.
	/// </summary>
	public void Material2(){
		if (GetComponent<Renderer> ().material.mainTexture != Mat2) {
			
			GetComponent<Renderer> ().material.SetTexture ("_MainTex", Mat2);
			pilkaMatGra.wybor = 2;
			podkowyGlobal.instance.ZabierzPodkowy (3);
			PlayerPrefs.SetInt ("materialPilki", 2);
		}
	}

	public void Material3(){
		if (GetComponent<Renderer> ().material.mainTexture != Mat3) {
			
			GetComponent<Renderer> ().material.SetTexture ("_MainTex", Mat3);
			pilkaMatGra.wybor = 3;
			podkowyGlobal.instance.ZabierzPodkowy (3);
			PlayerPrefs.SetInt ("materialPilki", 3);
		}
	}

	public void Material4(){
		if (GetComponent<Renderer> ().material.mainTexture != Mat4) {
			
			GetComponent<Renderer> ().material.SetTexture ("_MainTex", Mat4);
			pilkaMatGra.wybor = 4;
			podkowyGlobal.instance.ZabierzPodkowy (3);
			PlayerPrefs.SetInt ("materialPilki", 4);
		}
	}

	public void Material5(){
		if (GetComponent<Renderer> ().material.mainTexture != Mat5) {

			GetComponent<Renderer> ().material.SetTexture ("_MainTex", Mat5);
			pilkaMatGra.wybor = 5;
			podkowyGlobal.instance.ZabierzPodkowy (3);
			PlayerPrefs.SetInt ("materialPilki", 5);
		}
	}

	public void Material6(){
		if (GetComponent<Renderer> ().material.mainTexture != Mat6) {

			GetComponent<Renderer> ().material.SetTexture ("_MainTex", Mat6);
			pilkaMatGra.wybor = 6;
			podkowyGlobal.instance.ZabierzPodkowy (3);
			PlayerPrefs.SetInt ("materialPilki", 6);
		}
	}

	public void Material7(){
		if (GetComponent<Renderer> ().material.mainTexture != Mat7) {

			GetComponent<Renderer> ().material.SetTexture ("_MainTex", Mat7);
			pilkaMatGra.wybor = 7;
			podkowyGlobal.instance.ZabierzPodkowy (3);
			PlayerPrefs.SetInt ("materialPilki", 7);
		}
	}
}
