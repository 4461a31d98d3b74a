/*
 * Each frame this places one pair of armour pieces next to the player and parks the others high
 * out of the way. The static tier value picks the pair. The material arma takes its texture from
 * armourTex using ArmourOnPlane.armSet, and when that value is 0 or less it forces tier back to 0.
 * Because tier is static, any script can set it and every FlipArmour instance reads the same
 * value. Start must run before Update, since it finds the player and fixes the height used by
 * tiers 4 and 5.
 */
using System;
using UnityEngine;

[Serializable]
public class FlipArmour : MonoBehaviour
{
    /// <summary>
    /// Indexed directly by ArmourOnPlane.armSet, so it needs an entry for every value that counter
    /// can take.
    /// </summary>
    public Texture[] armourTex;
    /// <summary>
    /// Its mainTexture is overwritten every frame from armourTex.
    /// </summary>
    public Material arma;
    /// <summary>
    /// Chooses which pair Update raises. Only the whole numbers 0 to 5 have branches, so any other
    /// value matches none and every piece stays where the last matching frame put it.
    /// </summary>
    public static float tier;
    /// <summary>
    /// Needs at least 13 entries: the pairs 0–1, 2–3, 4–5, 6–7, 8–9 and 10–11, plus a single piece
    /// at 12. Only the y of each is ever changed, and pieces 0 and 1 are set to 34 in every branch.
    /// </summary>
    public GameObject[] armSet;
    /// <summary>
    /// Height offset above the player for tiers 1 to 3. Start sets it to 0.35, replacing any
    /// Inspector value.
    /// </summary>
    public float pos;
    /// <summary>
    /// Recomputed every frame as player y plus pos, so tier 1–3 pieces follow the player's height.
    /// </summary>
    public float pos2;
    /// <summary>
    /// Player y plus 0.35, taken once in Start and never updated, so tier 4 and 5 pieces stay at
    /// the height the player had when Start ran.
    /// </summary>
    public float pos3;
    /// <summary>
    /// Found by the Player tag in Start and read every frame by Update, so a Player-tagged object
    /// must exist when Start runs.
    /// </summary>
    public GameObject ply;
    public float test;

    public void Start()
    {
        ply = GameObject.FindWithTag("Player");
        pos = 0.35f;
        pos3 = ply.transform.position.y + 0.35f;
    }

