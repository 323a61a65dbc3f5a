/*
 * Chest that opens when an object tagged konSkrzynia enters its trigger while at least one key is
 * saved. Opening spends a key and spawns myPrefab plus a reward that depends on the scene, all
 * parented under Spawn. The key count is read from PlayerPrefs under globalKeys, and with no keys
 * the child Star3D is shown instead. The open flag and the chest_open animation state together
 * stop the chest from opening twice, so zamknij must be called before it can open again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
#pragma warning disable 618,649
public class skrzynia : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so other scripts can reach the chest only after Start has run; with several
	/// chests, the last one to start wins.
	/// </summary>
	public static skrzynia instance;

	bool open;
	public int wyborDiamentPodkowa;
	GameObject Star;
	public int globalKeys;

	public GameObject go;
	public GameObject myPrefab, diamond, podkowka, potekJablko, Spawn;
	void Start()
	{
		instance = this;
		Star = transform.FindChild("Star3D").gameObject;

		if (!PlayerPrefs.HasKey("globalKeys")) {
			globalKeys = 0;
		} else {globalKeys = PlayerPrefs.GetInt ("globalKeys");}

		open = false;
		Star.SetActive(false);
		wyborDiamentPodkowa = 0;

	}
	void OnTriggerEnter(Collider other)
	{
		// Read again on every entry, so a key spent or gained since Start is seen here.
		globalKeys = PlayerPrefs.GetInt ("globalKeys");
		if (globalKeys < 1) {
			Star.SetActive(true);
		}
		else if (!GetComponent<Animation>()["chest_open"].enabled && !open && globalKeys >= 1)
		{

			if(!dataItem.tipSave[10]) {TextScale.instance.changeFingerPos(10);}
			// Int Range excludes 7, so this gives 0 to 6. In Gra1, 0–2 spawns diamond, 3–5 spawns
			// podkowka and 6 spawns potekJablko, which gives the first two 3/7 odds each and the
			// last 1/7.
			wyborDiamentPodkowa = Random.Range(0,7);
			Star.SetActive(false);
			if (other.tag == "konSkrzynia")
			{ 
				if(!dataItem.tipSave[10]) {TextScale.instance.offFinger (10);}
				SlupekJedzenie.instance.expUp (1);
				camera4.instance.StartCoroutine ("Camera4Active");
				GetComponent<Animation>().CrossFade ("chest_open");
				SoundManager.instance.skrzynia.Play ();
				TextScale.instance.UsunKeys (1);
				open = true;

				go = Instantiate(myPrefab, transform.position, transform.rotation) as GameObject;
				go.transform.parent = Spawn.transform;

				if (SceneManager.GetActiveScene().name == "Gra1")
				{
					if(wyborDiamentPodkowa < 3)
					{
						go = Instantiate(diamond, transform.position, transform.rotation) as GameObject;
						go.transform.parent = Spawn.transform;
						TextScale.instance.DodanieKrysztaly(1);
					}
					if(wyborDiamentPodkowa >= 3 && wyborDiamentPodkowa < 6)
					{
						go = Instantiate(podkowka, transform.position, transform.rotation) as GameObject;
						go.transform.parent = Spawn.transform;
						TextScale.instance.DodaniePodkowa(1);
					}
					if(wyborDiamentPodkowa == 6)
					{
						go = Instantiate(potekJablko, transform.position, transform.rotation) as GameObject;
						go.transform.parent = Spawn.transform;
						strzalkiOdlicz.instance.DodajJablkaPotki(2);
					}
				}
				else if (SceneManager.GetActiveScene().name == "WinterScene")
				{
					go = Instantiate(diamond, transform.position, transform.rotation) as GameObject;
					go.transform.parent = Spawn.transform;
					TextScale.instance.DodanieKrysztaly(1);
				}
				else if (SceneManager.GetActiveScene().name == "GardenScene")
				{
					go = Instantiate(podkowka, transform.position, transform.rotation) as GameObject;
					go.transform.parent = Spawn.transform;
					TextScale.instance.DodaniePodkowa(1);
				}
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		TextScale.instance.offFingerNoSave ();
	}
	public void zamknij()
	{
		Star.SetActive(false);
		GetComponent <Animation >().Play("chest_close");
		open = false ;
	}
}
