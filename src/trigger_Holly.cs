/*
 * When an object named horse enters, this plays two flame sounds and disables the arrow. It then
 * takes 49 Star3DHoly objects from the pool, has spawner place the next prefab elsewhere, adds 0.4
 * exp and destroys this trigger's parent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class trigger_Holly : MonoBehaviour {
	public Transform Spawn;
	public GameObject go;
	public GameObject myPrefab;
	Vector3 pozycja;
	public GameObject pozycjaKon;
	void Start ()
	{
		pozycjaKon = GameObject.Find ("model");	
	}

	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider other)
	{
		if (other.name == "horse")
		{
			SoundManager.instance.flame.Play ();
			SoundManager.instance.flame2.Play ();
			ETPlayer.instance.DisableArrow ();
			for (int a=1 ;a<50 ;a++)
			{
				Gwiazdka ();
			}
			spawner.instance.Swap();
			SlupekJedzenie.instance.expUp (0.4f);
			Destroy (transform.parent.gameObject);
			}
		}

	public void Gwiazdka()
	{
		ObjectPool.instance.GetObjectForType ("Star3DHoly", true);
	}
}
