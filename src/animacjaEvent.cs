using UnityEngine;

public class animacjaEvent : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Takes no arguments, so an animation event can call it to hide this object.
    /// </summary>
    public void offObject()
    {
        gameObject.SetActive(false);
    }
}
