/*
 * Stores a material and an IsFirstMaterial flag; it has no behavior.
 */
using UnityEngine;

public class WFX_MeshMaterialEffect : MonoBehaviour
{
    public Material Material;
    public bool IsFirstMaterial;
}
