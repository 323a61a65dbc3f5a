/*
 * Deactivates this object's parent, which hides this object with it, and plays the button sound.
 */
using UnityEngine;

public class setParentOff : MonoBehaviour
{
    public void offParents()
    {
        transform.parent.gameObject.SetActive(false);
        SoundManager.instance.buttons.Play();
    }
}
