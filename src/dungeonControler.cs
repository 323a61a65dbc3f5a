using UnityEngine;

/// <summary>
/// The dungeon where the horse changes into an animal: its rune icon, the change trigger (the
/// changeFX object) and the animal the next change gives. While an animal power-up runs
/// (duringAnimal) the dungeon offers nothing.
/// </summary>
public class dungeonControler : MonoBehaviour
{
    public static dungeonControler instance;
    public bool duringAnimal;
    public GameObject runeIco;
    public changeFX zmiana;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        runeIco.SetActive(false);
        ActiveDungeon();
    }

    public void IcoAvtiveRune(bool value)
    {
        runeIco.SetActive(value && !duringAnimal);
        changeFX.cyclone.SetActive(value && !duringAnimal);
    }

    public void afterChange()
    {
        runeIco.SetActive(false);
    }

    /// <summary>
    /// Turns the change trigger back on and picks the animal, 1 to 3, of the next change.
    /// </summary>
    public void ActiveDungeon()
    {
        zmiana.GetComponent<BoxCollider>().enabled = true;
        dataItem.idAnimal = Random.Range(1, 4);
    }
}
