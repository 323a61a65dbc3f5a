/*
 * Every frame turns this object's forward axis toward the main camera's position.
 */
using UnityEngine;

public class bilboardCanvas : MonoBehaviour {
    private Vector3 targetPoint;
    void Update()
    {
        targetPoint = Camera.main.transform.position;

        transform.LookAt(targetPoint);
    }
}
