/*
 * Builds a random grid dungeon when the scene wakes, then places three keys in it on the first
 * frame. Awake clears game-wide statics and PlayerPrefs counters, sizes the grid from
 * Player.dunglvl, and picks cells for a vendor, a treasure room and a beam switch. It then walks
 * every grid point column by column, instantiating one prefab per cell and a darkRoom overlay on
 * most of them. Each random pick is appended to seeder as a letter and a two-digit index. Update
 * reads the static keyCheck flags that Awake set and places each key once, away from the origin
 * and the vendor cell.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class RandomGenerationCode : MonoBehaviour {
	/// <summary>
	/// Overwritten in Awake with the grid size in steps; the loop visits length+1 columns, from 0
	/// through length inclusive.
	/// </summary>
	public float length = 5; 
	public float width = 5;
	[NonSerialized]
	public static int gridlength = 0;
	[NonSerialized]
	public static int gridwidth;
	/// <summary>
	/// World distance between neighbouring cells; every cell index is multiplied by it, so all
	/// placements sit on multiples of partSize.
	/// </summary>
	public float partSize = 10;
	public GameObject[] cornerTL;
	public GameObject[] cornerTR;
	public GameObject[] cornerBL;
	public GameObject[] cornerBR;
	public GameObject[] filler;
	public GameObject[] filler2;
	public GameObject[] sideTop;
	public GameObject[] sideBot;
	public GameObject[] sideBot2;
	public GameObject[] sideLeft;
	public GameObject[] sideRight;
	public GameObject[] bigRoomL;
	public GameObject[] bigRoomR;
	public GameObject[] bigRoomRS;
	public GameObject[] bigRoomT;
	public GameObject[] bigRoomTS;
	public GameObject[] bigRoomB;
	public GameObject[] bigRoomF;
	public float brNum;
	/// <summary>
	/// Percent chance for an edge cell to become a big room, compared against a 0-99 roll: 30
	/// accepts rolls 0-29.
	/// </summary>
	public float bigRoomPerct = 30;
	/// <summary>
	/// Same threshold for interior cells, applied to the same kind of 0-99 roll.
	/// </summary>
	public float bigRoomFNum = 20;
	public GameObject currentP;
	public GameObject enemy,enemy2,enemy3, enemy4;
	public GameObject[] lvlOne, lvlTwo, lvlThree, lvlFour, lvlFive, lvlSixty, lvlSev, lvlEight, lvlNine, lvlTen, lvlElev, lvlTwe, lvlThirT,lvlFourT,lvlFifT, lvlSixT, lvlSevT, lvlEigT, lvlTwen, lvlNinT;
	public GameObject door;
	public int pNum;
	public int num;
	public int num2,num3,num4;
	/// <summary>
	/// These hold cell indices at first and are scaled to world units in Awake; TR marks the
	/// treasure room, Vr the vendor and BE the beam switch.
	/// </summary>
	public int TRX,TRY,SRY,SRX,SBX,SBY, BEX, BEY;
	public GameObject TRoom, TRoom2,TRoom3,TRoom4,TRoom5;
	public int VrX, VrY;
	public GameObject Vender;
	public GameObject VenderA2, VenderA3, VenderA4;
	public int minD,maxD;
	public int size;
	public int enemyee = 100;
	/// <summary>
	/// Filler index limit: when checkR and f2b both hold, picks stay below startRan-1, and an f2b
	/// pick above startRan sets checkR.
	/// </summary>
	public int startRan = 17, endRan = 29;
	public bool checkR = false;
	public bool newCheck = false;
	public GameObject keyK, keyB, keyG;
	public int n1,n2,n3,n4,n5,n6;
	/// <summary>
	/// Set true in Awake and cleared by Update once the matching key has been spawned.
	/// </summary>
	[NonSerialized]
	public static bool keyCheck;
	[NonSerialized]
	public static bool keyCheck2;
	[NonSerialized]
	public static bool keyCheck3;
	public float keytimer = 0;
	public bool checkyy = false;
	public float checkyy2 = 0;
	public bool checkerr = false;
	public GameObject darkRoom;
	public bool f2b;
	public bool tittat;
	public GameObject doorCell;
	[NonSerialized]
	public static bool doneBlue = false;	
	public string seeder;
	public int fseedn = 0;
	
	public GameObject beamSwitch,beamSwitchT,beamSwitchR;
	public bool RightTopB;
	public virtual void Awake () {
		PlayerPrefs.SetInt("AC", 0);
		PlayerPrefs.SetInt("actLoad", 0);
		seeder = "";
		AIBossFrank.interupt = false;
		ActComplete.act2Load = false;
		LoadLevelScript.moby = false;
		Player.totlights = 0;
		LoadingScript.quickLoad = false;
		LoadingScript.blueLock = 0;
		doneBlue = false;
		LoadingScript.BossBeater= false;
		LoadingScript.Loada = false;
		BossHpBar.bossRoom = false;
		keytimer = 0;
		Bosser.BigBoss = false;
		AIBossFrank.enablePar = true;
		LoadingScript.keysfound = 0;
		keyCheck = true;
		keyCheck2 = true;
		keyCheck3 = true;
		LoadingScript.rooms = 0;
		LoadingScript.monsta = 0;
		LoadingScript.killd = 0;
		LoadingScript.cnc = 0;
		Player.dungeonKey = false;
		LoadingScript.dmgT = 0;
		LoadingScript.keyk = 0;
		LoadingScript.posMush = 0;
		LoadingScript.negMush = 0;
		// Levels 3, 7, 11, 15 and 19 (every fourth level from 3) turn on newBB and BT; every other
		// level clears both.
		if(Player.dunglvl == 3 || Player.dunglvl == 7 || Player.dunglvl == 11 || Player.dunglvl == 15 || Player.dunglvl == 19){
			LoadingScript.newBB = true;
				LoadingScript.newBB = true;
				LoadingScript.newBB = true;
				LoadingScript.newBB = true;
				LoadingScript.newBB = true;
			LoadingScript.BT = true;
		}else{
			LoadingScript.newBB = false;
			LoadingScript.BT = false;
		}
		checkyy2 = Player.dunglvl;
		checkyy = LoadingScript.newBB;
		Player.ssshhh = false;
		
		// Grid size range per level; for example, level 16 allows 7 or 8. Levels outside 0-19 keep
		// whatever minD and maxD already hold.
		switch((int)Player.dunglvl){
		case 0:
			minD = 4;
			maxD = 4;
			break;
		case 1:
			minD = 4;
			maxD = 4;
			break;
		case 2:
			minD = 4;
			maxD = 4;
			break;
		case 3:
			minD = 4;
			maxD = 4;
			break;
		case 4:
			minD = 5;
			maxD = 5;
			break;
		case 5:
			minD = 5;
			maxD = 5;
			break;
		case 6:
			minD = 5;
			maxD = 5;
			break;
		case 7:
			minD = 6;
			maxD = 6;
			break;
		case 8:
			minD = 6;
			maxD = 6;
			break;
		case 9:
			minD = 6;
			maxD = 6;
			break;
		case 10:
			minD = 6;
			maxD = 6;
			break;
		case 11:
			minD = 7;
			maxD = 7;
			break;
		case 12:
			minD = 8;
			maxD = 8;
			break;
		case 13:
			minD = 8;
			maxD = 8;
			break;
		case 14:
			minD = 8;
			maxD = 8;
			break;
		case 15:
			minD = 8;
			maxD = 8;
			break;
		case 16:
			minD = 7;
			maxD = 9;
			break;
		case 17:
			minD = 8;
			maxD = 10;
			break;
		case 18:
			minD = 8;
			maxD = 10;
			break;
		case 19:
			minD = 8;
			maxD = 11;
			break;

		}
		// Both bounds are ints, so the integer Range is used and maxD is excluded; equal bounds
		// return minD, which gives most levels a fixed square grid.
		length = UnityEngine.Random.Range(minD,maxD);
		width = UnityEngine.Random.Range(minD,maxD);
		seeder = seeder+length+width;
		// Counts every grid point, corners and edges included: a 4 by 4 grid gives 5*5 = 25 rooms.
		LoadingScript.rooms = (int)(length + 1) * (int)(width+1);
		int c = (int)UnityEngine.Random.Range(1, length);
		int n = (int)UnityEngine.Random.Range(1, width);
		// length-1 is a float, so this is the float Range with an inclusive max, truncated to an
		// int: length 4 gives 1 or 2, and 3 only on an exact max roll.
		TRX = (int)UnityEngine.Random.Range(1, length-1);
		TRY = (int)UnityEngine.Random.Range(1, width-1);
		VrX = (int)UnityEngine.Random.Range(1, length-1);
		// Rerolling keeps the vendor in a different column and a different row from the treasure
		// room, so the two never share a cell.
		while(VrX == TRX)
			VrX = (int)UnityEngine.Random.Range(1, length-1);
		VrY = (int)UnityEngine.Random.Range(1, width-1);
		while(VrY == TRY)
			VrY = (int)UnityEngine.Random.Range(1, width-1);
		// Rolls 5-9 (half of 0-9) put the beam switch on the right edge; rolls 0-4 put it on the
		// top edge.
		int p = UnityEngine.Random.Range(0,10);
		if(p>4){
			beamSwitch = beamSwitchR;
			RightTopB = true;
			BEX = (int)length;
			BEY = (int)UnityEngine.Random.Range(1,width);
			
		}else{
			beamSwitch = beamSwitchT;
			RightTopB = false;
			BEX =(int)UnityEngine.Random.Range(1,length);
			BEY = (int)width;
		}
			
		// The seed prefix records the grid size followed by the vendor and treasure cell indices,
		// taken before they are scaled.
		seeder = seeder+VrX+VrY+TRX+TRY;
		// Scaling to world units lets the loop compare its own x and y directly against these
		// positions.
		BEX = (int)(BEX*partSize);
		BEY = (int)(BEY*partSize);
		VrX = (int)(VrX * partSize);
		VrY = (int)(VrY * partSize);
		TRX = (int)(TRX * partSize);
		TRY = (int)(TRY * partSize);
		c = (int)(c * partSize);
		n = (int)(n * partSize);
		gridlength = (int)length;
		gridwidth = (int)width;
		// The stored seed holds only what has been appended so far; the tokens the loop adds
		// afterwards stay in the seeder field.
		PlayerPrefs.SetString("seed",seeder);
		// x and y step by partSize, so with partSize 10 and length 4 the columns are 0, 10, 20, 30
		// and 40.
		for(int x = 0; x <= length*partSize; x = (int)(x + partSize)){
			checkR = false;
			// checkR is reset for each column and starts true for columns 1, 3 and 9; f2b marks
			// columns 5-7, which draw their fillers from filler2.
			if(x == (1)*partSize || x == 3*partSize || x ==9*partSize)
				checkR = true;
			if(x==5*partSize || x==6*partSize || x ==7*partSize)
				f2b = true;
			else
				f2b = false;
			for(int y = 0; y<= width*partSize; y = (int)(y + partSize)){
				// The order of tests sets priority: the vendor, treasure room and beam switch
				// replace whatever corner, edge or filler prefab would otherwise go on that cell.
				if(x==VrX && y==VrY){
					if(Player.dunglvl >=0 && Player.dunglvl <= 3)
					Instantiate(Vender,new Vector3((int)x,0,(int)y),transform.rotation);
					if(Player.dunglvl >=4 && Player.dunglvl <= 8)
					Instantiate(VenderA2,new Vector3((int)x,0,(int)y),transform.rotation);
					if(Player.dunglvl >=9 && Player.dunglvl <= 12)
					Instantiate(VenderA3,new Vector3((int)x,0,(int)y),transform.rotation);
					if(Player.dunglvl >=13 && Player.dunglvl <=20)
					Instantiate(VenderA4,new Vector3((int)x,0,(int)y),transform.rotation);
				}else if(x==TRX && y== TRY){
					if(Player.dunglvl >-1 && Player.dunglvl <= 3)
					Instantiate(TRoom,new Vector3((int)x,0,(int)y),transform.rotation);
					if(Player.dunglvl > 3 && Player.dunglvl <= 7)
					Instantiate(TRoom2,new Vector3((int)x,0,(int)y),transform.rotation);
					if(Player.dunglvl > 7 && Player.dunglvl <= 11)
					Instantiate(TRoom3,new Vector3((int)x,0,(int)y),transform.rotation);
					if(Player.dunglvl > 11 && Player.dunglvl <= 15)
					Instantiate(TRoom4,new Vector3((int)x,0,(int)y),transform.rotation);
					if(Player.dunglvl > 15 && Player.dunglvl<=20)
					Instantiate(TRoom5,new Vector3((int)x,0,(int)y),transform.rotation);
					// darkRoom is laid 0.2 above each room; the vendor and beam switch cells get
					// none.
					Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
				}else if(x==BEX && y == BEY){
					Instantiate(beamSwitch,new Vector3((int)x,0,(int)y),transform.rotation);
				}
				else if(x==0 && y == 0){
					pNum = UnityEngine.Random.Range(0,cornerBL.Length);
					currentP = cornerBL[pNum];
					// Indices below 10 get a leading zero, so every token is a letter plus two
					// digits: index 7 becomes "c07".
					if(pNum>9)
						seeder = seeder+"c"+pNum;
					else
						seeder = seeder+"c0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
					Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);

				}else if(x==0 && y==width*partSize){
					pNum = UnityEngine.Random.Range(0,cornerTL.Length);
					currentP = cornerTL[pNum];
					if(pNum>9)
						seeder = seeder+"c"+pNum;
					else
						seeder = seeder+"c0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
					Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
				}else if(x==length*partSize && y==0){
					pNum = UnityEngine.Random.Range(0,cornerBR.Length);
					currentP = cornerBR[pNum];
					if(pNum>9)
						seeder = seeder+"c"+pNum;
					else
						seeder = seeder+"c0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
					Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
				}else if(x==length*partSize && y==width*partSize){
					pNum = UnityEngine.Random.Range(0,cornerTR.Length);
					currentP = cornerTR[pNum];
					if(pNum>9)
						seeder = seeder+"c"+pNum;
					else
						seeder = seeder+"c0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
					Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);

				}
				else if(x==0){
					// Both bounds are ints, so the roll is a whole number from 0 to 99, stored in
					// a float.
					brNum = UnityEngine.Random.Range(0,100);
					if(brNum>9)
						seeder = seeder+"b"+brNum;
					else
						seeder = seeder+"b0"+brNum;
					// With partSize 10, y%20 != 0 holds only on odd rows. Big rooms on both side
					// edges also need y below (length-2)*partSize, a bound taken from length, not
					// width.
					if(y%20 != 0 && brNum < bigRoomPerct && y < (length-2)* partSize){
						pNum = UnityEngine.Random.Range(0,bigRoomL.Length);
						currentP = bigRoomL[pNum];
						if(pNum>9)
							seeder = seeder+"s"+pNum;
						else
							seeder = seeder+"s0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}else{
						pNum = UnityEngine.Random.Range(0,sideLeft.Length);
						currentP = sideLeft[pNum];
						if(pNum>9)
							seeder = seeder+"s"+pNum;
						else
							seeder = seeder+"s0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}
				}else if(x==length*partSize){
					brNum = UnityEngine.Random.Range(0,100);
					if(brNum>9)
						seeder = seeder+"b"+brNum;
					else
						seeder = seeder+"b0"+brNum;
					if(y%20 != 0 && brNum < bigRoomPerct && y < (length-2)* partSize){
						// RightTopB comes from the beam switch choice, so the right edge uses the
						// bigRoomRS set when the switch is on that edge.
						if(RightTopB){
							pNum = UnityEngine.Random.Range(0,bigRoomRS.Length);
							currentP = bigRoomRS[pNum];
						}else{
							pNum = UnityEngine.Random.Range(0,bigRoomR.Length);
							currentP = bigRoomR[pNum];
						}
						if(pNum>9)
							seeder = seeder+"s"+pNum;
						else
							seeder = seeder+"s0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}else{
						pNum = UnityEngine.Random.Range(0,sideRight.Length);
						currentP = sideRight[pNum];
						if(pNum>9)
							seeder = seeder+"s"+pNum;
						else
							seeder = seeder+"s0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}
				}else if(y==0){
					brNum = UnityEngine.Random.Range(0,100);
					if(brNum>9)
						seeder = seeder+"b"+brNum;
					else
						seeder = seeder+"b0"+brNum;
					if(x%20 != 0 && brNum < bigRoomPerct && x < (width-2)* partSize){
						pNum = UnityEngine.Random.Range(0,bigRoomB.Length);
						currentP = bigRoomB[pNum];
						if(pNum>9)
							seeder = seeder+"s"+pNum;
						else
							seeder = seeder+"s0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}else{
						// Columns whose checkR is set (1, 3 and 9) take bottom pieces from
						// sideBot; all others use sideBot2.
						if(checkR){
							pNum = UnityEngine.Random.Range(0,sideBot.Length);
							if(pNum>9)
								seeder = seeder+"s"+pNum;
							else
								seeder = seeder+"s0"+pNum;
							currentP = sideBot[pNum];
						}else{
							pNum = UnityEngine.Random.Range(0,sideBot2.Length);
							if(pNum>9)
								seeder = seeder+"s"+pNum;
							else
								seeder = seeder+"s0"+pNum;
							currentP = sideBot2[pNum];
						}
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}
				}else if(y==width*partSize){
					brNum = UnityEngine.Random.Range(0,100);
					if(brNum>9)
						seeder = seeder+"b"+brNum;
					else
						seeder = seeder+"b0"+brNum;
					if(x%20 != 0 && brNum < bigRoomPerct && x < (width-2)* partSize){
						// Switch on the right edge: the top edge uses bigRoomT; switch on the top:
						// bigRoomTS.
						if(RightTopB){
							pNum = UnityEngine.Random.Range(0,bigRoomT.Length);
							currentP = bigRoomT[pNum];
						}else{
							pNum = UnityEngine.Random.Range(0,bigRoomTS.Length);
							currentP = bigRoomTS[pNum];
						}
						if(pNum>9)
							seeder = seeder+"s"+pNum;
						else
							seeder = seeder+"s0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}else{
						pNum = UnityEngine.Random.Range(0,sideTop.Length);
						currentP = sideTop[pNum];
						if(pNum>9)
							seeder = seeder+"s"+pNum;
						else
							seeder = seeder+"s0"+pNum;
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}
				}else{
					int z = UnityEngine.Random.Range(0,5);
					brNum = UnityEngine.Random.Range(0,100);
					if(brNum>9)
						seeder = seeder+"b"+brNum;
					else
						seeder = seeder+"b0"+brNum;
					// Interior big rooms are kept out of cells past (length-2) or (width-2) steps,
					// so with length 4 and partSize 10, x of 30 is excluded.
					bool tesw = true;
					if(x>(length-2)*partSize || y>(width-2)*partSize)
						tesw = false;
					// With partSize 10, a big room needs both x and y on odd rows and columns,
					// plus a roll below bigRoomFNum.
					if(brNum < bigRoomFNum && x%20 != 0 && y%20 != 0 && tesw !=false ){
						pNum = UnityEngine.Random.Range(0,bigRoomF.Length);
						if(pNum>9)
							seeder = seeder+"f"+pNum;
						else
							seeder = seeder+"f0"+pNum;
						currentP = bigRoomF[pNum];
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
					}else{
						// When the column rule and f2b both hold, indices stop below
						// startRan-1 (startRan 17 gives 0-15).
						if(checkR && f2b)
							pNum = UnityEngine.Random.Range(0,startRan-1);
						else if(f2b)
							pNum = UnityEngine.Random.Range(0,filler2.Length);
						else
							pNum = UnityEngine.Random.Range(0,filler.Length);
						if(pNum>9)
							seeder = seeder+"f"+pNum;
						else
							seeder = seeder+"f0"+pNum;
						// The same f2b flag that chose the index range chooses the array, so the
						// picked index is read from the array it was drawn for.
						if(f2b)
							currentP = filler2[pNum];
						else
							currentP = filler[pNum];
						Instantiate(currentP,new Vector3((int)x,0,(int)y),transform.rotation);
						Instantiate(darkRoom,new Vector3((int)x,0.2f,(int)y),transform.rotation);
						// An f2b filler index above startRan sets checkR for the rest of this
						// column, so later interior cells in it use the narrower 0 to startRan-2
						// range until the next column resets checkR.
						if(pNum >startRan){
							if(f2b){
								checkR = true;
							}
						}
					}
				}
			}
		
		}
		// Static flag that reports to other classes that the full grid has been instantiated.
		doneBlue = true;
	}
	// Update is called once per frame
	public virtual void Update () {
		
		// Copies the level and static flags into instance fields every frame.
		checkyy2 = Player.dunglvl;
		checkyy = LoadingScript.newBB;
		checkerr = LoadingScript.BT;
		// Seconds accumulated since this component started updating.
		keytimer+=Time.deltaTime;
		if(keyCheck){
			// Float Range truncated to an int: indices run from 0 to length-1, and reach length
			// only on an exact max roll.
			n1 = (int)UnityEngine.Random.Range(0,length);
			n2 = (int)UnityEngine.Random.Range(0,width);
			// Rerolls while the key lands on cell (0,0) or on the vendor cell; dividing VrX and
			// VrY by partSize turns them back into indices.
			while((n1==0 && n2== 0) || VrX/partSize == n1 && VrY/partSize == n2){
				n1 = (int)UnityEngine.Random.Range(0,length);
				n2 = (int)UnityEngine.Random.Range(0,width);
			}
			Instantiate(keyK,new Vector3(n1*partSize,0.74f,n2*partSize),transform.rotation);
			// Clearing the static flag makes each key spawn once; setting it true again makes the
			// next Update spawn another.
			keyCheck = false;
		}
		if(keyCheck2){
			n3 = (int)UnityEngine.Random.Range(0,length);
			n4 = (int)UnityEngine.Random.Range(0,width);
			while((n3==0 && n4== 0) || VrX/partSize == n3 && VrY/partSize == n4){
					n3 = (int)UnityEngine.Random.Range(0,length);
					n4 = (int)UnityEngine.Random.Range(0,width);
				}
			// The green key uses the same placement and reroll rule as keyK.
			Instantiate(keyG,new Vector3(n3*partSize,0.74f,n4*partSize),transform.rotation);
			keyCheck2= false;
		}
		if(keyCheck3){
				n5 = (int)UnityEngine.Random.Range(0,length);
				n6 = (int)UnityEngine.Random.Range(0,width);
				while((n5==0 && n6== 0) || VrX/partSize == n5 && VrY/partSize == n6){
					n5 = (int)UnityEngine.Random.Range(0,length);
					n6 = (int)UnityEngine.Random.Range(0,width);
				}
				// The blue key repeats the same rule, with 0.74 as the height of all three keys.
				Instantiate(keyB,new Vector3(n5*partSize,0.74f,n6*partSize),transform.rotation);
				keyCheck3= false;
		}
		
	}
	public virtual void Main () {}
}
