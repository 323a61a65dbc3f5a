using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading scenes (LoadingIntro, loading_ToMenu) go on to the scene named in
/// dataItem.nazwaScenyLoad.
/// </summary>
public class loadingScene : MonoBehaviour
{
    void Start()
    {
        SceneManager.LoadScene(dataItem.nazwaScenyLoad);
    }
}
