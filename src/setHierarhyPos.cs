/*
 * Moves this transform to a given position among its siblings, on Awake and on each change call.
 */
using UnityEngine;

public class setHierarhyPos : MonoBehaviour
{
    public int index;

    private void Awake()
    {
        transform.SetSiblingIndex(index);
    }

    public void change(int index)
    {
        transform.SetSiblingIndex(index);
    }

}
