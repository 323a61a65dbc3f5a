/*
 * Places myPrefab at one of ten transforms, swap1 to swap10, never the same one twice in a row,
 * and passes the chosen index to WaypointController.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class spawner : MonoBehaviour
{
	public static spawner instance;

	public float timer;
	public Transform swap1, swap2, swap3, swap4, swap5, swap6, swap7, swap8, swap9, swap10;
	public GameObject Spawn;
	public Transform location;
	public int randomPick, actualPick;

	public GameObject go;
	public GameObject myPrefab;

	void Start ()
	{
		
		WaypointController.instance.nextWP = 3;
		instance = this;
		Swap ();
	}
	void Update ()
	{
	}
	public void Swap()
	{
		// Draws again until the pick differs from the last one. Both start at 0 unless set in the
		// Inspector, so a first draw of 0 is rejected, while a draw of 7 maps to swap8.
		while(actualPick==randomPick){
			randomPick=Mathf.Abs(Random.Range(0, 10));
		}
		if(randomPick==0){location=swap1;}
		if(randomPick==1){location=swap2;}
		if(randomPick==2){location=swap3;}
		if(randomPick==3){location=swap4;}
		if(randomPick==4){location=swap5;}
		if(randomPick==5){location=swap6;}
		if(randomPick==6){location=swap7;}
		if(randomPick==7){location=swap8;}
		if(randomPick==8){location=swap9;}
		if(randomPick==9){location=swap10;}
		actualPick=randomPick;
		go = Instantiate (myPrefab, location.position, location.rotation) as GameObject;
		go.transform.parent = Spawn.transform;
		WaypointController.instance.nextWP = actualPick ;
		WaypointController.instance.Nowy ();
	}
}
