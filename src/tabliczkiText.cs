/*
 * Holds references to nine sign Text labels. Its two public methods load the Menu scene or quit
 * the application, and Application.Quit is ignored in the Editor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tabliczkiText : MonoBehaviour {
	public Text quitGame;
	public Text toGarden;
	public Text toRocky;
	public Text outRocky;
	public Text outGarden;
	public Text gameEnd;
	public Text RockyInfo;
	public Text GardenInfo;
	public Text uwagaInfo;
	string quitGameTxt, toGardenTxt, toRockyTxt, outRockyTxt, outGardenTxt, gameEndTxt, RockyInfoTxt, GardenInfoTxt, uwagaInfoTxt;

	int nrLanguage;
	void Awake ()
	{
	}

	public void toMenu()
	{
		SceneManager.LoadScene ("Menu");
	}
	public void exit()
	{
		Application.Quit();
	}
}
