/*
 * Runs the weapon shop screen. Start loads the saved selection and unlock flags into the Weapon
 * entries. Each frame, Update follows the HorizontalScrollSnap page, shows only that page's mesh
 * and info panel, and refreshes the price and buttons. Purchase opens a confirm panel or a
 * not-enough-coins panel based on StoreController's totalScore. PurchaseYes spends the coins and
 * saves the unlock, and EquipButtonClick stores the chosen index. AllWeapons, AllWeapon3DMesh and
 * WeaponInfo are all indexed by the same position.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using System;
using System.Collections.Generic;
public class WeaponStore : MonoBehaviour {
    /// <summary>
    /// Holds the most recently awakened instance so other scripts can reach the store.
    /// </summary>
    public static WeaponStore share;
    [SerializeField]
    private Weapon[] AllWeapons;
    [SerializeField]
    public GameObject[] AllWeapon3DMesh;
    [SerializeField]
    public List<int> unlockedWeaponIndexs;
    [SerializeField]
    public int currentWeaponindex;

    [SerializeField]
    public int unlockedweapons;
    [SerializeField]
    public int CurrentSelected;

    [SerializeField]
    public HorizontalScrollSnap _HorizontalScrollSnap;

    [SerializeField]
    public GameObject ConfirmPurchasepanel;

    [SerializeField]
    public GameObject UnsufficientAmountPanel;

    [SerializeField]
    public Text WeaponPrice;

    [SerializeField]
    public GameObject BuyButton;

    [SerializeField]
    public GameObject EquipedButton;

    public GameObject[] WeaponInfo;
    public GameObject Currentpanel;
    public GameObject PrevPanel;
    public GameObject NextPanel;


    void Awake()
    {

        share = this;
    }
    /// <summary>
    /// Sends the scroll snap back to page 0, so the shop reopens on the first weapon.
    /// </summary>
    void OnDisable()
    {
        
            if (_HorizontalScrollSnap != null)
            {
                _HorizontalScrollSnap.GoToScreen(0);
            }
        
    }
    // Use this for initialization
    void Start () {
        CurrentSelected = PlayerPrefs.GetInt("SlectedWeaponIndex");
        unlockedweapons = PlayerPrefs.GetInt("UnlockedWeaponIndex");
        // RepeatOnce reads 0 when it is unset, so weapon 0 is unlocked on the first run only and
        // the flag stops this from repeating.
        if (PlayerPrefs.GetInt("RepeatOnce") == 0)
        {
           PlayerPrefs.SetInt("RepeatOnce", 1);
            PlayerPrefs.SetInt("Weapon_" +0, 1);
        }
        
        // Replaces any scroll snap assigned in the Inspector with the first one found in the
        // scene.
        _HorizontalScrollSnap = FindObjectOfType(typeof(HorizontalScrollSnap)) as HorizontalScrollSnap;
        UnlockedWeapons();
        WeaponShow(0);
    }

    /// <summary>
    /// Index must be valid for both AllWeapon3DMesh and WeaponInfo. Every other mesh and info panel
    /// is switched off.
    /// </summary>
    public void WeaponShow(int Index)
    {
         for (int i = 0; i < AllWeapon3DMesh.Length; i++)
        {
            if (i == Index)
            {
                
                AllWeapon3DMesh[i].SetActive(true);
                WeaponInfo[i].SetActive(true);
               
              
            }
            else
            {
               
                AllWeapon3DMesh[i].SetActive(false);
                WeaponInfo[i].SetActive(false);
            }
            
           
        }
      
       
       
        PlayDemoAniamtion(Index);
        UpdateWeaponInfo(Index);
        weaponIndex(Index);
    }

    public void weaponIndex(int index)
    {
        currentWeaponindex = index;
    }
    /// <summary>
    /// The scroll page sets the index every frame, so a value set by NextWeapon, PreviousWeapon or
    /// weaponIndex only lasts until the next frame reads CurrentPage again.
    /// </summary>
    void Update()
    {
        currentWeaponindex = _HorizontalScrollSnap.CurrentPage;
        WeaponShow(currentWeaponindex);
    }
    /// <summary>
    /// Stops at the last weapon rather than wrapping around.
    /// </summary>
    public void NextWeapon()
    {
        
        if (currentWeaponindex < AllWeapons.Length - 1)
        {
            currentWeaponindex++;
        }
    }

    public void PreviousWeapon()
    {
        if (currentWeaponindex >0)
        {
            currentWeaponindex--;
        }
    }

    /// <summary>
    /// A price equal to the coin total counts as affordable: with 100 coins and a price of 100, the
    /// confirm panel opens.
    /// </summary>
    public void Purchase()
    {
        if ((StoreController.Instance.totalScore - AllWeapons[currentWeaponindex].price) >= 0)
        {
            ConfirmPurchasepanel.SetActive(true);
        }
        else if ((StoreController.Instance.totalScore - AllWeapons[currentWeaponindex].price) < 0)
        {
            UnsufficientAmountPanel.SetActive(true);
        }
    }
    /// <summary>
    /// The saved key uses indexofweapon, but UnlockedWeapons reads keys by array position. The two
    /// match only when indexofweapon equals the weapon's position.
    /// </summary>
    public void PurchaseYes()
    {
       
        StoreController.Instance.ConsumeCoins(AllWeapons[currentWeaponindex].price);
        AllWeapons[currentWeaponindex].Locked = false;
        AllWeapons[currentWeaponindex].price = 0;
        PlayerPrefs.SetInt("Weapon_" + AllWeapons[currentWeaponindex].indexofweapon, 1);

        // Saved as the highest index bought, because PlayerWeaponUnlock treats this value as the
        // highest index to unlock, counting from 0.
        if (unlockedweapons < currentWeaponindex)
        {
            unlockedweapons = currentWeaponindex;
            PlayerPrefs.SetInt("UnlockedWeaponIndex", unlockedweapons);
            UnlockedWeapons();
        }
        ConfirmPurchasepanel.SetActive(false);
        UpdateWeaponInfo(currentWeaponindex);
    }

    public void PurchaseCancel()
    {
        ConfirmPurchasepanel.SetActive(false);
    }

    public void UnSuffiecientNo()
    {
        UnsufficientAmountPanel.SetActive(false);
    }

    /// <summary>
    /// Update calls this every frame, so "WeponIndex" is written each frame. Unlocked weapons hide
    /// the lock title and show the equip button, with the text "Selected" for CurrentSelected and
    /// "$" for the others. Locked weapons show the buy button and their price.
    /// </summary>
    public void UpdateWeaponInfo(int Index)
    {
        PlayerPrefs.SetInt("WeponIndex", Index);

        if (AllWeapons[Index].Locked == false)
        {
            AllWeapons[Index].LockedTitle.SetActive(false);
            if (Array.IndexOf(AllWeapons, AllWeapons[Index]) == CurrentSelected)
            {
                if(AllWeapons[Index].Selected == false)
                {
                    AllWeapons[Index].Selected = true;
                }
                BuyButton.SetActive(false);
                EquipedButton.SetActive(true);
                WeaponPrice.text = "Selected";
            }
            else
            {
                BuyButton.SetActive(false);
                EquipedButton.SetActive(true);
                WeaponPrice.text = "$";
            }
           
        }
        else if(AllWeapons[Index].Locked == true)
        {
            AllWeapons[Index].LockedTitle.SetActive(true);
            PlayerPrefs.SetInt("Weapon" + Index, 0);

            BuyButton.SetActive(true);
            EquipedButton.SetActive(false);
            WeaponPrice.text = AllWeapons[Index].price.ToString();
        }
       

    }
    
    /// <summary>
    /// Maps the saved flags onto Locked: 0, which is also what an unset key reads, locks the
    /// weapon, and 1 unlocks it. Any other value leaves Locked as it was.
    /// </summary>
    public void UnlockedWeapons()
    {
        for (int i = 0; i < AllWeapons.Length; i++)
        {
            if (PlayerPrefs.GetInt("Weapon_" + i) == 0)
            {
                AllWeapons[i].Locked = true;

            }
            else if (PlayerPrefs.GetInt("Weapon_" + i) == 1)
            {
                AllWeapons[i].Locked = false;
            }
        }
    }

    /// <summary>
    /// Only unlocked weapons can be equipped. The loop clears Selected on every other selected
    /// weapon. For each remaining i, meaning the current weapon or any unselected one, it marks the
    /// current weapon selected, saves it and switches panels, so that branch can run several times
    /// in one click with the same result.
    /// </summary>
    public void EquipButtonClick()
    {
        if(!AllWeapons[currentWeaponindex].Locked)
        { 
        for (int i = 0; i < AllWeapons.Length; i++)
        {
            if (Array.IndexOf(AllWeapons, AllWeapons[i]) != currentWeaponindex && AllWeapons[i].Selected)
            {
                AllWeapons[i].Selected = false;
                }
            else
            {
                    AllWeapons[currentWeaponindex].Selected = true;
                    CurrentSelected = Array.IndexOf(AllWeapons, AllWeapons[currentWeaponindex]);
                    PlayerPrefs.SetInt("SlectedWeaponIndex", CurrentSelected);
                    Currentpanel.SetActive(false);
                    NextPanel.SetActive(true);
            }
        }
        }
    }

    /// <summary>
    /// PlayDemoAnimation goes only to the mesh at index carrying WeaponDemoAnimtion. DontRequireReceiver
    /// suppresses the error when no receiver exists.
    /// </summary>
    public void PlayDemoAniamtion(int index)
    {
        // For distinct mesh objects, Array.IndexOf returns i itself, so only the mesh at index is
        // checked.
        for(int i = 0; i< AllWeapon3DMesh.Length;i++)
        {
            if(Array.IndexOf(AllWeapon3DMesh,AllWeapon3DMesh[i]) == index)
            {
                if (AllWeapon3DMesh[i].GetComponent<WeaponDemoAnimtion>() != null)
                {
                    AllWeapon3DMesh[i].SendMessage("PlayDemoAnimation", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
    /// <summary>
    /// Hides this panel and returns to PrevPanel.
    /// </summary>
    public void BackBtnClick()
    {
        Currentpanel.SetActive(false);
        PrevPanel.SetActive(true);
    }
}
