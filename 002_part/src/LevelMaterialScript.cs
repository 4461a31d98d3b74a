/*
 * Each frame picks this object's renderer material from the static dungeon level Player.dunglvl,
 * using one material for each block of four levels.
 */
using UnityEngine;

[System.Serializable]
public class LevelMaterialScript : MonoBehaviour
{
	public Material actOneMat;
	public Material actTwoMat;
	public Material actThreeMat;
	public Material actFourMat;
	public Material actFiveMat;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		// Levels 0 to 3 map to actOneMat, 4 to 7 to actTwoMat, 8 to 11 to actThreeMat, 12 to 15 to
		// actFourMat and 16 to 19 to actFiveMat. For example, level 9 falls in the third block and
		// gets actThreeMat. Any other value, negative or 20 and above, leaves the current material
		// as it is.
		var index = Player.dunglvl;
		if (index==0) { 
			// The assignment is repeated every frame, even when the level has not changed.
			transform.renderer.material = actOneMat; 
		}else if (index==1) {
			transform.renderer.material = actOneMat;
		}else if (index==2) {
			transform.renderer.material = actOneMat;
		}else if (index==3) {
			transform.renderer.material = actOneMat;
		}else if (index==4) {
			transform.renderer.material = actTwoMat;
		}else if (index==5) {
			transform.renderer.material = actTwoMat;
		}else if (index==6) {
			transform.renderer.material = actTwoMat;
		}else if (index==7) {
			transform.renderer.material = actTwoMat;
		}else if (index==8) {
			transform.renderer.material = actThreeMat;
		}else if (index==9) {
			transform.renderer.material = actThreeMat;
		}else if (index==10) {
			transform.renderer.material = actThreeMat;
		}else if (index==11) {
			transform.renderer.material = actThreeMat;
		}else if (index==12) {
			transform.renderer.material = actFourMat;
		}else if (index==13) {
			transform.renderer.material = actFourMat;
		}else if (index==14) {
			transform.renderer.material = actFourMat;
		}else if (index==15) {
			transform.renderer.material = actFourMat;
		}else if (index==16) {
			transform.renderer.material = actFiveMat;
		}else if (index==17) {
			transform.renderer.material = actFiveMat;
		}else if (index==18) {
			transform.renderer.material = actFiveMat;
		} else if (index==19) {
			transform.renderer.material = actFiveMat;
		}
	}
}
