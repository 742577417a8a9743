/*
 * Holds a public, Inspector-editable array of WeaponBehavior references and has no logic of its
 * own.
 */
using UnityEngine;

public class WeaponIndex : MonoBehaviour
{
	public WeaponBehavior[] AllWeapons;
}
