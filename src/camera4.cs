/*
 * Runs a short swinging camera shot: enables this camera on top at depth 4, turns it on its local
 * y axis, then turns it off and restores its start rotation. ETPlayer.kameraSkrzynia is called
 * with 0 before the shot and 1 after it.
 */
using UnityEngine;
using System.Collections;

public class camera4 : MonoBehaviour {
    public static camera4 instance;
    private GameObject camera1;
    private GameObject camera2;
    private Vector3 rotacjaStartowa;
    private float time;
  

    // Use this for initialization
    void Awake()
    {
        // Set in Awake, so the instance is ready before any Start that uses it.
        instance = this;
        GetComponent<Camera>().depth = -4;
        rotacjaStartowa = new Vector3(0, 350f, 0);
        // GameObject.Find takes these hierarchy paths exactly as written and returns null if
        // nothing matches.
        camera1 = GameObject.Find("mdoel/Horse/Main Camera");
        camera2 = GameObject.Find("mdoel/Horse/Main Camera2");
 
    }

    public IEnumerator Camera4Active()
    {
        ETPlayer.instance.kameraSkrzynia(0);
        GetComponent<Camera>().GetComponent<Camera>().enabled = true;
        GetComponent<Camera>().depth = 4;
        float elapsedTime = 0;

        while (elapsedTime < 1.0f + 0)
        {
            // Dividing by 4.7 makes elapsedTime reach 1 after about 4.7 seconds at any frame rate.
            elapsedTime += Time.deltaTime / (4.7f);
            // The angle sweeps from -100 to -80 over the shot.
            float angle = Mathf.LerpAngle(-100, -80, elapsedTime);
            transform.localEulerAngles = new Vector3(0, angle, 0);
            yield return null;
        }
     

        GetComponent<Camera>().GetComponent<Camera>().enabled = false;
        ETPlayer.instance.kameraSkrzynia(1);
        GetComponent<Camera>().depth = -4;
        // Rotation goes back to (0, 350, 0) so the next shot starts from the same pose.
        transform.localEulerAngles = rotacjaStartowa; 
    }

}
