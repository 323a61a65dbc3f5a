/*
 * One second after start, requests pumpkins from the shared object pool: ten in the Skalki scene
 * and one in any other scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class pumpkinsSkalki : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Coroutines are started by name, so these strings must match the method names below.
        if (SceneManager.GetActiveScene().name == "Skalki")
        {
            StartCoroutine("Timer");
        }
        else
        {
            StartCoroutine("TimerGra");
        }
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 10; i++)
        {
            ObjectPool.instance.GetObjectForType("Pumpkin", true);
        }
    }

    IEnumerator TimerGra()
    {
        yield return new WaitForSeconds(1f);

      
            ObjectPool.instance.GetObjectForType("Pumpkin", true);
      
    }
}
