/*
 * Each frame, plays movTexture in a loop on the renderer and copies five Player statics into
 * tester, which needs at least five slots.
 */
using UnityEngine;

public class TitlePlay : MonoBehaviour 
{

	public MovieTexture movTexture;

	public float[] tester;

    public TitlePlay()
	{

	}

	
	public void Start () 
	{
			
	}
	
	public void Update () 
	{
	renderer.material.mainTexture = movTexture;
	movTexture.Play();
	movTexture.loop = true;
	
	tester[0] = Player.ADDam;
	tester[1] = Player.ADSp;
	tester[2] = Player.ADHpa;
	tester[3] = Player.ADRan;
	tester[4] = Player.ADFr;
	
	}
	
}
