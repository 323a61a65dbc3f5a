/*
 * Keeps the arrow, apple and potki counts in PlayerPrefs and mirrors them into three UI Text
 * labels found by path in Start. On the first run it seeds 3 arrows, 1 apple and 1 potki; later
 * runs load the saved values. A daily bonus adds arrows when the saved day changes. Every mutator
 * updates its field, its label and the saved value together, so the three stay in step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class strzalkiOdlicz : MonoBehaviour
{
	/// <summary>
	/// Set in Start; the chest uses it to add its apple and potki reward.
	/// </summary>
	public static strzalkiOdlicz instance;

	public int globalStrzalki;
	public int globalJablka;
	public int globalPotki;
	Text lparrows;
	Text lpPotki;
	Text lpApples;
	int nrDay;

	void Start ()
	{
		instance = this;
		lparrows = GameObject.Find ("Canvas/Arrow/lpArrows").GetComponent<Text> ();
		lpApples = GameObject.Find ("Canvas/applesPot/applesTxt").GetComponent<Text> ();
		lpPotki = GameObject.Find ("Canvas/potki/potkiTxt").GetComponent<Text> ();

		if (!PlayerPrefs.HasKey ("globalStrzalki"))
		{
			globalStrzalki = 3;
			PlayerPrefs.SetInt ("globalStrzalki", globalStrzalki);
		}

		globalStrzalki = PlayerPrefs.GetInt ("globalStrzalki");
		// The arrow label is written at load only in Gra1, while the mutators below write it in
		// any scene.
		if (SceneManager.GetActiveScene ().name == "Gra1") {
			lparrows.text = "" + globalStrzalki;
		}

		if (!PlayerPrefs.HasKey ("globalJablka"))
		{
			globalJablka = 1;
			PlayerPrefs.SetInt ("globalJablka", globalJablka);
		}
		globalJablka = PlayerPrefs.GetInt ("globalJablka");
		lpApples.text = "" + globalJablka;

		if (!PlayerPrefs.HasKey ("globalPotki"))
		{
			globalPotki = 1;
			PlayerPrefs.SetInt ("globalPotki", globalPotki);
		}
		globalPotki = PlayerPrefs.GetInt ("globalPotki");
		lpPotki.text = "" + globalPotki;

		if (!PlayerPrefs.HasKey ("dayArrows"))
		{
			nrDay = System.DateTime.Now.DayOfYear;
			PlayerPrefs.SetInt ("dayArrows", nrDay);
		}
		else
		{
			nrDay = PlayerPrefs.GetInt ("dayArrows");
			// Only the day-of-year number is compared. A saved 41 with today at 42 adds 3, a gap
			// of many days also adds just 3, and returning on the same day number a year later
			// adds nothing.
			if (nrDay != System.DateTime.Now.DayOfYear)
			{
				globalStrzalki += 3;
				PlayerPrefs.SetInt ("globalStrzalki", globalStrzalki);

				nrDay = System.DateTime.Now.DayOfYear;
				PlayerPrefs.SetInt ("dayArrows", nrDay);

				if (SceneManager.GetActiveScene ().name == "Gra1") {
					lparrows.text = "" + globalStrzalki;
				}

			}
		}
	}

	public void ZabierzStrzalki()
	{
		// No lower bound is checked here, so callers decide whether a decrement is allowed.
		globalStrzalki = globalStrzalki - 1;
		lparrows.text = "" + globalStrzalki;
		PlayerPrefs.SetInt ("globalStrzalki", globalStrzalki);
	}
	public void DodajStrzalki()
	{
		globalStrzalki = globalStrzalki + 1;
		lparrows.text = "" + globalStrzalki;
		PlayerPrefs.SetInt ("globalStrzalki", globalStrzalki);
	}
	public void ZabierzJablka()
	{
		globalJablka = globalJablka - 1;
		lpApples.text = "" + globalJablka;
		PlayerPrefs.SetInt ("globalJablka", globalJablka);
	}
	public void ZabierzPotki()
	{
		globalPotki = globalPotki - 1;
		lpPotki.text = "" + globalPotki;
		PlayerPrefs.SetInt ("globalPotki", globalPotki);
	}
	public void DodajJablkaPotki(int liczbaDodana)
	{
		// Adds the same amount to both counts; the chest passes 2.
		TextScale.instance.AudioUI(4);
		globalJablka = globalJablka + liczbaDodana;
		globalPotki = globalPotki + liczbaDodana;
		lpPotki.text = "" + globalPotki;
		lpApples.text = "" + globalJablka;
		PlayerPrefs.SetInt ("globalPotki", globalPotki);
		PlayerPrefs.SetInt ("globalJablka", globalJablka);
	}
	public void DodajJablka(int liczbaDodana)
	{
		globalJablka = globalJablka + liczbaDodana;
		lpApples.text = "" + globalJablka;
		PlayerPrefs.SetInt ("globalJablka", globalJablka);
	}
	public void DodajPotki(int liczbaDodana)
	{
		globalPotki = globalPotki + liczbaDodana;
		lpPotki.text = "" + globalPotki;
		PlayerPrefs.SetInt ("globalPotki", globalPotki);
	}
}
