/*
 * Trigger that marks apple and coco trees as reachable. Entering sets the matching ETPlayer flag,
 * tints the tree cyan and may move the tip finger to 7. Leaving clears the flag, hides the finger
 * and restores white.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class triggerShoes : MonoBehaviour
{
	public static triggerShoes instance;
	/// <summary>
	/// When set, the next OnTriggerStay with a tree clears its flag and disables the tree's
	/// collider. The tree then gets no more trigger calls until that collider is enabled again.
	/// </summary>
	public bool wylacz;

	void Start ()
	{
		instance = this;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "appleTree")
		{
				ETPlayer.instance.appleTrig = true;
				other.GetComponent<Renderer>().material.color = Color.cyan;
				if (!dataItem.tipSave[7]) {TextScale.instance.changeFingerPos(7);}
		}
		if (other.gameObject.tag == "cocoTree")
		{
			if (!dataItem.tipSave[7]) {TextScale.instance.changeFingerPos(7);}
			ETPlayer.instance.cocoTreeTrig = true;
			other.GetComponent<Renderer>().material.color = Color.cyan;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "appleTree")
		{
			if (wylacz)
			{
				ETPlayer.instance.appleTrig = false;
				other.GetComponent<Renderer>().material.color = Color.white;
				other.gameObject.GetComponent<Collider>().enabled = false;
			}
		}
		if (other.gameObject.tag == "cocoTree")
		{
			if (wylacz)
			{
				ETPlayer.instance.cocoTreeTrig = false;
				other.GetComponent<Renderer>().material.color = Color.white;
				other.gameObject.GetComponent<Collider>().enabled = false;
			}
		}
	}

	void OnTriggerExit(Collider other)
	{

		if (other.gameObject.tag == "appleTree")
		{ TextScale.instance.offFingerNoSave ();
			ETPlayer.instance.appleTrig = false;
			other.GetComponent<Renderer>().material.color = Color.white;
		}
		if (other.gameObject.tag == "cocoTree")
		{ TextScale.instance.offFingerNoSave ();
			ETPlayer.instance.cocoTreeTrig = false;
			other.GetComponent<Renderer>().material.color = Color.white;
		}
		}
}
