/*
 * Types dialogue into a TextMesh one character per Delay. Write builds and types a page; once a
 * page is done, Update waits for Shoot, uses num to pick the next additionalLines or to load
 * VillageInterior_01, then restarts Write.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TextReadOut : MonoBehaviour
{
	public int currentPosition = (int)0;
	public float Delay = (float)0.1;
	public string Text = string.Empty;
	public string[] additionalLines = (string[])null;
	public string[] adLines2 = (string[])null;
	public string[] adLines3 = (string[])null;
	public string[] adLines4 = (string[])null;
	public string[] adLines5 = (string[])null;
	public string[] adLines6 = (string[])null;
	public string[] adLines7 = (string[])null;
	public string[] adLines8 = (string[])null;
	public string[] adLines9 = (string[])null;
	public string[] adLines10 = (string[])null;
	public string[] adLines11 = (string[])null;
	public TextMesh mes = (TextMesh)null;
	public int num = (int)0;
	public bool done = false;
	public int totTex = (int)0;
	public virtual void WriteText(string aText)
	{
		mes.text = string.Empty;
		currentPosition = (int)0;
		Text = aText;
	}
	
	public virtual IEnumerator Write()
	{
		// Each extra line gets a newline in front, so after Update clears Text, a page of "Hi" and
		// "Yo" becomes "\nHi\nYo", six characters.
		for (int z = (int)0, count = additionalLines.Length; z < count; z++)
		{
			Text = Text + "\n" + additionalLines[z];
		}
		totTex = totTex + Text.Length;
		yield return new WaitForSeconds(Delay);
		while (currentPosition < Text.Length)
		{
			if (currentPosition < Text.Length)
			{
				mes.text = mes.text + Text[currentPosition++];
			}
			yield return new WaitForSeconds(Delay);
			// done turns true when the typed count reaches totTex, and it is only re-evaluated
			// after each character's delay.
			if (totTex == currentPosition)
			{
				done = true;
			}
			else
			{
				done = false;
			}
		}
	}

	public virtual void Start()
	{
		StartCoroutine(Write());
	}
	
	public virtual void Update()
	{
		if (Input.GetButtonDown("Shoot") && done == true)
		{
			// Pages 3 and 10 load the scene instead of choosing lines. Past 10 no case matches, so
			// the previous additionalLines are typed again.
			switch (num)
			{
				case (int)0:
					additionalLines = adLines2;
					break;
				case (int)1:
					additionalLines = adLines3;
					break;
				case (int)2:
					additionalLines = adLines4;
					break;
				case (int)3:
					Application.LoadLevel("VillageInterior_01");
					break;
				case (int)4:
					additionalLines = adLines6;
					break;
				case (int)5:
					additionalLines = adLines7;
					break;
				case (int)6:
					additionalLines = adLines8;
					break;
				case (int)7:
					additionalLines = adLines9;
					break;
				case (int)8:
					additionalLines = adLines10;
					break;
				case (int)9:
					additionalLines = adLines11;
					break;
				case (int)10:
					Application.LoadLevel("VillageInterior_01");
					break;
			}
			currentPosition = (int)0;
			Text = string.Empty;
			mes.text = string.Empty;
			totTex = (int)0;
			// Later pages use a fixed 0.05 second delay, whatever Delay was set to.
			Delay = (float)0.05;
			StartCoroutine(Write());
			num++;
		}
	}
}
