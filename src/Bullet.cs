using UnityEngine;


public class Bullet : MonoBehaviour {

    private float startTime;

	// Use this for initialization
	void Start () 
    {
        // Lifetime is measured in real time, so it ignores Time.timeScale.
        startTime = Time.realtimeSinceStartup;
        

	}
	
	// Update is called once per frame
	void Update () 
    {
        // The bullet travels along local z at 0.8 units per second for 2 seconds, about 1.6 units
        // at normal time scale.
        if (Time.realtimeSinceStartup - startTime < 2f)
        { 
            transform.Translate(new Vector3(0,0,1) *  0.8f * Time.deltaTime);
        }
        else
        {
            Destroy(gameObject);
        }
	}
}
