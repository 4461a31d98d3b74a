/*
 * Each frame reads the four Antenna components and places four beams: beam 0 is tied to antennas 0
 * and 1, beam 1 to 0 and 2, beam 2 to 1 and 3, beam 3 to 2 and 3. A beam sits at height 0.5 only
 * while neither of its antennas returns true from getOff(); otherwise, and for all beams during
 * fight stage 1, it is raised to 43.
 */
using UnityEngine;

public class Beams : MonoBehaviour {

	public GameObject[] obj;
	
	public GameObject[] beam;
	
	public Antenna sum1;
	
	public Antenna sum2;
	
	public Antenna sum3;
	
	public Antenna sum4;
	
	
	public bool[] check;
	
	
	public void Start(){
	
		// check needs at least four elements, as Update also indexes 0 to 3.
		check[0] = false;
		check[1] = false;
		check[2] = false;
		check[3] = false;
	
	}
	
	public void Update(){
		
		sum1 = (Antenna)obj[0].GetComponent(typeof(Antenna));
		sum2 = (Antenna)obj[1].GetComponent(typeof(Antenna));
		sum3 = (Antenna)obj[2].GetComponent(typeof(Antenna));
		sum4 = (Antenna)obj[3].GetComponent(typeof(Antenna));
		
		check[0] = sum1.getOff();
		check[1] = sum2.getOff();
		check[2] = sum3.getOff();
		check[3] = sum4.getOff();
		
		// Stage 1 ignores antenna state and raises every beam.
		if(MobyRichardFightControl.stage == 1){
			SetBeamHeight(0, 43);
			SetBeamHeight(1, 43);
			SetBeamHeight(2, 43);
			SetBeamHeight(3, 43);
			
			return;
		}
		
		if(check[0] == false && check[1] == false){
			SetBeamHeight(0, 0.5f);
		}

		else{
			SetBeamHeight(0, 43);
		}
		
		
		if(check[0] == false && check[2] == false){
			SetBeamHeight(1, 0.5f);
		}
		
		else{
			SetBeamHeight(1, 43);
		}
		
		if(check[1] == false && check[3] == false){
			SetBeamHeight(2, 0.5f);
		}
		
		else{
			SetBeamHeight(2, 43);
		}
		
		if(check[2] == false && check[3] == false){
			SetBeamHeight(3, 0.5f);
		}

		else{
			SetBeamHeight(3, 43);
		}
	
	}

	/// <summary>
	/// Only y is replaced; x and z are kept.
	/// </summary>
	private void SetBeamHeight(int index, float height){
		Vector3 pos = beam[index].transform.position;
		pos.y = height;
		beam[index].transform.position = pos;
	}

}
