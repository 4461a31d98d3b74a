/*
 * Turns the movement and shoot buttons into shared static flags each frame. The four direction
 * buttons write Player.movement and set in1 to in4, which are folded into diag or into side1 and
 * side2. Text, shop, death and menu flags block input, and texTimer adds a short delay after text
 * closes. Shoot gives shooter while held and a brief masterBat pulse on the press.
 */
using UnityEngine;
[System.Serializable]
public class InputPlayer : MonoBehaviour {
	
	/// <summary>
	/// in1 to in4 track Move Up, Move Left, Move Right and Move Down.
	/// </summary>
	public static bool in1 ;
	public static bool in2 ;
	public static bool in3 ;
	public static bool in4 ;
	public static bool shooter ;
	public static bool charp ;
	public static bool nop ;

	public bool realBoy ;
	
	public static bool armS ;

	public static bool side1 ;
	public static bool side2 ;
	public static bool diag ;
	public static bool sideR ;
	
	public static bool masterBat ;
	
	public float timer ;
	public bool checka ;
	public bool special ;

	public static float texTimer = 0.3f;
	
	public bool story ;

	public float timerWR ;
	public bool[] setUp ;
	public static bool walkRun ;

	public bool storyScene ;
	public float storyTimer ;

	public static bool disabRing ;
	
	public static bool death;

	public float debug ;
	
	public virtual void Start (){
texTimer = 0.4f;
		timerWR = 0;
		armS = false;
	}
	
	public virtual void Update (){
debug = texTimer;
if (storyScene) {disabRing = true;} else {disabRing = false;}
		timerWR += Time.deltaTime;
		if (storyScene)
		{	storyTimer += Time.deltaTime;}
		else
		{storyTimer = 12;}
		// walkRun turns true once 0.66 s have passed since the last fresh direction press, because
		// each new press resets timerWR through the setUp edge flags.
		if (!(timerWR <= 0.66f))
		{
			walkRun = true;
		}
		else
		{
			walkRun = false;
		}
		checka = masterBat;
	// diag covers up or down paired with left or right. Up with down, or left with right, is not
	// diagonal and sets side1 (up or down) or side2 (left or right) instead.
	if (((in1 && in3) || 
			    ((in2 && in4) || 
			(((((in1 && in2) || (in4 && in3))))))))	
		{
			diag = true;
		}
		else
		{
			diag = false;
			if ((in1 || in4))
			{
				side1 = true;
			}
			else
			{
				side1 = false;
			}
			if ((in2 || in3))
			{
				side2 = true;
			}
			else
			{
				side2 = false;
			}
		}
		// While text shows, input is cleared and texTimer is reset. After the text closes, input
		// resumes once texTimer passes 0.35 s, and Start's value of 0.4 avoids any delay on the
		// first frame.
		if (ScaleScript.textON)
		{
		texTimer = 0f;
		in1 = false;
		in2 = false;
		in3 = false;
		in4 = false;
		}
		else
		{
		if (!(texTimer <= 0.35f))
		{
		if (nop)
		{}
		else
		{
		// These flags freeze input without clearing in1 to in4, so the last direction flags stay
		// set.
		if (((PUPCraftingStore.dontMove || 
			(death || 
			(armS)))))
		{
		}
		else
		{

		if (((Player.nonaa || 
			(PowerUpShop.open))))
		{
	
			in1 = false;
			in2 = false;
			in3 = false;
			in4 = false;
		}
		else
		{
		// Opposite buttons held together write the same axis, and the later one wins: down over
		// up, and right over left.
		if (Input.GetButton ("Move Up"))
		{
		
			Player.movement.z = Player.speed;
			in1 = true;
			if (setUp[0])
			{
				timerWR = 0;
				setUp[0] = false;
			}
		}
		else
		{
			setUp[0] = true;
			in1 = false;
		}
			
		if (Input.GetButton ("Move Left"))
		{

			in2 = true;
			Player.movement.x = - Player.speed;
			if (setUp[1])
			{
				timerWR = 0;
				setUp[1] = false;
			}
		}
		else
		{
			setUp[1] = true;
			in2 = false;
		}
		
		if (Input.GetButton ("Move Right"))
		{
			in3 = true;
			Player.movement.x =  Player.speed;
			if (setUp[2])
			{
				timerWR = 0;
				setUp[2] = false;
			}

		}
		else
		{
			setUp[2] = true;
			in3 = false;
		}
		
		if (Input.GetButton ("Move Down"))
		{
			in4 = true;
				Player.movement.z = - Player.speed;
			if (setUp[3])
			{
				timerWR = 0;
				setUp[3] = false;
			}

		}
		else
		{setUp[3] = true;
			in4 = false;
		}
		}
			if (realBoy)
			{}
			else
			{
				if (((Player.levelUp || 
					(GunBook.gBook || 
					(EscapeButton.esc || 
					(!CameraScript.camOn || 
					(PowerUpCarryRing.ringopen || (PowerUpShop.open))))))))
				{
				
				}
				else
				{
			// A press sets masterBat, and holding for more than 0.33 s clears it, so masterBat
			// marks only the start of a shot. special blocks both flags, but timer still counts.
			if (Input.GetButtonDown ("Shoot"))
			{
					if (special)
					{
					}
					else
					{
			masterBat = true;
					}
			}
				if (Input.GetButton ("Shoot"))
				{
					timer += Time.deltaTime;

					if (special)
					{
					}
					else
					{
					shooter = true;
					}
					
					if (!(timer <= 0.33f))
					{
						if (special)
						{}
						else
						{
					masterBat = false;
						}
					}
				}
				else
				{
					timer = 0;
					shooter = false;
				}
				}
			}
		}
		}
		}
		else
		{
			texTimer += Time.deltaTime;
		}
		}
}

}
