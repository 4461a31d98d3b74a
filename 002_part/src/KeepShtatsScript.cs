/*
 * Restores saved game progress from Unity's PlayerPrefs into static fields that belong to other
 * classes. These cover the player's base stats and counters, weapon slot values, carried power-ups
 * and ammo, a large crafting grid, crafting tiers, armour bonuses and the state of several shops.
 * All of the loading happens once in Awake, so any script that reads those statics from its own
 * Start onward sees the restored values. Update reads the speed value from PlayerPrefs once more
 * on the first frame, then clears the check flag so later frames skip it. A key that was never
 * saved comes back as zero and still overwrites the field, so a fresh install resets every loaded
 * field to zero.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class KeepShtatsScript : MonoBehaviour
{
	/// <summary>
	/// Marks that speed still has to be read again on the next Update. The field is public and
	/// serialized, but Awake forces it to true, so a value set in the Inspector has no effect at
	/// start. Another script setting it to true later makes the following frame read speed from
	/// storage again.
	/// </summary>
	public bool check = true;
	
	/// <summary>
	/// Unity calls Awake once, when this component's object is loaded and before any Start, so
	/// every Start sees the restored values. The order of Awake across different scripts is not
	/// fixed by this code. Another script's Awake may still see the old static values unless the
	/// script execution order runs this one first.
	/// </summary>
	void Awake ()
	{
		// Re-arms the one-shot speed reload in Update each time this component wakes, whatever
		// value was serialized.
		check = true;
		// Every GetFloat here uses the default of zero, so a key that was never written yields 0
		// and replaces whatever the static held before. The key strings must match exactly the
		// ones used when saving, and several of them differ from the field names: MaxHP feeds
		// maxHP, dung feeds dunglvl and stats feeds points.
		Player.maxHP = PlayerPrefs.GetFloat("MaxHP");
		// Current health is not loaded from storage. It is set equal to the maximum just read, so
		// every load starts the player at full health. This line must stay after the maxHP read.
		// For a saved MaxHP of 120, curHP becomes 120, while on a fresh install both are 0.
		Player.curHP = Player.maxHP;
		// exp and lvl are loaded as two separate floats, and neither is derived from the other
		// here, so whatever relation they have is exactly what was saved.
		Player.exp = PlayerPrefs.GetFloat("exp");
		Player.lvl = PlayerPrefs.GetFloat("lvl");
		Player.speed = PlayerPrefs.GetFloat("speed");
		Player.damage = PlayerPrefs.GetFloat("damage");
		// fireRate and rangey are taken as stored. A missing key gives 0, and nothing in this
		// method substitutes another value for that case.
		Player.fireRate = PlayerPrefs.GetFloat("fireRate");
		Player.rangey = PlayerPrefs.GetFloat("rangey");
		// The dungeon level comes from the short key dung, not from a key named after the field
		// dunglvl.
		Player.dunglvl = PlayerPrefs.GetFloat("dung");
		// key, coin, points and score are floats, so whole counts are held as float values. A
		// saved coin count of 15 comes back as 15.0.
		Player.key = PlayerPrefs.GetFloat("key");
		Player.coin = PlayerPrefs.GetFloat("coin");
		// points is stored under the key stats. A saver that used the field name as the key would
		// write an entry this loader never reads.
		Player.points = PlayerPrefs.GetFloat("stats");
		Player.score = PlayerPrefs.GetFloat("score");
		
		// The three weapon slot values are stored under gun1 to gun3 and assigned as floats with
		// no cast. Each assignment stands alone, so the order of these reads does not affect the
		// result.
		GunSystem.oneN = PlayerPrefs.GetFloat("gun1");
		GunSystem.twoN = PlayerPrefs.GetFloat("gun2");
		GunSystem.threeN = PlayerPrefs.GetFloat("gun3");
	
		// This block reads a second set of Player modifiers. Each assignment is independent, so
		// none depends on its place in the sequence. score is assigned again from the same key and
		// yields the same number set earlier in this method, because nothing in between writes to
		// PlayerPrefs.
		Player.rethp = PlayerPrefs.GetFloat("rethp");
		Player.score = PlayerPrefs.GetFloat("score");
		Player.hpp = PlayerPrefs.GetFloat("hpp");
		Player.hii = PlayerPrefs.GetFloat("hii");
		Player.retdm = PlayerPrefs.GetFloat("retdm");
		Player.retfr = PlayerPrefs.GetFloat("retfr");
		Player.lifesteal = PlayerPrefs.GetFloat("lifesteal");
		Player.spi = PlayerPrefs.GetFloat("spi");
		Player.hgs = PlayerPrefs.GetFloat("hgs");
		// Unlike gun1 to gun3 above, these GunSystem values come from keys spelled exactly like
		// their fields.
		GunSystem.OTP1 = PlayerPrefs.GetFloat("OTP1");
		GunSystem.OTP2 = PlayerPrefs.GetFloat("OTP2");
		GunSystem.OTP3 = PlayerPrefs.GetFloat("OTP3");
		
		
		// PowerUpCarryRing fields are ints but are stored as floats. Each value goes through
		// GetFloat and an explicit cast that truncates toward zero: a stored 3.0 gives 3, 2.9
		// gives 2 and -1.5 gives -1. The saver and this loader have to agree on the float type for
		// every one of these keys.
		PowerUpCarryRing.oneP = (int)PlayerPrefs.GetFloat("oneP");
		PowerUpCarryRing.twoP = (int)PlayerPrefs.GetFloat("twoP");
		PowerUpCarryRing.threeP = (int)PlayerPrefs.GetFloat("threeP");
		PowerUpCarryRing.fourP = (int)PlayerPrefs.GetFloat("fourP");
		PowerUpCarryRing.fiveP = (int)PlayerPrefs.GetFloat("fiveP");
		PowerUpCarryRing.sixP = (int)PlayerPrefs.GetFloat("sixP");
		PowerUpCarryRing.sevenP = (int)PlayerPrefs.GetFloat("sevenP");
		PowerUpCarryRing.eightP = (int)PlayerPrefs.GetFloat("eightP");
		PowerUpCarryRing.nineP = (int)PlayerPrefs.GetFloat("nineP");
		PowerUpCarryRing.tenP = (int)PlayerPrefs.GetFloat("tenP");
		PowerUpCarryRing.elevenP = (int)PlayerPrefs.GetFloat("elevenP");
		PowerUpCarryRing.twelveP = (int)PlayerPrefs.GetFloat("twelveP");
		PowerUpCarryRing.thirteenP = (int)PlayerPrefs.GetFloat("thirteenP");
		PowerUpCarryRing.fourteenP = (int)PlayerPrefs.GetFloat("fourteenP");
		PowerUpCarryRing.fifteenP = (int)PlayerPrefs.GetFloat("fifteenP");
		PowerUpCarryRing.sixteenP = (int)PlayerPrefs.GetFloat("sixteenP");
		PowerUpCarryRing.seventeenP = (int)PlayerPrefs.GetFloat("seventeenP");
		PowerUpCarryRing.eighteenP = (int)PlayerPrefs.GetFloat("eighteenP");
		PowerUpCarryRing.nineteenP = (int)PlayerPrefs.GetFloat("nineteenP");
		PowerUpCarryRing.twentyP = (int)PlayerPrefs.GetFloat("twentyP");
		
		// The five A slots follow the same pattern as the twenty P slots above: stored as floats
		// and truncated to int by the cast.
		PowerUpCarryRing.oneA = (int)PlayerPrefs.GetFloat("oneA");
		PowerUpCarryRing.twoA = (int)PlayerPrefs.GetFloat("twoA");
		PowerUpCarryRing.threeA = (int)PlayerPrefs.GetFloat("threeA");
		PowerUpCarryRing.fourA = (int)PlayerPrefs.GetFloat("fourA");
		PowerUpCarryRing.fiveA = (int)PlayerPrefs.GetFloat("fiveA");
		
		// curAm1 to curAm3 are also truncated from float, and a missing key gives 0.
		PowerUpCarryRing.curAm1 = (int)PlayerPrefs.GetFloat("curAm1");
		PowerUpCarryRing.curAm2 = (int)PlayerPrefs.GetFloat("curAm2");
		PowerUpCarryRing.curAm3 = (int)PlayerPrefs.GetFloat("curAm3");
		
		
		// The Pup counters use lowercase keys, pup1 to pup19, while the fields are capitalised.
		// The key text, not the field name, is what has to match the saved data.
		PUPCraftingStore.Pup1 = (int)PlayerPrefs.GetFloat("pup1");
    	PUPCraftingStore.Pup2 = (int)PlayerPrefs.GetFloat("pup2");
    	PUPCraftingStore.Pup3 = (int)PlayerPrefs.GetFloat("pup3");
    	PUPCraftingStore.Pup4 = (int)PlayerPrefs.GetFloat("pup4");
    	PUPCraftingStore.Pup5 = (int)PlayerPrefs.GetFloat("pup5");
    	PUPCraftingStore.Pup6 = (int)PlayerPrefs.GetFloat("pup6");
    	PUPCraftingStore.Pup7 = (int)PlayerPrefs.GetFloat("pup7");
    	PUPCraftingStore.Pup8 = (int)PlayerPrefs.GetFloat("pup8");
    	PUPCraftingStore.Pup9 = (int)PlayerPrefs.GetFloat("pup9");
    	PUPCraftingStore.Pup10 = (int)PlayerPrefs.GetFloat("pup10");
    	PUPCraftingStore.Pup11 = (int)PlayerPrefs.GetFloat("pup11");
    	PUPCraftingStore.Pup12 = (int)PlayerPrefs.GetFloat("pup12");
    	PUPCraftingStore.Pup13 = (int)PlayerPrefs.GetFloat("pup13");
    	PUPCraftingStore.Pup14 = (int)PlayerPrefs.GetFloat("pup14");
    	PUPCraftingStore.Pup15 = (int)PlayerPrefs.GetFloat("pup15");
    	PUPCraftingStore.Pup16 = (int)PlayerPrefs.GetFloat("pup16");
    	PUPCraftingStore.Pup17 = (int)PlayerPrefs.GetFloat("pup17");
    	PUPCraftingStore.Pup18 = (int)PlayerPrefs.GetFloat("pup18");
    	PUPCraftingStore.Pup19 = (int)PlayerPrefs.GetFloat("pup19");
    	// The crafting grid is held as nineteen groups of nineteen int fields, 361 reads in total.
    	// The first group has no prefix (theArr1 to theArr19), and the later groups carry P2 to
    	// P19. Every cell is loaded from a key with exactly the same text as its field, stored as
    	// a float and truncated by the cast. Any new cell needs its own line here and a save under
    	// the same key.
    	PUPCraftingStore.theArr1 = (int)PlayerPrefs.GetFloat("theArr1");
        PUPCraftingStore.theArr2 = (int)PlayerPrefs.GetFloat("theArr2");
        PUPCraftingStore.theArr3 = (int)PlayerPrefs.GetFloat("theArr3");
        PUPCraftingStore.theArr4 = (int)PlayerPrefs.GetFloat("theArr4");
        PUPCraftingStore.theArr5 = (int)PlayerPrefs.GetFloat("theArr5");
        			
        PUPCraftingStore.theArr6 = (int)PlayerPrefs.GetFloat("theArr6");
        PUPCraftingStore.theArr7 = (int)PlayerPrefs.GetFloat("theArr7");
        PUPCraftingStore.theArr8 = (int)PlayerPrefs.GetFloat("theArr8");
        PUPCraftingStore.theArr9 = (int)PlayerPrefs.GetFloat("theArr9");
        PUPCraftingStore.theArr10 = (int)PlayerPrefs.GetFloat("theArr10");
        			
        PUPCraftingStore.theArr11 = (int)PlayerPrefs.GetFloat("theArr11");
        PUPCraftingStore.theArr12 = (int)PlayerPrefs.GetFloat("theArr12");
        PUPCraftingStore.theArr13 = (int)PlayerPrefs.GetFloat("theArr13");
        PUPCraftingStore.theArr14 = (int)PlayerPrefs.GetFloat("theArr14");
        PUPCraftingStore.theArr15 = (int)PlayerPrefs.GetFloat("theArr15");
 			
        PUPCraftingStore.theArr16 = (int)PlayerPrefs.GetFloat("theArr16");
        PUPCraftingStore.theArr17 = (int)PlayerPrefs.GetFloat("theArr17");
        PUPCraftingStore.theArr18 = (int)PlayerPrefs.GetFloat("theArr18");
        PUPCraftingStore.theArr19 = (int)PlayerPrefs.GetFloat("theArr19");
        			
        // Group two starts here. Group n, cell k is read from the key Pn followed by theArr and k,
        // so group two, cell twelve is P2theArr12. There is no P1theArr key, because the first
        // group's keys have no prefix at all.
        PUPCraftingStore.P2theArr1 = (int)PlayerPrefs.GetFloat("P2theArr1");
    	PUPCraftingStore.P2theArr2 = (int)PlayerPrefs.GetFloat("P2theArr2");
        PUPCraftingStore.P2theArr3 = (int)PlayerPrefs.GetFloat("P2theArr3");
        PUPCraftingStore.P2theArr4 = (int)PlayerPrefs.GetFloat("P2theArr4");
        PUPCraftingStore.P2theArr5 = (int)PlayerPrefs.GetFloat("P2theArr5");
        			
        PUPCraftingStore.P2theArr6 = (int)PlayerPrefs.GetFloat("P2theArr6");
        PUPCraftingStore.P2theArr7 = (int)PlayerPrefs.GetFloat("P2theArr7");
        PUPCraftingStore.P2theArr8 = (int)PlayerPrefs.GetFloat("P2theArr8");
        PUPCraftingStore.P2theArr9 = (int)PlayerPrefs.GetFloat("P2theArr9");
        PUPCraftingStore.P2theArr10 = (int)PlayerPrefs.GetFloat("P2theArr10");
        			
        PUPCraftingStore.P2theArr11 = (int)PlayerPrefs.GetFloat("P2theArr11");
        PUPCraftingStore.P2theArr12 = (int)PlayerPrefs.GetFloat("P2theArr12");
        PUPCraftingStore.P2theArr13 = (int)PlayerPrefs.GetFloat("P2theArr13");
        PUPCraftingStore.P2theArr14 = (int)PlayerPrefs.GetFloat("P2theArr14");
        PUPCraftingStore.P2theArr15 = (int)PlayerPrefs.GetFloat("P2theArr15");
        		
        PUPCraftingStore.P2theArr16 = (int)PlayerPrefs.GetFloat("P2theArr16");
        PUPCraftingStore.P2theArr17 = (int)PlayerPrefs.GetFloat("P2theArr17");
        PUPCraftingStore.P2theArr18 = (int)PlayerPrefs.GetFloat("P2theArr18");
        PUPCraftingStore.P2theArr19 = (int)PlayerPrefs.GetFloat("P2theArr19");		
        			
       	// Group three: fields P3theArr1 to P3theArr19, read from keys with the same text. A value
       	// saved as 4.0 lands as 4.
       	PUPCraftingStore.P3theArr1 =(int)PlayerPrefs.GetFloat("P3theArr1");
        PUPCraftingStore.P3theArr2 =(int)PlayerPrefs.GetFloat("P3theArr2");
        PUPCraftingStore.P3theArr3 =(int)PlayerPrefs.GetFloat("P3theArr3");
        PUPCraftingStore.P3theArr4 = (int)PlayerPrefs.GetFloat("P3theArr4");
        PUPCraftingStore.P3theArr5 =(int)PlayerPrefs.GetFloat("P3theArr5");
        			
        PUPCraftingStore.P3theArr6 =(int)PlayerPrefs.GetFloat("P3theArr6");
        PUPCraftingStore.P3theArr7 =(int)PlayerPrefs.GetFloat("P3theArr7");
        PUPCraftingStore.P3theArr8 =(int)PlayerPrefs.GetFloat("P3theArr8");
        PUPCraftingStore.P3theArr9 =(int)PlayerPrefs.GetFloat("P3theArr9");
        PUPCraftingStore.P3theArr10 =(int)PlayerPrefs.GetFloat("P3theArr10");
        			
        PUPCraftingStore.P3theArr11 =(int)PlayerPrefs.GetFloat("P3theArr11");
        PUPCraftingStore.P3theArr12 =(int)PlayerPrefs.GetFloat("P3theArr12");
        PUPCraftingStore.P3theArr13 =(int)PlayerPrefs.GetFloat("P3theArr13");
        PUPCraftingStore.P3theArr14 =(int)PlayerPrefs.GetFloat("P3theArr14");
        PUPCraftingStore.P3theArr15 =(int)PlayerPrefs.GetFloat("P3theArr15");
       			
        PUPCraftingStore.P3theArr16 =(int)PlayerPrefs.GetFloat("P3theArr16");
        PUPCraftingStore.P3theArr17 =(int)PlayerPrefs.GetFloat("P3theArr17");
        PUPCraftingStore.P3theArr18 =(int)PlayerPrefs.GetFloat("P3theArr18");
        PUPCraftingStore.P3theArr19 =(int)PlayerPrefs.GetFloat("P3theArr19");
        			
        PUPCraftingStore.P4theArr1 =(int)PlayerPrefs.GetFloat("P4theArr1");
    	PUPCraftingStore.P4theArr2 =(int)PlayerPrefs.GetFloat("P4theArr2");
        PUPCraftingStore.P4theArr3 =(int)PlayerPrefs.GetFloat("P4theArr3");
        PUPCraftingStore.P4theArr4 =(int)PlayerPrefs.GetFloat("P4theArr4");
        PUPCraftingStore.P4theArr5 =(int)PlayerPrefs.GetFloat("P4theArr5");
        			
        PUPCraftingStore.P4theArr6 =(int)PlayerPrefs.GetFloat("P4theArr6");
        PUPCraftingStore.P4theArr7 =(int)PlayerPrefs.GetFloat("P4theArr7");
        PUPCraftingStore.P4theArr8 =(int)PlayerPrefs.GetFloat("P4theArr8");
        PUPCraftingStore.P4theArr9 =(int)PlayerPrefs.GetFloat("P4theArr9");
        PUPCraftingStore.P4theArr10 =(int)PlayerPrefs.GetFloat("P4theArr10");
        			
        PUPCraftingStore.P4theArr11 =(int)PlayerPrefs.GetFloat("P4theArr11");
        PUPCraftingStore.P4theArr12 =(int)PlayerPrefs.GetFloat("P4theArr12");
        PUPCraftingStore.P4theArr13 =(int)PlayerPrefs.GetFloat("P4theArr13");
        PUPCraftingStore.P4theArr14 =(int)PlayerPrefs.GetFloat("P4theArr14");
        PUPCraftingStore.P4theArr15 =(int)PlayerPrefs.GetFloat("P4theArr15");
       			
        PUPCraftingStore.P4theArr16 =(int)PlayerPrefs.GetFloat("P4theArr16");
        PUPCraftingStore.P4theArr17 =(int)PlayerPrefs.GetFloat("P4theArr17");
        PUPCraftingStore.P4theArr18 =(int)PlayerPrefs.GetFloat("P4theArr18");
        PUPCraftingStore.P4theArr19 =(int)PlayerPrefs.GetFloat("P4theArr19");
        			
        // Group five follows the same rule. An absent key sets that cell to 0 rather than keeping
        // its value from before the load.
        PUPCraftingStore.P5theArr1 =(int)PlayerPrefs.GetFloat("P5theArr1");
    	PUPCraftingStore.P5theArr2 =(int)PlayerPrefs.GetFloat("P5theArr2");
        PUPCraftingStore.P5theArr3 =(int)PlayerPrefs.GetFloat("P5theArr3");
        PUPCraftingStore.P5theArr4 =(int)PlayerPrefs.GetFloat("P5theArr4");
        PUPCraftingStore.P5theArr5 =(int)PlayerPrefs.GetFloat("P5theArr5");
        			
        PUPCraftingStore.P5theArr6 =(int)PlayerPrefs.GetFloat("P5theArr6");
        PUPCraftingStore.P5theArr7 =(int)PlayerPrefs.GetFloat("P5theArr7");
        PUPCraftingStore.P5theArr8 =(int)PlayerPrefs.GetFloat("P5theArr8");
        PUPCraftingStore.P5theArr9 =(int)PlayerPrefs.GetFloat("P5theArr9");
        PUPCraftingStore.P5theArr10 =(int)PlayerPrefs.GetFloat("P5theArr10");
        			
        PUPCraftingStore.P5theArr11 =(int)PlayerPrefs.GetFloat("P5theArr11");
        PUPCraftingStore.P5theArr12 =(int)PlayerPrefs.GetFloat("P5theArr12");
        PUPCraftingStore.P5theArr13 =(int)PlayerPrefs.GetFloat("P5theArr13");
        PUPCraftingStore.P5theArr14 =(int)PlayerPrefs.GetFloat("P5theArr14");
        PUPCraftingStore.P5theArr15 =(int)PlayerPrefs.GetFloat("P5theArr15");
       			
        PUPCraftingStore.P5theArr16 =(int)PlayerPrefs.GetFloat("P5theArr16");
        PUPCraftingStore.P5theArr17 =(int)PlayerPrefs.GetFloat("P5theArr17");
        PUPCraftingStore.P5theArr18 =(int)PlayerPrefs.GetFloat("P5theArr18");
        PUPCraftingStore.P5theArr19 =(int)PlayerPrefs.GetFloat("P5theArr19");
       		
        PUPCraftingStore.P6theArr1 =(int)PlayerPrefs.GetFloat("P6theArr1");
    	PUPCraftingStore.P6theArr2 =(int)PlayerPrefs.GetFloat("P6theArr2");
        PUPCraftingStore.P6theArr3 =(int)PlayerPrefs.GetFloat("P6theArr3");
        PUPCraftingStore.P6theArr4 =(int)PlayerPrefs.GetFloat("P6theArr4");
        PUPCraftingStore.P6theArr5 =(int)PlayerPrefs.GetFloat("P6theArr5");
        			
        PUPCraftingStore.P6theArr6 =(int)PlayerPrefs.GetFloat("P6theArr6");
        PUPCraftingStore.P6theArr7 =(int)PlayerPrefs.GetFloat("P6theArr7");
        PUPCraftingStore.P6theArr8 =(int)PlayerPrefs.GetFloat("P6theArr8");
        PUPCraftingStore.P6theArr9 =(int)PlayerPrefs.GetFloat("P6theArr9");
        PUPCraftingStore.P6theArr10 =(int)PlayerPrefs.GetFloat("P6theArr10");
        			
        PUPCraftingStore.P6theArr11 =(int)PlayerPrefs.GetFloat("P6theArr11");
        PUPCraftingStore.P6theArr12 =(int)PlayerPrefs.GetFloat("P6theArr12");
        PUPCraftingStore.P6theArr13 =(int)PlayerPrefs.GetFloat("P6theArr13");
        PUPCraftingStore.P6theArr14 =(int)PlayerPrefs.GetFloat("P6theArr14");
        PUPCraftingStore.P6theArr15 =(int)PlayerPrefs.GetFloat("P6theArr15");
       			
        PUPCraftingStore.P6theArr16 =(int)PlayerPrefs.GetFloat("P6theArr16");
        PUPCraftingStore.P6theArr17 =(int)PlayerPrefs.GetFloat("P6theArr17");
        PUPCraftingStore.P6theArr18 =(int)PlayerPrefs.GetFloat("P6theArr18");
        PUPCraftingStore.P6theArr19 =(int)PlayerPrefs.GetFloat("P6theArr19");
        // Group seven follows group six with no blank line between them. The layout of the code
        // has no effect on which keys are read.
        PUPCraftingStore.P7theArr1 =(int)PlayerPrefs.GetFloat("P7theArr1");
    	PUPCraftingStore.P7theArr2 =(int)PlayerPrefs.GetFloat("P7theArr2");
        PUPCraftingStore.P7theArr3 =(int)PlayerPrefs.GetFloat("P7theArr3");
        PUPCraftingStore.P7theArr4 =(int)PlayerPrefs.GetFloat("P7theArr4");
        PUPCraftingStore.P7theArr5 =(int)PlayerPrefs.GetFloat("P7theArr5");
        			
        PUPCraftingStore.P7theArr6 =(int)PlayerPrefs.GetFloat("P7theArr6");
        PUPCraftingStore.P7theArr7 =(int)PlayerPrefs.GetFloat("P7theArr7");
        PUPCraftingStore.P7theArr8 =(int)PlayerPrefs.GetFloat("P7theArr8");
        PUPCraftingStore.P7theArr9 =(int)PlayerPrefs.GetFloat("P7theArr9");
        PUPCraftingStore.P7theArr10 =(int)PlayerPrefs.GetFloat("P7theArr10");
        			
        PUPCraftingStore.P7theArr11 =(int)PlayerPrefs.GetFloat("P7theArr11");
        PUPCraftingStore.P7theArr12 =(int)PlayerPrefs.GetFloat("P7theArr12");
        PUPCraftingStore.P7theArr13 =(int)PlayerPrefs.GetFloat("P7theArr13");
        PUPCraftingStore.P7theArr14 =(int)PlayerPrefs.GetFloat("P7theArr14");
        PUPCraftingStore.P7theArr15 =(int)PlayerPrefs.GetFloat("P7theArr15");
       			
        PUPCraftingStore.P7theArr16 =(int)PlayerPrefs.GetFloat("P7theArr16");
        PUPCraftingStore.P7theArr17 =(int)PlayerPrefs.GetFloat("P7theArr17");
        PUPCraftingStore.P7theArr18 =(int)PlayerPrefs.GetFloat("P7theArr18");
        PUPCraftingStore.P7theArr19 =(int)PlayerPrefs.GetFloat("P7theArr19");
       
        PUPCraftingStore.P8theArr1 =(int)PlayerPrefs.GetFloat("P8theArr1");
    	PUPCraftingStore.P8theArr2 =(int)PlayerPrefs.GetFloat("P8theArr2");
        PUPCraftingStore.P8theArr3 =(int)PlayerPrefs.GetFloat("P8theArr3");
        PUPCraftingStore.P8theArr4 =(int)PlayerPrefs.GetFloat("P8theArr4");
        PUPCraftingStore.P8theArr5 =(int)PlayerPrefs.GetFloat("P8theArr5");
        			
        PUPCraftingStore.P8theArr6 =(int)PlayerPrefs.GetFloat("P8theArr6");
        PUPCraftingStore.P8theArr7 =(int)PlayerPrefs.GetFloat("P8theArr7");
        PUPCraftingStore.P8theArr8 =(int)PlayerPrefs.GetFloat("P8theArr8");
        PUPCraftingStore.P8theArr9 =(int)PlayerPrefs.GetFloat("P8theArr9");
        PUPCraftingStore.P8theArr10 =(int)PlayerPrefs.GetFloat("P8theArr10");
        			
        PUPCraftingStore.P8theArr11 =(int)PlayerPrefs.GetFloat("P8theArr11");
        PUPCraftingStore.P8theArr12 =(int)PlayerPrefs.GetFloat("P8theArr12");
        PUPCraftingStore.P8theArr13 =(int)PlayerPrefs.GetFloat("P8theArr13");
        PUPCraftingStore.P8theArr14 =(int)PlayerPrefs.GetFloat("P8theArr14");
        PUPCraftingStore.P8theArr15 =(int)PlayerPrefs.GetFloat("P8theArr15");
       			
        PUPCraftingStore.P8theArr16 =(int)PlayerPrefs.GetFloat("P8theArr16");
        PUPCraftingStore.P8theArr17 =(int)PlayerPrefs.GetFloat("P8theArr17");
        PUPCraftingStore.P8theArr18 =(int)PlayerPrefs.GetFloat("P8theArr18");
        PUPCraftingStore.P8theArr19 =(int)PlayerPrefs.GetFloat("P8theArr19");
        // Group nine. As everywhere in this grid, the cast drops any fraction, so a stored 0.5
        // becomes 0.
        PUPCraftingStore.P9theArr1 =(int)PlayerPrefs.GetFloat("P9theArr1");
    	PUPCraftingStore.P9theArr2 =(int)PlayerPrefs.GetFloat("P9theArr2");
        PUPCraftingStore.P9theArr3 =(int)PlayerPrefs.GetFloat("P9theArr3");
        PUPCraftingStore.P9theArr4 =(int)PlayerPrefs.GetFloat("P9theArr4");
        PUPCraftingStore.P9theArr5 =(int)PlayerPrefs.GetFloat("P9theArr5");
        			
        PUPCraftingStore.P9theArr6 =(int)PlayerPrefs.GetFloat("P9theArr6");
        PUPCraftingStore.P9theArr7 =(int)PlayerPrefs.GetFloat("P9theArr7");
        PUPCraftingStore.P9theArr8 =(int)PlayerPrefs.GetFloat("P9theArr8");
        PUPCraftingStore.P9theArr9 =(int)PlayerPrefs.GetFloat("P9theArr9");
        PUPCraftingStore.P9theArr10 =(int)PlayerPrefs.GetFloat("P9theArr10");
        			
        PUPCraftingStore.P9theArr11 =(int)PlayerPrefs.GetFloat("P9theArr11");
        PUPCraftingStore.P9theArr12 =(int)PlayerPrefs.GetFloat("P9theArr12");
        PUPCraftingStore.P9theArr13 =(int)PlayerPrefs.GetFloat("P9theArr13");
        PUPCraftingStore.P9theArr14 =(int)PlayerPrefs.GetFloat("P9theArr14");
        PUPCraftingStore.P9theArr15 =(int)PlayerPrefs.GetFloat("P9theArr15");
       			
        PUPCraftingStore.P9theArr16 =(int)PlayerPrefs.GetFloat("P9theArr16");
        PUPCraftingStore.P9theArr17 =(int)PlayerPrefs.GetFloat("P9theArr17");
        PUPCraftingStore.P9theArr18 =(int)PlayerPrefs.GetFloat("P9theArr18");
        PUPCraftingStore.P9theArr19 =(int)PlayerPrefs.GetFloat("P9theArr19");
        // Group numbers from 10 to 19 give two-digit prefixes, so P10theArr19 is group ten, cell
        // nineteen. Each key is matched as a whole string, so this does not overlap group one,
        // whose keys carry no prefix.
        PUPCraftingStore.P10theArr1 =(int)PlayerPrefs.GetFloat("P10theArr1");
    	PUPCraftingStore.P10theArr2 =(int)PlayerPrefs.GetFloat("P10theArr2");
        PUPCraftingStore.P10theArr3 =(int)PlayerPrefs.GetFloat("P10theArr3");
        PUPCraftingStore.P10theArr4 =(int)PlayerPrefs.GetFloat("P10theArr4");
        PUPCraftingStore.P10theArr5 =(int)PlayerPrefs.GetFloat("P10theArr5");
        			
        PUPCraftingStore.P10theArr6 =(int)PlayerPrefs.GetFloat("P10theArr6");
        PUPCraftingStore.P10theArr7 =(int)PlayerPrefs.GetFloat("P10theArr7");
        PUPCraftingStore.P10theArr8 =(int)PlayerPrefs.GetFloat("P10theArr8");
        PUPCraftingStore.P10theArr9 =(int)PlayerPrefs.GetFloat("P10theArr9");
        PUPCraftingStore.P10theArr10 =(int)PlayerPrefs.GetFloat("P10theArr10");
        			
        PUPCraftingStore.P10theArr11 =(int)PlayerPrefs.GetFloat("P10theArr11");
        PUPCraftingStore.P10theArr12 =(int)PlayerPrefs.GetFloat("P10theArr12");
        PUPCraftingStore.P10theArr13 =(int)PlayerPrefs.GetFloat("P10theArr13");
        PUPCraftingStore.P10theArr14 =(int)PlayerPrefs.GetFloat("P10theArr14");
        PUPCraftingStore.P10theArr15 =(int)PlayerPrefs.GetFloat("P10theArr15");
       			
        PUPCraftingStore.P10theArr16 =(int)PlayerPrefs.GetFloat("P10theArr16");
        PUPCraftingStore.P10theArr17 =(int)PlayerPrefs.GetFloat("P10theArr17");
        PUPCraftingStore.P10theArr18 =(int)PlayerPrefs.GetFloat("P10theArr18");
        PUPCraftingStore.P10theArr19 =(int)PlayerPrefs.GetFloat("P10theArr19");
        			
        PUPCraftingStore.P11theArr1 =(int)PlayerPrefs.GetFloat("P11theArr1");
    	PUPCraftingStore.P11theArr2 =(int)PlayerPrefs.GetFloat("P11theArr2");
        PUPCraftingStore.P11theArr3 =(int)PlayerPrefs.GetFloat("P11theArr3");
        PUPCraftingStore.P11theArr4 =(int)PlayerPrefs.GetFloat("P11theArr4");
        PUPCraftingStore.P11theArr5 =(int)PlayerPrefs.GetFloat("P11theArr5");
        			
        PUPCraftingStore.P11theArr6 =(int)PlayerPrefs.GetFloat("P11theArr6");
        PUPCraftingStore.P11theArr7 =(int)PlayerPrefs.GetFloat("P11theArr7");
        PUPCraftingStore.P11theArr8 =(int)PlayerPrefs.GetFloat("P11theArr8");
        PUPCraftingStore.P11theArr9 =(int)PlayerPrefs.GetFloat("P11theArr9");
        PUPCraftingStore.P11theArr10 =(int)PlayerPrefs.GetFloat("P11theArr10");
        			
        PUPCraftingStore.P11theArr11 =(int)PlayerPrefs.GetFloat("P11theArr11");
        PUPCraftingStore.P11theArr12 =(int)PlayerPrefs.GetFloat("P11theArr12");
        PUPCraftingStore.P11theArr13 =(int)PlayerPrefs.GetFloat("P11theArr13");
        PUPCraftingStore.P11theArr14 =(int)PlayerPrefs.GetFloat("P11theArr14");
        PUPCraftingStore.P11theArr15 =(int)PlayerPrefs.GetFloat("P11theArr15");
        		
        PUPCraftingStore.P11theArr16 =(int)PlayerPrefs.GetFloat("P11theArr16");
        PUPCraftingStore.P11theArr17 =(int)PlayerPrefs.GetFloat("P11theArr17");
        PUPCraftingStore.P11theArr18 =(int)PlayerPrefs.GetFloat("P11theArr18");
        PUPCraftingStore.P11theArr19 =(int)PlayerPrefs.GetFloat("P11theArr19");		
       
        // Group twelve. Each group has exactly nineteen cells, and no key for a twentieth cell of
        // any group is read here.
        PUPCraftingStore.P12theArr1 =(int)PlayerPrefs.GetFloat("P12theArr1");
    	PUPCraftingStore.P12theArr2 =(int)PlayerPrefs.GetFloat("P12theArr2");
        PUPCraftingStore.P12theArr3 =(int)PlayerPrefs.GetFloat("P12theArr3");
        PUPCraftingStore.P12theArr4 =(int)PlayerPrefs.GetFloat("P12theArr4");
        PUPCraftingStore.P12theArr5 =(int)PlayerPrefs.GetFloat("P12theArr5");
        			
        PUPCraftingStore.P12theArr6 =(int)PlayerPrefs.GetFloat("P12theArr6");
        PUPCraftingStore.P12theArr7 =(int)PlayerPrefs.GetFloat("P12theArr7");
        PUPCraftingStore.P12theArr8 =(int)PlayerPrefs.GetFloat("P12theArr8");
        PUPCraftingStore.P12theArr9 =(int)PlayerPrefs.GetFloat("P12theArr9");
        PUPCraftingStore.P12theArr10 =(int)PlayerPrefs.GetFloat("P12theArr10");
        			
        PUPCraftingStore.P12theArr11 =(int)PlayerPrefs.GetFloat("P12theArr11");
        PUPCraftingStore.P12theArr12 =(int)PlayerPrefs.GetFloat("P12theArr12");
        PUPCraftingStore.P12theArr13 =(int)PlayerPrefs.GetFloat("P12theArr13");
        PUPCraftingStore.P12theArr14 =(int)PlayerPrefs.GetFloat("P12theArr14");
        PUPCraftingStore.P12theArr15 =(int)PlayerPrefs.GetFloat("P12theArr15");
       			
        PUPCraftingStore.P12theArr16 =(int)PlayerPrefs.GetFloat("P12theArr16");
        PUPCraftingStore.P12theArr17 =(int)PlayerPrefs.GetFloat("P12theArr17");
        PUPCraftingStore.P12theArr18 =(int)PlayerPrefs.GetFloat("P12theArr18");
        PUPCraftingStore.P12theArr19 =(int)PlayerPrefs.GetFloat("P12theArr19");       			
        			
        PUPCraftingStore.P13theArr1 =(int)PlayerPrefs.GetFloat("P13theArr1");
    	PUPCraftingStore.P13theArr2 =(int)PlayerPrefs.GetFloat("P13theArr2");
        PUPCraftingStore.P13theArr3 =(int)PlayerPrefs.GetFloat("P13theArr3");
        PUPCraftingStore.P13theArr4 =(int)PlayerPrefs.GetFloat("P13theArr4");
        PUPCraftingStore.P13theArr5 =(int)PlayerPrefs.GetFloat("P13theArr5");
        			
        PUPCraftingStore.P13theArr6 =(int)PlayerPrefs.GetFloat("P13theArr6");
        PUPCraftingStore.P13theArr7 =(int)PlayerPrefs.GetFloat("P13theArr7");
        PUPCraftingStore.P13theArr8 =(int)PlayerPrefs.GetFloat("P13theArr8");
        PUPCraftingStore.P13theArr9 =(int)PlayerPrefs.GetFloat("P13theArr9");
        PUPCraftingStore.P13theArr10 =(int)PlayerPrefs.GetFloat("P13theArr10");
        			
        PUPCraftingStore.P13theArr11 =(int)PlayerPrefs.GetFloat("P13theArr11");
        PUPCraftingStore.P13theArr12 =(int)PlayerPrefs.GetFloat("P13theArr12");
        PUPCraftingStore.P13theArr13 =(int)PlayerPrefs.GetFloat("P13theArr13");
        PUPCraftingStore.P13theArr14 =(int)PlayerPrefs.GetFloat("P13theArr14");
        PUPCraftingStore.P13theArr15 =(int)PlayerPrefs.GetFloat("P13theArr15");
       			
        PUPCraftingStore.P13theArr16 =(int)PlayerPrefs.GetFloat("P13theArr16");
        PUPCraftingStore.P13theArr17 =(int)PlayerPrefs.GetFloat("P13theArr17");
        PUPCraftingStore.P13theArr18 =(int)PlayerPrefs.GetFloat("P13theArr18");
        PUPCraftingStore.P13theArr19 =(int)PlayerPrefs.GetFloat("P13theArr19");
        			
        PUPCraftingStore.P14theArr1 =(int)PlayerPrefs.GetFloat("P14theArr1");
    	PUPCraftingStore.P14theArr2 =(int)PlayerPrefs.GetFloat("P14theArr2");
        PUPCraftingStore.P14theArr3 =(int)PlayerPrefs.GetFloat("P14theArr3");
        PUPCraftingStore.P14theArr4 =(int)PlayerPrefs.GetFloat("P14theArr4");
        PUPCraftingStore.P14theArr5 =(int)PlayerPrefs.GetFloat("P14theArr5");
        			
        PUPCraftingStore.P14theArr6 =(int)PlayerPrefs.GetFloat("P14theArr6");
        PUPCraftingStore.P14theArr7 =(int)PlayerPrefs.GetFloat("P14theArr7");
        PUPCraftingStore.P14theArr8 =(int)PlayerPrefs.GetFloat("P14theArr8");
        PUPCraftingStore.P14theArr9 =(int)PlayerPrefs.GetFloat("P14theArr9");
        PUPCraftingStore.P14theArr10 =(int)PlayerPrefs.GetFloat("P14theArr10");
        			
        PUPCraftingStore.P14theArr11 =(int)PlayerPrefs.GetFloat("P14theArr11");
        PUPCraftingStore.P14theArr12 =(int)PlayerPrefs.GetFloat("P14theArr12");
        PUPCraftingStore.P14theArr13 =(int)PlayerPrefs.GetFloat("P14theArr13");
        PUPCraftingStore.P14theArr14 =(int)PlayerPrefs.GetFloat("P14theArr14");
        PUPCraftingStore.P14theArr15 =(int)PlayerPrefs.GetFloat("P14theArr15");
       			
        PUPCraftingStore.P14theArr16 =(int)PlayerPrefs.GetFloat("P14theArr16");
        PUPCraftingStore.P14theArr17 =(int)PlayerPrefs.GetFloat("P14theArr17");
        PUPCraftingStore.P14theArr18 =(int)PlayerPrefs.GetFloat("P14theArr18");
        PUPCraftingStore.P14theArr19 =(int)PlayerPrefs.GetFloat("P14theArr19");
        			
        // Group fifteen. The reads have no effect on one another, so the groups could be reordered
        // without changing the result.
        PUPCraftingStore.P15theArr1 =(int)PlayerPrefs.GetFloat("P15theArr1");
    	PUPCraftingStore.P15theArr2 =(int)PlayerPrefs.GetFloat("P15theArr2");
        PUPCraftingStore.P15theArr3 =(int)PlayerPrefs.GetFloat("P15theArr3");
        PUPCraftingStore.P15theArr4 =(int)PlayerPrefs.GetFloat("P15theArr4");
        PUPCraftingStore.P15theArr5 =(int)PlayerPrefs.GetFloat("P15theArr5");
        			
        PUPCraftingStore.P15theArr6 =(int)PlayerPrefs.GetFloat("P15theArr6");
        PUPCraftingStore.P15theArr7 =(int)PlayerPrefs.GetFloat("P15theArr7");
        PUPCraftingStore.P15theArr8 =(int)PlayerPrefs.GetFloat("P15theArr8");
        PUPCraftingStore.P15theArr9 =(int)PlayerPrefs.GetFloat("P15theArr9");
        PUPCraftingStore.P15theArr10 =(int)PlayerPrefs.GetFloat("P15theArr10");
        			
        PUPCraftingStore.P15theArr11 =(int)PlayerPrefs.GetFloat("P15theArr11");
        PUPCraftingStore.P15theArr12 =(int)PlayerPrefs.GetFloat("P15theArr12");
        PUPCraftingStore.P15theArr13 =(int)PlayerPrefs.GetFloat("P15theArr13");
        PUPCraftingStore.P15theArr14 =(int)PlayerPrefs.GetFloat("P15theArr14");
        PUPCraftingStore.P15theArr15 =(int)PlayerPrefs.GetFloat("P15theArr15");
       			
        PUPCraftingStore.P15theArr16 =(int)PlayerPrefs.GetFloat("P15theArr16");
        PUPCraftingStore.P15theArr17 =(int)PlayerPrefs.GetFloat("P15theArr17");
        PUPCraftingStore.P15theArr18 =(int)PlayerPrefs.GetFloat("P15theArr18");
        PUPCraftingStore.P15theArr19 =(int)PlayerPrefs.GetFloat("P15theArr19");
        			
        PUPCraftingStore.P16theArr1 =(int)PlayerPrefs.GetFloat("P16theArr1");
    	PUPCraftingStore.P16theArr2 =(int)PlayerPrefs.GetFloat("P16theArr2");
        PUPCraftingStore.P16theArr3 =(int)PlayerPrefs.GetFloat("P16theArr3");
        PUPCraftingStore.P16theArr4 =(int)PlayerPrefs.GetFloat("P16theArr4");
        PUPCraftingStore.P16theArr5 =(int)PlayerPrefs.GetFloat("P16theArr5");
        			
        PUPCraftingStore.P16theArr6 =(int)PlayerPrefs.GetFloat("P16theArr6");
        PUPCraftingStore.P16theArr7 =(int)PlayerPrefs.GetFloat("P16theArr7");
        PUPCraftingStore.P16theArr8 =(int)PlayerPrefs.GetFloat("P16theArr8");
        PUPCraftingStore.P16theArr9 =(int)PlayerPrefs.GetFloat("P16theArr9");
        PUPCraftingStore.P16theArr10 =(int)PlayerPrefs.GetFloat("P16theArr10");
        			
        PUPCraftingStore.P16theArr11 =(int)PlayerPrefs.GetFloat("P16theArr11");
        PUPCraftingStore.P16theArr12 =(int)PlayerPrefs.GetFloat("P16theArr12");
        PUPCraftingStore.P16theArr13 =(int)PlayerPrefs.GetFloat("P16theArr13");
        PUPCraftingStore.P16theArr14 =(int)PlayerPrefs.GetFloat("P16theArr14");
        PUPCraftingStore.P16theArr15 =(int)PlayerPrefs.GetFloat("P16theArr15");
       		
        PUPCraftingStore.P16theArr16 =(int)PlayerPrefs.GetFloat("P16theArr16");
        PUPCraftingStore.P16theArr17 =(int)PlayerPrefs.GetFloat("P16theArr17");
        PUPCraftingStore.P16theArr18 =(int)PlayerPrefs.GetFloat("P16theArr18");
        PUPCraftingStore.P16theArr19 =(int)PlayerPrefs.GetFloat("P16theArr19");
        // Group seventeen also begins with no separating blank line and keeps the same key
        // pattern.
        PUPCraftingStore.P17theArr1 =(int)PlayerPrefs.GetFloat("P17theArr1");
    	PUPCraftingStore.P17theArr2 =(int)PlayerPrefs.GetFloat("P17theArr2");
        PUPCraftingStore.P17theArr3 =(int)PlayerPrefs.GetFloat("P17theArr3");
        PUPCraftingStore.P17theArr4 =(int)PlayerPrefs.GetFloat("P17theArr4");
        PUPCraftingStore.P17theArr5 =(int)PlayerPrefs.GetFloat("P17theArr5");
        			
        PUPCraftingStore.P17theArr6 =(int)PlayerPrefs.GetFloat("P17theArr6");
        PUPCraftingStore.P17theArr7 =(int)PlayerPrefs.GetFloat("P17theArr7");
        PUPCraftingStore.P17theArr8 =(int)PlayerPrefs.GetFloat("P17theArr8");
        PUPCraftingStore.P17theArr9 =(int)PlayerPrefs.GetFloat("P17theArr9");
        PUPCraftingStore.P17theArr10 =(int)PlayerPrefs.GetFloat("P17theArr10");
        			
        PUPCraftingStore.P17theArr11 =(int)PlayerPrefs.GetFloat("P17theArr11");
        PUPCraftingStore.P17theArr12 =(int)PlayerPrefs.GetFloat("P17theArr12");
        PUPCraftingStore.P17theArr13 =(int)PlayerPrefs.GetFloat("P17theArr13");
        PUPCraftingStore.P17theArr14 =(int)PlayerPrefs.GetFloat("P17theArr14");
        PUPCraftingStore.P17theArr15 =(int)PlayerPrefs.GetFloat("P17theArr15");
       			
        PUPCraftingStore.P17theArr16 =(int)PlayerPrefs.GetFloat("P17theArr16");
        PUPCraftingStore.P17theArr17 =(int)PlayerPrefs.GetFloat("P17theArr17");
        PUPCraftingStore.P17theArr18 =(int)PlayerPrefs.GetFloat("P17theArr18");
        PUPCraftingStore.P17theArr19 =(int)PlayerPrefs.GetFloat("P17theArr19");
        PUPCraftingStore.P18theArr1 =(int)PlayerPrefs.GetFloat("P18theArr1");
    	PUPCraftingStore.P18theArr2 =(int)PlayerPrefs.GetFloat("P18theArr2");
        PUPCraftingStore.P18theArr3 =(int)PlayerPrefs.GetFloat("P18theArr3");
        PUPCraftingStore.P18theArr4 =(int)PlayerPrefs.GetFloat("P18theArr4");
        PUPCraftingStore.P18theArr5 =(int)PlayerPrefs.GetFloat("P18theArr5");
        			
        PUPCraftingStore.P18theArr6 =(int)PlayerPrefs.GetFloat("P18theArr6");
        PUPCraftingStore.P18theArr7 =(int)PlayerPrefs.GetFloat("P18theArr7");
        PUPCraftingStore.P18theArr8 =(int)PlayerPrefs.GetFloat("P18theArr8");
        PUPCraftingStore.P18theArr9 =(int)PlayerPrefs.GetFloat("P18theArr9");
        PUPCraftingStore.P18theArr10 =(int)PlayerPrefs.GetFloat("P18theArr10");
        			
        PUPCraftingStore.P18theArr11 =(int)PlayerPrefs.GetFloat("P18theArr11");
        PUPCraftingStore.P18theArr12 =(int)PlayerPrefs.GetFloat("P18theArr12");
        PUPCraftingStore.P18theArr13 =(int)PlayerPrefs.GetFloat("P18theArr13");
        PUPCraftingStore.P18theArr14 =(int)PlayerPrefs.GetFloat("P18theArr14");
        PUPCraftingStore.P18theArr15 =(int)PlayerPrefs.GetFloat("P18theArr15");
       			
        PUPCraftingStore.P18theArr16 =(int)PlayerPrefs.GetFloat("P18theArr16");
        PUPCraftingStore.P18theArr17 =(int)PlayerPrefs.GetFloat("P18theArr17");
        PUPCraftingStore.P18theArr18 =(int)PlayerPrefs.GetFloat("P18theArr18");
        PUPCraftingStore.P18theArr19 =(int)PlayerPrefs.GetFloat("P18theArr19");
        // P19 is the last group, and the keys stop at P19theArr19. Any cell beyond that is never
        // assigned by this method and keeps its previous static value.
        PUPCraftingStore.P19theArr1 =(int)PlayerPrefs.GetFloat("P19theArr1");
    	PUPCraftingStore.P19theArr2 =(int)PlayerPrefs.GetFloat("P19theArr2");
        PUPCraftingStore.P19theArr3 =(int)PlayerPrefs.GetFloat("P19theArr3");
        PUPCraftingStore.P19theArr4 =(int)PlayerPrefs.GetFloat("P19theArr4");
        PUPCraftingStore.P19theArr5 =(int)PlayerPrefs.GetFloat("P19theArr5");
        			
        PUPCraftingStore.P19theArr6 =(int)PlayerPrefs.GetFloat("P19theArr6");
        PUPCraftingStore.P19theArr7 =(int)PlayerPrefs.GetFloat("P19theArr7");
        PUPCraftingStore.P19theArr8 =(int)PlayerPrefs.GetFloat("P19theArr8");
        PUPCraftingStore.P19theArr9 =(int)PlayerPrefs.GetFloat("P19theArr9");
        PUPCraftingStore.P19theArr10 =(int)PlayerPrefs.GetFloat("P19theArr10");
        			
        PUPCraftingStore.P19theArr11 =(int)PlayerPrefs.GetFloat("P19theArr11");
        PUPCraftingStore.P19theArr12 =(int)PlayerPrefs.GetFloat("P19theArr12");
        PUPCraftingStore.P19theArr13 =(int)PlayerPrefs.GetFloat("P19theArr13");
        PUPCraftingStore.P19theArr14 =(int)PlayerPrefs.GetFloat("P19theArr14");
        PUPCraftingStore.P19theArr15 =(int)PlayerPrefs.GetFloat("P19theArr15");
       			
        PUPCraftingStore.P19theArr16 =(int)PlayerPrefs.GetFloat("P19theArr16");
        PUPCraftingStore.P19theArr17 =(int)PlayerPrefs.GetFloat("P19theArr17");
        PUPCraftingStore.P19theArr18 =(int)PlayerPrefs.GetFloat("P19theArr18");
        PUPCraftingStore.P19theArr19 =(int)PlayerPrefs.GetFloat("P19theArr19");
        		
        		
        // Crafting tiers are read with GetInt, unlike most values in this method, so they must be
        // saved as ints. They go straight into the fields with no cast, and a missing key gives 0.
        PowerUpCraftingTwo.tier1 = PlayerPrefs.GetInt("tier1");
		PowerUpCraftingTwo.tier2 = PlayerPrefs.GetInt("tier2");
		PowerUpCraftingTwo.tier3 = PlayerPrefs.GetInt("tier3");
		PowerUpCraftingTwo.tier4 = PlayerPrefs.GetInt("tier4");
		PowerUpCraftingTwo.tier5 = PlayerPrefs.GetInt("tier5");
		
		
		// Twenty ammo counters are kept as floats in UICharacter and read with no conversion, from
		// keys ammo1 to ammo20 that match the field names.
		UICharacter.ammo1 = PlayerPrefs.GetFloat("ammo1");
		UICharacter.ammo2 = PlayerPrefs.GetFloat("ammo2");
		UICharacter.ammo3 = PlayerPrefs.GetFloat("ammo3");
		UICharacter.ammo4 = PlayerPrefs.GetFloat("ammo4");
		UICharacter.ammo5 = PlayerPrefs.GetFloat("ammo5");
		UICharacter.ammo6 = PlayerPrefs.GetFloat("ammo6");
		UICharacter.ammo7 = PlayerPrefs.GetFloat("ammo7");
		UICharacter.ammo8 = PlayerPrefs.GetFloat("ammo8");
		UICharacter.ammo9 = PlayerPrefs.GetFloat("ammo9");
		UICharacter.ammo10 = PlayerPrefs.GetFloat("ammo10");
		UICharacter.ammo11 = PlayerPrefs.GetFloat("ammo11");
		UICharacter.ammo12 = PlayerPrefs.GetFloat("ammo12");
		UICharacter.ammo13 = PlayerPrefs.GetFloat("ammo13");
		UICharacter.ammo14 = PlayerPrefs.GetFloat("ammo14");
		UICharacter.ammo15 = PlayerPrefs.GetFloat("ammo15");
		UICharacter.ammo16 = PlayerPrefs.GetFloat("ammo16");
		UICharacter.ammo17 = PlayerPrefs.GetFloat("ammo17");
		UICharacter.ammo18 = PlayerPrefs.GetFloat("ammo18");
		UICharacter.ammo19 = PlayerPrefs.GetFloat("ammo19");
		UICharacter.ammo20 = PlayerPrefs.GetFloat("ammo20");
		
		
		// activeOTU and OTU1 to OTU5 are loaded as floats. None of them is checked against the
		// others, so activeOTU is accepted as stored, including 0 when its key is absent.
		UICharacter.activeOTU = PlayerPrefs.GetFloat("activeOTU");
		UICharacter.OTU1 = PlayerPrefs.GetFloat("OTU1");
		UICharacter.OTU2 = PlayerPrefs.GetFloat("OTU2");
		UICharacter.OTU3 = PlayerPrefs.GetFloat("OTU3");
		UICharacter.OTU4 = PlayerPrefs.GetFloat("OTU4");
		UICharacter.OTU5 = PlayerPrefs.GetFloat("OTU5");
		
		// armSet is read with GetInt and is the value tested at the end of this method to switch
		// armour on, so it has to be loaded before that test. armHP and armMHP are restored
		// exactly as saved, with no adjustment of one against the other.
		ArmourOnPlane.armSet = PlayerPrefs.GetInt("armSet");
		Player.armHP = PlayerPrefs.GetFloat("armHP");
		Player.armMHP = PlayerPrefs.GetFloat("armMHP");
		
		// The temporary modifiers tempAD, tempAHP, tempAR, tempAFR and tempSP are restored as
		// floats from keys of the same names.
		Player.tempAD = PlayerPrefs.GetFloat("tempAD");
		Player.tempAHP = PlayerPrefs.GetFloat("tempAHP");
		Player.tempAR = PlayerPrefs.GetFloat("tempAR");
		Player.tempAFR = PlayerPrefs.GetFloat("tempAFR");
		Player.tempSP = PlayerPrefs.GetFloat("tempSP");
		
		// The AD bonuses come back as saved floats. Nothing here combines them with damage, speed
		// or the other base stats read earlier, so any totals are left to the code that uses these
		// fields.
		Player.ADDam = PlayerPrefs.GetFloat("ADDam");
		Player.ADHpa = PlayerPrefs.GetFloat("ADHpa");
		Player.ADSp = PlayerPrefs.GetFloat("ADSp");
		Player.ADFr = PlayerPrefs.GetFloat("ADFr");
		Player.ADRan = PlayerPrefs.GetFloat("ADRan");
		
		// Armour stat bonuses are loaded whether or not armSet is above zero, so they hold their
		// saved values even when no armour set is active.
		Player.armDam = PlayerPrefs.GetFloat("armDam");
		Player.armHpA = PlayerPrefs.GetFloat("armHpA");
		Player.armSp = PlayerPrefs.GetFloat("armSp");
		Player.armRan = PlayerPrefs.GetFloat("armRan");
		Player.armFr = PlayerPrefs.GetFloat("armFr");
		
		// FlipArmour.tier is read from the key ArmTier, another key that differs from its field
		// name.
		FlipArmour.tier = PlayerPrefs.GetFloat("ArmTier");
		
		// The shop and crafting state values use short keys and three different conversions. AStr
		// is read as a float and cast to int, truncating, so 1.0 gives 1. ACrStr and PCrStr are
		// assigned as plain floats, and PStr is read with GetInt. Each key therefore has to be
		// saved with the matching type.
		ActualArmourShop.ShopState = (int)PlayerPrefs.GetFloat("AStr");
		PowerUpCraftingTwo.state = PlayerPrefs.GetFloat("ACrStr");
		PUPCraftingStore.shopState = PlayerPrefs.GetFloat("PCrStr");
		PowerUpShop.shopState = PlayerPrefs.GetInt("PStr");
		
		
		// Armour is switched on only when armSet is above zero. When armSet is 0 or negative,
		// armourON keeps whatever value it already had instead of being cleared. Because it is
		// static, that may be true from an earlier scene, so a load with no armour set does not by
		// itself turn armour off.
		if(ArmourOnPlane.armSet > 0)
			Player.armourON = true;	
		
	}
	
	/// <summary>
	/// Runs every frame. After the first pass it only tests the flag.
	/// </summary>
	void Update()
	{
		// On the first frame after Awake the flag is still true, so speed is read from PlayerPrefs
		// a second time. This overwrites any change to Player.speed made between Awake and this
		// frame, such as one made in another script's Start.
		if(check == true){
			Player.speed = PlayerPrefs.GetFloat("speed");
			// Clearing the flag makes the reload happen only once. Without it, speed would be
			// reset from storage every frame, and no runtime change to it would last beyond a
			// single frame.
			check = false;
		}
		
	}
}
