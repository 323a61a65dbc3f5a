/*
 * Each frame sets a fixed x tilt and swings the y angle back and forth between 0 and rotateAngle.
 */
using UnityEngine;

public class rotateWings : MonoBehaviour
{
    public float rotateAngle;
    public float startAngle;

    void Update()
    {
        transform.localEulerAngles = new Vector3(startAngle, Mathf.PingPong(Time.time * -50, rotateAngle), 0);
    }
}
