using UnityEngine;

/// <summary>
/// The waypoint arrow: it turns toward point nextWP of its ten points (the spawner's swap points).
/// Waypoint sends ChangeTarget to this object when the Player reaches it.
/// </summary>
public class WaypointController : MonoBehaviour
{
    public static WaypointController instance;
    public Transform[] waypoints = new Transform[10];
    public int nextWP;
    Transform target;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (target != null)
        {
            transform.LookAt(target);
        }
    }

    public void Nowy()
    {
        target = waypoints[nextWP];
    }

    public void ChangeTarget()
    {
        nextWP = (nextWP + 1) % waypoints.Length;
        Nowy();
    }
}
