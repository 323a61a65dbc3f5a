/*
 * Scatters 99 copies of myPrefab at start, since the loop counts from 1 to 99, and parents each
 * one under Spawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class spawnFlowers : MonoBehaviour
{
	public GameObject Spawn;
	public GameObject go;
	public GameObject myPrefab;
	Vector3 pozycja;

	void Start ()
	{
			for (int a=1 ;a<100 ;a++)
			{
				NowyKwiatek ();
			}
	}

	// Update is called once per frame
	void Update ()
	{

	}


	public void NowyKwiatek()
	{
		// Int Range excludes the maximum, so x runs from -200 to 199 and z from -100 to 99, with y
		// fixed at -18.
		pozycja = new Vector3 (Random.Range (-200, 200), -18, Random.Range (-100, 100));
		go = Instantiate (myPrefab, pozycja, transform.rotation) as GameObject;
		go.transform.parent = Spawn.transform;

	}
}
