/*
 * Shows the one add-on object that matches a shop's stock state: shop 1 reads
 * PowerUpShop.shopState and shop 2 reads ArmourShopBuy.shopState. Any other shop value leaves
 * state unchanged.
 */
using UnityEngine;

[System.Serializable]
public class InvestScript : MonoBehaviour {
	public int state = 1;
	public GameObject[] addOn ;
	public InvestScript (){
		this.state = 1;
		ideal = 1.2f;
		shop = 1;
	}

	public float ideal = 1.2f ;
	public int shop = 1 ;

	/// <summary>
	/// Update runs first so state is current before Stock places the objects. Stock runs only here,
	/// so later state changes don't move them.
	/// </summary>
	public virtual void Start (){ Update (); Stock (); }

	public virtual void Update (){int case_ = shop;
		if ((case_ == 1))
		{
			this.state = PowerUpShop.shopState;
		}
		else
		{
			if ((case_ == 2))
			{
				this.state = ArmourShopBuy.shopState;
			}
			else
			{
				if ((case_ == 3))
				{
				}
				
			}
			
		}
		
		
	}

	public virtual void Stock (){
		for (var j = 0; (j < addOn.Length); j++) {
			// With state 2, addOn[2] goes to height ideal (1.2) and every other add-on to -20. A
			// state outside the array leaves all of them at -20.
			if ((j == this.state))
			{
				float num1;
				num1 = this.ideal;
				Vector3 vec23 = addOn[j].transform.position;
				vec23.y = num1;
				addOn[j].transform.position = vec23;
			}
			else
			{
				System.Int32 num2;
				num2 = -20;
				Vector3 vec24 = addOn[j].transform.position;
				vec24.y = num2;
				addOn[j].transform.position = vec24;
			}
			
			}
		
	}
}
