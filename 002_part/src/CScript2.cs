using UnityEngine;

[System.Serializable]
public class CScript2 : MonoBehaviour
{

public	GameObject playerx;	

public	Transform cam;

public	Vector3 originPosition;	// original camera position

public	Quaternion originRotation;	// original camera rotation

public	float shake_decay;		// value to help camera's shaking decay

public	float shake_intensity;	// value to determine how intense the camera shaking is

// booleans to check if camera is shaking or if it should be shaking to switch off or on
[System.NonSerialized]
public	static bool shaker = false;
[System.NonSerialized]
public	static bool doorShaker = false;
    public virtual void Start ()
	{
		shaker = false;
		shake_intensity = 0;
		playerx = GameObject.FindWithTag("Player");
	}

    public virtual void Update ()
	{
		// When not shaking, the camera tracks the player in x and z only; height is kept.
		if (shaker == false 	)
		{
	
			playerx = GameObject.FindWithTag("Player");
			Vector3 camPos = cam.position;
			camPos.x = playerx.transform.position.x;

			camPos.z = playerx.transform.position.z;
			cam.position = camPos;

		}
	else if (Player.levelUp == true || EscapeButton.esc == true
	    || CameraScript.camOn == false || PowerUpCarryRing.ringopen == true ||
	    GunBook.gBook == true || AnvilScript.open == true)
	{
		Vector3 camPos = cam.position;
		camPos.x = playerx.transform.position.x;
		camPos.z = playerx.transform.position.z;	
		cam.position = camPos;
	}
	else
		{
		// Shake() only resets intensity to 6; it is called every frame while shaker stays set, so
		// the decay never finishes until shaker is cleared.
		Shake();
	}

	if(doorShaker == true && (Player.levelUp == true || EscapeButton.esc == true
	    || CameraScript.camOn == false || PowerUpCarryRing.ringopen == true ||
	    GunBook.gBook == true || AnvilScript.open == true))
	{
	
		Vector3 camPos = cam.position;
		camPos.x = playerx.transform.position.x;
		camPos.z = playerx.transform.position.z;
		cam.position = camPos;
	
	}else if(doorShaker)
		Shake();
	else{
		playerx = GameObject.FindWithTag("Player");
		Vector3 camPos = cam.position;
		 camPos.x = playerx.transform.position.x;
		 camPos.z = playerx.transform.position.z;
		cam.position = camPos;
	}
		// if value is greater than 0
		if(shake_intensity > 0)
		{
		//move camera to some random spot but very very near to conteract shaking
			Vector3 shakePos = transform.position;
			shakePos.x = playerx.transform.position.x + Random.Range(-0.1f,0.1f);
		
			shakePos.z = playerx.transform.position.z + Random.Range(-0.1f,0.1f);
			transform.position = shakePos;
		
		//decrease shake intensity by decay
			shake_intensity -= shake_decay;

	}
	}	

//shouldnt be a function, jus a slipshot way to make sure the shake's decays over time; what happens when its not applying should be in the above function
    public virtual void Shake ()
	{
		shake_intensity = 6;
		shake_decay = 1f;
	}
}
