/*
 * Puts cookies[0] on the attached Light at start, then every interval seconds swaps in the next
 * cubemap, wrapping to the first after the last.
 */
using UnityEngine;

public class CycleCookiesTimer : MonoBehaviour {

	public Cubemap[] cookies;
	public float interval = 5;
	private float t;
	private int i;
	
	void Start () {
		gameObject.GetComponent<Light>().cookie = cookies[0];
		t = interval;
	}
	
	void Update () {
		t -= Time.deltaTime;
		if( t > 0 ){
			return;
		}
		i ++;
		if( i >= cookies.Length ){
			i = 0;
		}
		gameObject.GetComponent<Light>().cookie = cookies[i];
		t = interval;
	}
}
