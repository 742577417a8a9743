// Stand-in for the FPS kit the game builds on: the player, its weapons and the enemies, with only
// the members the game's scripts call.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class weaponselector : MonoBehaviour
{
    public GameObject[] weapons;
    public int[] ammo;
    public GameObject aim;
    public int grenade;
    public int currentWeapon;

    public void showAIM(bool show)
    {
        aim.SetActive(show);
    }

    public void PickAmmo(int weapon, int amount)
    {
        ammo[weapon] += amount;
    }

    public void WeapomPick()
    {
        Debug.Log("weaponselector: weapon picked up");
    }

    /// <summary>After a frame, shows that weapon and makes it current.</summary>
    public IEnumerator selectWeapon(int index)
    {
        yield return null;
        weapons[index].SetActive(true);
        currentWeapon = index;
    }

    public IEnumerator hidecurrentWeapon(int index)
    {
        weapons[index].SetActive(false);
        yield break;
    }
}

public class playercontroller : MonoBehaviour
{
    public float hitpoints = 100f;
    public float maximumHitPoints = 100f;

    public void HealPlayer(float healAmt, bool isHealthPickup)
    {
        hitpoints = System.Math.Min(hitpoints + healAmt, maximumHitPoints);
    }
}

public class raycastfire : MonoBehaviour
{
}

public class FPSPlayer : MonoBehaviour
{
}

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}

public class AI : MonoBehaviour
{
    public bool huntPlayer;
}

public class NPCRegistry : MonoBehaviour
{
    public List<AI> Npcs = new List<AI>();
}
