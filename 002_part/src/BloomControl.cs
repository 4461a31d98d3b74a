/*
 * Every frame, turns a bloom effect off while any of eight shop, crafting or character screens
 * reports open, and back on otherwise; intr selects whether bloom2 or bloom is switched.
 */
using UnityEngine;

public class BloomControl : MonoBehaviour {

public BloomAndLensFlares bloom;
public Bloom bloom2;
public bool intr;

public void Start () {

}

public void Update () {
	
		if(PUPCraftingStore.open == true || ActualArmourShop.open == true || ArmourCraftingFinal.open == true || UIArmourCrafting.open == true || UIArmourShop.open == true || UICharacter.open == true || UIPowerUpCrafting.open == true || UIPowerUpShop.open == true){
			if(intr == true){
				bloom2.enabled = false;
			}
			else{
				bloom.enabled = false;
			}
		}
		
		else{
			if(intr == true){
				bloom2.enabled = true;
			}
			else{
				bloom.enabled = true;
			}
		}
}

}