    /// <summary>
    /// Every frame this rewrites the y of all 13 pieces for tiers 0 to 5, so a piece moved by
    /// another script is put back on the next frame while tier is in that range.
    /// </summary>
    public void Update()
    {
        test = tier;
        // This runs before the tier reset below, so ArmourOnPlane.armSet must already be a valid
        // index. A value of 0 selects armourTex[0] and also forces tier 0.
        arma.mainTexture = armourTex[ArmourOnPlane.armSet];
        // With no armour selected, tier falls back to 0 whatever another script set, so all pairs
        // are parked at 34 and only piece 12 is placed low.
        if (ArmourOnPlane.armSet <= 0)
        {
            tier = 0;
        }

        // Example: a player at y 1.2 gives pos2 = 1.55, the height used by tiers 1 to 3.
        pos2 = ply.transform.position.y + pos;

        // Tiers are compared by exact float equality, so a tier such as 1.5 falls through every
        // branch and moves nothing.
        float num = tier;
        if (num == 0)
        {
            // Tier 0: pieces 0–11 go to y 34 and piece 12 to 0.055. Each position is copied, its y
            // edited, then written back, because transform.position returns a Vector3 value and
            // not a reference; x and z are kept.
            Vector3 position = armSet[0].transform.position;
            position.y = 34;
            armSet[0].transform.position = position;
            Vector3 position2 = armSet[1].transform.position;
            position2.y = 34;
            armSet[1].transform.position = position2;
            Vector3 position3 = armSet[2].transform.position;
            position3.y = 34;
            armSet[2].transform.position = position3;
            Vector3 position4 = armSet[3].transform.position;
            position4.y = 34;
            armSet[3].transform.position = position4;
            Vector3 position5 = armSet[4].transform.position;
            position5.y = 34;
            armSet[4].transform.position = position5;
            Vector3 position6 = armSet[5].transform.position;
            position6.y = 34;
            armSet[5].transform.position = position6;
            Vector3 position7 = armSet[6].transform.position;
            position7.y = 34;
            armSet[6].transform.position = position7;
            Vector3 position8 = armSet[7].transform.position;
            position8.y = 34;
            armSet[7].transform.position = position8;
            Vector3 position9 = armSet[8].transform.position;
            position9.y = 34;
            armSet[8].transform.position = position9;
            Vector3 position10 = armSet[9].transform.position;
            position10.y = 34;
            armSet[9].transform.position = position10;
            Vector3 position11 = armSet[10].transform.position;
            position11.y = 34;
            armSet[10].transform.position = position11;
            Vector3 position12 = armSet[11].transform.position;
            position12.y = 34;
            armSet[11].transform.position = position12;
            Vector3 position13 = armSet[12].transform.position;
            position13.y = 0.055f;
            armSet[12].transform.position = position13;
        }
        else if (num == 1)
        {
            // Tier 1: pieces 2 and 3 go to pos2 and the rest to 34, except piece 12, which stays
            // at 0.055 as in tier 0.
            Vector3 position14 = armSet[0].transform.position;
            position14.y = 34;
            armSet[0].transform.position = position14;
            Vector3 position15 = armSet[1].transform.position;
            position15.y = 34;
            armSet[1].transform.position = position15;
            Vector3 position16 = armSet[2].transform.position;
            position16.y = pos2;
            armSet[2].transform.position = position16;
            Vector3 position17 = armSet[3].transform.position;
            position17.y = pos2;
            armSet[3].transform.position = position17;
            Vector3 position18 = armSet[4].transform.position;
            position18.y = 34;
            armSet[4].transform.position = position18;
            Vector3 position19 = armSet[5].transform.position;
            position19.y = 34;
            armSet[5].transform.position = position19;
            Vector3 position20 = armSet[6].transform.position;
            position20.y = 34;
            armSet[6].transform.position = position20;
            Vector3 position21 = armSet[7].transform.position;
            position21.y = 34;
            armSet[7].transform.position = position21;
            Vector3 position22 = armSet[8].transform.position;
            position22.y = 34;
            armSet[8].transform.position = position22;
            Vector3 position23 = armSet[9].transform.position;
            position23.y = 34;
            armSet[9].transform.position = position23;
            Vector3 position24 = armSet[10].transform.position;
            position24.y = 34;
            armSet[10].transform.position = position24;
            Vector3 position25 = armSet[11].transform.position;
            position25.y = 34;
            armSet[11].transform.position = position25;
            Vector3 position26 = armSet[12].transform.position;
            position26.y = 0.055f;
            armSet[12].transform.position = position26;
        }
        else if (num == 2)
        {
            // Tier 2: pieces 4 and 5 follow the player at pos2, and piece 12 still sits at 0.055.
            Vector3 position27 = armSet[0].transform.position;
            position27.y = 34;
            armSet[0].transform.position = position27;
            Vector3 position28 = armSet[1].transform.position;
            position28.y = 34;
            armSet[1].transform.position = position28;
            Vector3 position29 = armSet[2].transform.position;
            position29.y = 34;
            armSet[2].transform.position = position29;
            Vector3 position30 = armSet[3].transform.position;
            position30.y = 34;
            armSet[3].transform.position = position30;
            Vector3 position31 = armSet[4].transform.position;
            position31.y = pos2;
            armSet[4].transform.position = position31;
            Vector3 position32 = armSet[5].transform.position;
            position32.y = pos2;
            armSet[5].transform.position = position32;
            Vector3 position33 = armSet[6].transform.position;
            position33.y = 34;
            armSet[6].transform.position = position33;
            Vector3 position34 = armSet[7].transform.position;
            position34.y = 34;
            armSet[7].transform.position = position34;
            Vector3 position35 = armSet[8].transform.position;
            position35.y = 34;
            armSet[8].transform.position = position35;
            Vector3 position36 = armSet[9].transform.position;
            position36.y = 34;
            armSet[9].transform.position = position36;
            Vector3 position37 = armSet[10].transform.position;
            position37.y = 34;
            armSet[10].transform.position = position37;
            Vector3 position38 = armSet[11].transform.position;
            position38.y = 34;
            armSet[11].transform.position = position38;
            Vector3 position39 = armSet[12].transform.position;
            position39.y = 0.055f;
            armSet[12].transform.position = position39;
        }
        else if (num == 3)
        {
            // Tier 3: pieces 6 and 7 go to pos2. From this tier on, piece 12 is also lifted to 34.
            Vector3 position40 = armSet[0].transform.position;
            position40.y = 34;
            armSet[0].transform.position = position40;
            Vector3 position41 = armSet[1].transform.position;
            position41.y = 34;
            armSet[1].transform.position = position41;
            Vector3 position42 = armSet[2].transform.position;
            position42.y = 34;
            armSet[2].transform.position = position42;
            Vector3 position43 = armSet[3].transform.position;
            position43.y = 34;
            armSet[3].transform.position = position43;
            Vector3 position44 = armSet[4].transform.position;
            position44.y = 34;
            armSet[4].transform.position = position44;
            Vector3 position45 = armSet[5].transform.position;
            position45.y = 34;
            armSet[5].transform.position = position45;
            Vector3 position46 = armSet[6].transform.position;
            position46.y = pos2;
            armSet[6].transform.position = position46;
            Vector3 position47 = armSet[7].transform.position;
            position47.y = pos2;
            armSet[7].transform.position = position47;
            Vector3 position48 = armSet[8].transform.position;
            position48.y = 34;
            armSet[8].transform.position = position48;
            Vector3 position49 = armSet[9].transform.position;
            position49.y = 34;
            armSet[9].transform.position = position49;
            Vector3 position50 = armSet[10].transform.position;
            position50.y = 34;
            armSet[10].transform.position = position50;
            Vector3 position51 = armSet[11].transform.position;
            position51.y = 34;
            armSet[11].transform.position = position51;
            Vector3 position52 = armSet[12].transform.position;
            position52.y = 34;
            armSet[12].transform.position = position52;
        }
        else if (num == 4)
        {
            // Tier 4: pieces 8 and 9 use pos3, the height fixed in Start, instead of pos2, so they
            // do not rise or fall with the player.
            Vector3 position53 = armSet[0].transform.position;
            position53.y = 34;
            armSet[0].transform.position = position53;
            Vector3 position54 = armSet[1].transform.position;
            position54.y = 34;
            armSet[1].transform.position = position54;
            Vector3 position55 = armSet[2].transform.position;
            position55.y = 34;
            armSet[2].transform.position = position55;
            Vector3 position56 = armSet[3].transform.position;
            position56.y = 34;
            armSet[3].transform.position = position56;
            Vector3 position57 = armSet[4].transform.position;
            position57.y = 34;
            armSet[4].transform.position = position57;
            Vector3 position58 = armSet[5].transform.position;
            position58.y = 34;
            armSet[5].transform.position = position58;
            Vector3 position59 = armSet[6].transform.position;
            position59.y = 34;
            armSet[6].transform.position = position59;
            Vector3 position60 = armSet[7].transform.position;
            position60.y = 34;
            armSet[7].transform.position = position60;
            Vector3 position61 = armSet[8].transform.position;
            position61.y = pos3;
            armSet[8].transform.position = position61;
            Vector3 position62 = armSet[9].transform.position;
            position62.y = pos3;
            armSet[9].transform.position = position62;
            Vector3 position63 = armSet[10].transform.position;
            position63.y = 34;
            armSet[10].transform.position = position63;
            Vector3 position64 = armSet[11].transform.position;
            position64.y = 34;
            armSet[11].transform.position = position64;
            Vector3 position65 = armSet[12].transform.position;
            position65.y = 34;
            armSet[12].transform.position = position65;
        }
        else if (num == 5)
        {
            // Tier 5: pieces 10 and 11 go to pos3, and everything else, piece 12 included, goes to
            // 34.
            Vector3 position66 = armSet[0].transform.position;
            position66.y = 34;
            armSet[0].transform.position = position66;
            Vector3 position67 = armSet[1].transform.position;
            position67.y = 34;
            armSet[1].transform.position = position67;
            Vector3 position68 = armSet[2].transform.position;
            position68.y = 34;
            armSet[2].transform.position = position68;
            Vector3 position69 = armSet[3].transform.position;
            position69.y = 34;
            armSet[3].transform.position = position69;
            Vector3 position70 = armSet[4].transform.position;
            position70.y = 34;
            armSet[4].transform.position = position70;
            Vector3 position71 = armSet[5].transform.position;
            position71.y = 34;
            armSet[5].transform.position = position71;
            Vector3 position72 = armSet[6].transform.position;
            position72.y = 34;
            armSet[6].transform.position = position72;
            Vector3 position73 = armSet[7].transform.position;
            position73.y = 34;
            armSet[7].transform.position = position73;
            Vector3 position74 = armSet[8].transform.position;
            position74.y = 34;
            armSet[8].transform.position = position74;
            Vector3 position75 = armSet[9].transform.position;
            position75.y = 34;
            armSet[9].transform.position = position75;
            Vector3 position76 = armSet[10].transform.position;
            position76.y = pos3;
            armSet[10].transform.position = position76;
            Vector3 position77 = armSet[11].transform.position;
            position77.y = pos3;
            armSet[11].transform.position = position77;
            Vector3 position78 = armSet[12].transform.position;
            position78.y = 34;
            armSet[12].transform.position = position78;
        }
    }
}
