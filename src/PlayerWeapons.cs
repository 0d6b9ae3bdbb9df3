using UnityEngine;
using System.Collections;

public class PlayerWeapons : MonoBehaviour {

	// The weapon objects by slot, 0 to 8. Each one holds a WeaponBehavior.
	public GameObject[] weaponOrder;
	// The slot of the weapon in hand.
	public int currentWeapon;

	/// <summary>
	/// Takes the weapon in the slot in hand when it is owned: it shows, the other weapons hide.
	/// An unowned slot leaves the weapon in hand as it is.
	/// </summary>
	public IEnumerator SelectWeapon(int index)
	{
		if (weaponOrder[index].GetComponent<WeaponBehavior>().haveWeapon)
		{
			for (int i = 0; i < weaponOrder.Length; i++)
			{
				weaponOrder[i].SetActive(i == index);
			}
			currentWeapon = index;
		}
		yield return null;
	}
}
