using UnityEngine;

/// <summary>
/// One weapon of the shop, edited in the inspector.
/// </summary>
[System.Serializable]
public class Weapon
{
    public int indexofweapon;
    public int price;
    public bool Locked;
    public bool Selected;
    public GameObject LockedTitle;
}
