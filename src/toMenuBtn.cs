/*
 * Public toMenuBtnGo loads the Menu scene; the other methods are empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class toMenuBtn : MonoBehaviour
{
	void Start ()
	{
	}


	void Update ()
	{}

	public void toMenuBtnGo()
	{
		SceneManager.LoadScene ("Menu");
	}
}
