/*
 * Rebuilds the list of unlocked weapons from PlayerPrefs on Awake, shows the saved selection, and
 * lets ChangeWeapon cycle through what is unlocked.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerWeaponUnlock : MonoBehaviour
{

    public WeaponBehavior[] AllWeapons;
    public List<WeaponBehavior> UnlockedWeapons;

   

    public int CurrentSelected;
    public int unlockedweapons;
    public string DemoAnimtion;
    private int unlockedIndex;

    void Awake()
    {
       

        CurrentSelected = PlayerPrefs.GetInt("SlectedWeaponIndex");
        unlockedweapons = PlayerPrefs.GetInt("UnlockedWeaponIndex");

        // The loop is inclusive. A saved UnlockedWeaponIndex of 2 unlocks AllWeapons 0, 1 and 2,
        // and an unset key reads 0, so the first weapon is always added.
        for (int i =0; i<=unlockedweapons;i++)
        {

            AllWeapons[i].GetComponent<WeaponBehavior>().haveWeapon = true;
            UnlockedWeapons.Add(AllWeapons[i]);
            
        }
        unlockedIndex = CurrentSelected;
        SelectCurrentWeapon(CurrentSelected);
    }

    /// <summary>
    /// index is a position in UnlockedWeapons, not in AllWeapons. The weapon that is shown needs an
    /// Animation component that has a clip named DemoAnimtion.
    /// </summary>
    public void SelectCurrentWeapon(int index)
    {
        foreach (WeaponBehavior Weap in UnlockedWeapons)
        {
            if (UnlockedWeapons.IndexOf(Weap) == index)
            {
                Weap.gameObject.SetActive(true);
                Weap.gameObject.GetComponent<Animation>().Play(DemoAnimtion);
            }
            else {
                Weap.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Wraps back to the start: with three weapons unlocked, the index goes 0, 1, 2, 0.
    /// </summary>
    public void ChangeWeapon()
    {
        if (unlockedIndex < UnlockedWeapons.Count - 1)
        {
            unlockedIndex++;

        }
        else
        {
            if (unlockedIndex == UnlockedWeapons.Count - 1)
            {
                unlockedIndex = 0;
            }
            
        }
        SelectCurrentWeapon(unlockedIndex);

    }
    void Start()
    {

    }

    void Update()
    {

    }
    
}
