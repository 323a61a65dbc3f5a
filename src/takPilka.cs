/*
 * Holds the last value passed to wybrana; Start sets the static instance.
 */
using UnityEngine;

public class takPilka : MonoBehaviour {

    public static takPilka instance;

    public int wyborPilki;

    void Start()
    {
        instance = this;

    }

    public void wybrana(int wartosc)
    {
        wyborPilki = wartosc;
    }
}
