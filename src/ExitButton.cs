using UnityEngine.SceneManagement;
using UnityEngine;

public class ExitButton : MonoBehaviour
{
    void OnEnable()
    {
        EasyButton.On_ButtonUp += On_ButtonUp;
    }

    void OnDisable()
    {
        EasyButton.On_ButtonUp -= On_ButtonUp;
    }

    void OnDestroy()
    {
        EasyButton.On_ButtonUp -= On_ButtonUp;
    }

    void On_ButtonUp(string buttonName)
    {
        // Only the release of this object's own button returns to the menu.
        if (buttonName == name)
            SceneManager.LoadScene("StartMenu");
    }
}
