/*
 * Holds two scene object references and has no behaviour of its own.
 */
using UnityEngine;

public class quitNo : MonoBehaviour
{
    public GameObject TabliczkaQuitOgrody;
    public GameObject TabliczkaQuitGra;
}
