/*
 * Keeps an enemy's AI script switched off whenever the object tagged Player is more than 13 units
 * away, checking every frame. The inspector value type picks which AI component is fetched and
 * toggled, and on switching off most types also stop the Animation references anim and/or anim2.
 * The player is looked up once in Start and reused by every Update, so the tagged object must
 * exist when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class MultiPlayerEnemy : MonoBehaviour {
	
	/// <summary>
	/// Selects the AI component in Update; values 0 to 17 are handled and any other value leaves
	/// the enemy untouched.
	/// </summary>
	public int type;
 
	 /// <summary>
	 /// Cached player object found by tag in Start; if nothing carried the Player tag then, every
	 /// Update throws when reading its position.
	 /// </summary>
	 public GameObject ply;
	 
	 /// <summary>
	 /// Stopped on going out of range for every type except 3 and 17, so it must be assigned for
	 /// those types.
	 /// </summary>
	 public Animation anim;
	 
	/// <summary>
	/// Also stopped on going out of range, but only for types 0, 1, 4, 5, 8 to 14 and 16; types 2,
	/// 6, 7 and 15 leave it untouched.
	/// </summary>
	public Animation anim2;

	void Start (){ ply = GameObject.FindWithTag("Player"); 	 }

	/// <summary>
	/// Runs every frame: fetches the chosen AI component, measures straight-line distance to the
	/// player and enables the AI within 13 units or disables it beyond. GetComponent is repeated
	/// each frame, and a missing component makes the enabled assignment throw.
	/// </summary>
	void Update (){
		switch (type) {
			case 0: AIRanged script0 = (AIRanged)gameObject.GetComponent(typeof(AIRanged));
					float distance = Vector3.Distance (transform.position, ply.transform.position);
						// Strictly greater than 13, so exactly 13 units stays active; e.g. a
						// player at (10,0,10) from an enemy at the origin is about 14.14 away and
						// disables the AI, while (9,0,9) is about 12.73 and keeps it on.
						if (distance > 13) {
							// Disabling the script stops its Update calls; the animations stopped
							// here are not restarted by this class when the script is re-enabled.
							script0.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script0.enabled = true;
				break;
				
			case 1: AIPinch script1 = (AIPinch)gameObject.GetComponent(typeof(AIPinch));
					float distance1 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance1 > 13) {
							script1.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script1.enabled = true;
				break;
				
			// Type 2 stops only anim; types 6, 7 and 15 follow the same pattern.
			case 2: AIFlyGuy script2 = (AIFlyGuy)gameObject.GetComponent(typeof(AIFlyGuy));
					float distance2 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance2 > 13) {
							script2.enabled = false;
							if (anim.isPlaying) anim.Stop();
						} else script2.enabled = true;
				break;
			
			// Types 3 and 17 only toggle the script and stop no animation.
			case 3: AILoungeLizard script3 = (AILoungeLizard)gameObject.GetComponent(typeof(AILoungeLizard));
					float distance3 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance3 > 13) script3.enabled = false;
						else script3.enabled = true;
				break;
				
			case 4: AISkulls script4 = (AISkulls)gameObject.GetComponent(typeof(AISkulls));
					float distance4 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance4 > 13) {
							script4.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script4.enabled = true;
				break;
				
			case 5: AIBat script5 = (AIBat)gameObject.GetComponent(typeof(AIBat));
					float distance5 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance5 > 13) {
							script5.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script5.enabled = true;
				break;
				
			case 6: AIChomper script6 = (AIChomper)gameObject.GetComponent(typeof(AIChomper));
					float distance6 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance6 > 13) {
							script6.enabled = false;
							if (anim.isPlaying) anim.Stop();
						} else script6.enabled = true;
				break;
				
			case 7: AIOoze script7 = (AIOoze)gameObject.GetComponent(typeof(AIOoze));
					float distance7 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance7 > 13) {
							script7.enabled = false;
							if (anim.isPlaying) anim.Stop();
						} else script7.enabled = true;
				break;
				
			case 8: AIWraith script8 = (AIWraith)gameObject.GetComponent(typeof(AIWraith));
					float distance8 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance8 > 13){
							script8.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script8.enabled = true;
				break;
				
			case 9: AIPenguin script9 = (AIPenguin)gameObject.GetComponent(typeof(AIPenguin));
					float distance9 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance9 > 13) {
							script9.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script9.enabled = true;
				break;
				
			case 10: AISnake script10 = (AISnake)gameObject.GetComponent(typeof(AISnake));
					 float distance10 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance10 > 13) {
							script10.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script10.enabled = true;
				break;
				
			case 11: AIDragon script11 = (AIDragon)gameObject.GetComponent(typeof(AIDragon));
					 float distance11 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance11 > 13) {
							script11.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script11.enabled = true;
				break;
				
			// Type 12 fetches and toggles AIPenguin exactly like type 9.
			case 12: AIPenguin script12 = (AIPenguin)gameObject.GetComponent(typeof(AIPenguin));
					float distance12 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance12 > 13){
							script12.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script12.enabled = true;
				break;
				
			case 13: AIScorpinch script13 = (AIScorpinch)gameObject.GetComponent(typeof(AIScorpinch));
					 float distance13 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance13 > 13) {
							script13.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script13.enabled = true;
				break;
				
			case 14: AIShellShock script14 = (AIShellShock)gameObject.GetComponent(typeof(AIShellShock));
						float distance14 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance14 > 13) {
							script14.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script14.enabled = true;
				break;
				
			case 15: AINewWraith script15 = (AINewWraith)gameObject.GetComponent(typeof(AINewWraith));
					float distance15 = Vector3.Distance (transform.position, ply.transform.position);
					if (distance15 > 13) {
						script15.enabled = false;
						if (anim.isPlaying) anim.Stop();
					} else script15.enabled = true;
				break;
			
			case 16: AIIceWeb script16 = (AIIceWeb)gameObject.GetComponent(typeof(AIIceWeb));
						float distance16 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance16 > 13) {
							script16.enabled = false;
							if (anim.isPlaying) anim.Stop();
							if (anim2.isPlaying) anim2.Stop();
						} else script16.enabled = true;
				break;
				
			case 17: AICharge script17 = (AICharge)gameObject.GetComponent(typeof(AICharge));
						float distance17 = Vector3.Distance (transform.position, ply.transform.position);
						if (distance17 > 13) script17.enabled = false;
						else script17.enabled = true;
				break;
		}
	}
}
