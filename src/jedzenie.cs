using UnityEngine;

/// <summary>
/// Food or a flower: eaten it is gone (hidden and untouchable) until it grows back at night. The
/// object stays active, so FindObjectsOfType still finds it.
/// </summary>
public class jedzenie : MonoBehaviour
{
    public void offKwiatek()
    {
        GetComponent<Renderer>().enabled = false;
        GetComponent<Collider>().enabled = false;
    }

    public void Regeneracja()
    {
        GetComponent<Renderer>().enabled = true;
        GetComponent<Collider>().enabled = true;
    }
}
