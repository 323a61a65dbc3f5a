/// <summary>
/// When a touch starts on a picked object, destroys that object and, if an enemy prefab is set,
/// spawns a copy at a random x along the top screen edge. The copy is placed in world space at
/// twice the main camera's near clip distance. The touch handler is attached only while the
/// component is enabled.
/// </summary>
public class Monster : UnityEngine.MonoBehaviour
{

    public UnityEngine.GameObject enemy;

    private void OnEnable()
    {
        EasyTouch.On_TouchStart += On_TouchStart;
    }

    private void OnDisable()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
    }

   
    private void On_TouchStart(Gesture gesture)
    {
        if (gesture.pickObject != null)
        {
            UnityEngine.Object.Destroy(gesture.pickObject);
            CreateMonster();
        }
    }

    private void CreateMonster()
    {
        if (enemy != null)
        {
            UnityEngine.Object.Instantiate(enemy,
                                UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Random.Range(0, UnityEngine.Screen.width), UnityEngine.Screen.height, UnityEngine.Camera.main.nearClipPlane * 2)),
                                UnityEngine.Quaternion.identity);
        }
    }
}
