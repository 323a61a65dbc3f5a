/*
 * Holds the last value passed to wybrana in wyborSkory; Start sets the static instance.
 */
using UnityEngine;

public class takSkora : MonoBehaviour
{
    public static takSkora instance;

    public int wyborSkory;

    void Start()
    {
        instance = this;

    }

    public void wybrana(int wartosc)
    {
        wyborSkory = wartosc;
    }
}
