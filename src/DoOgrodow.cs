/*
 * Acts as a scene-exit gate for an object named "horse". On entry it compares the crystal total
 * saved in PlayerPrefs with a threshold chosen in Awake from the gate's name, then asks TextScale
 * to open a quit panel. In scene "Gra1", riding shows a notice instead, and the gate's name picks
 * panel 3 or 1; in any other scene panel 2 opens.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DoOgrodow : MonoBehaviour
{

    private int liczbaKrysztalow;
    /// <summary>
    /// Crystals needed to pass. It stays 0 for other gate names or outside Gra1, so any count
    /// passes there.
    /// </summary>
    private int liczbaKrysztalowEnter;


    void Awake()
    {

        if (SceneManager.GetActiveScene().name == "Gra1")
        {
            liczbaKrysztalow = PlayerPrefs.GetInt("globalKrysztaly");

            switch (gameObject.name)
            {

                case "enter_Ogrody":
                    liczbaKrysztalowEnter = 10;
                    break;
                case "enter_Skalki":
                    liczbaKrysztalowEnter = 6;
                    break;

            }
        }


    }


    void OnTriggerEnter(Collider other)
    {

        if (other.name == "horse")
        {
            // Read again on each entry, since the saved total may have changed after Awake.
            liczbaKrysztalow = PlayerPrefs.GetInt("globalKrysztaly");
            if (liczbaKrysztalow >= liczbaKrysztalowEnter)
            {

                if (SceneManager.GetActiveScene().name == "Gra1")
                {

                    if (warlockRide.instance.Riding)
                    {
                        TextScale.instance.notForRiderDungeon();
                    }
                    else
                    {

                        switch (gameObject.name)
                        {

                            case "enter_Ogrody":


                                print("Do ogrodów");
                                TextScale.instance.panelQuitOnOff(3);


                                break;
                            case "enter_Skalki":


                                print("Do skałek");
                                TextScale.instance.panelQuitOnOff(1);


                                break;

                        }
                    }

                }



            }

            // This check sits outside the crystal test, so outside Gra1 panel 2 opens on every
            // horse entry.
            if (SceneManager.GetActiveScene().name != "Gra1")
            {
                print("Do domu");
                TextScale.instance.panelQuitOnOff(2);
            }

        }
    }



}
