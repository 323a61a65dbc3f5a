using UnityEngine;
using System.Collections;

/// <summary>
/// Shakes the camera it sits on for about half a second, then puts it back.
/// </summary>
public class CameraShake : MonoBehaviour
{
    public static CameraShake instance;
    public float czasTrzesienia = 0.5f;
    public float sila = 0.2f;
    bool trzese;

    void Awake()
    {
        instance = this;
    }

    public void Shake()
    {
        if (!trzese)
        {
            StartCoroutine("trzesienie");
        }
    }

    IEnumerator trzesienie()
    {
        trzese = true;
        Vector3 start = transform.localPosition;
        float czas = 0;
        while (czas < czasTrzesienia)
        {
            transform.localPosition = start + new Vector3(Random.Range(-sila, sila), Random.Range(-sila, sila), 0);
            czas += Time.deltaTime;
            yield return null;
        }
        transform.localPosition = start;
        trzese = false;
    }
}
