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
        // buttonName is not checked, so releasing any EasyButton returns to the menu.
        SceneManager.LoadScene("StartMenu");
    }
}
