/*
 * Declares an empty MonoBehaviour named bagEquip with no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class bagEquip : MonoBehaviour {
 
}
