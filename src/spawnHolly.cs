/*
 * Spawns one myPrefab at this object's position, using the prefab's own rotation, and parents it
 * under Spawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class spawnHolly : MonoBehaviour
{
	public GameObject Spawn;
	public GameObject go;
	public GameObject myPrefab;

	void Start ()
	{
		go = Instantiate (myPrefab, transform.position, myPrefab.transform.rotation) as GameObject;
		go.transform.parent = Spawn.transform;
	}
}
