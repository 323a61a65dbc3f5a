/*
 * Every odliczanie seconds (3, set in Start) takes a Star3D object from ObjectPool. Timer restarts
 * itself, so this repeats for as long as the component runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class spawnStars : MonoBehaviour {
	public GameObject Spawn;
	public GameObject go;
	public GameObject myPrefab;
	Vector3 pozycja;
	public int odliczanie;
	void Start ()
	{	odliczanie = 3;
		StartCoroutine("Timer");
	}

	IEnumerator Timer()
	{
		yield return new WaitForSeconds (odliczanie);
		ObjectPool.instance.GetObjectForType ("Star3D", true);
		StartCoroutine("Timer");
	}
}
