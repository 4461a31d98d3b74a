/*
 * Builds a random grid of networked dungeon pieces and then fills it with networked enemies, once
 * per connection. Update waits until MultiplayerNew.conn is true while down is still set. It then
 * picks the grid size from Player.dunglvl and draws a treasure cell and a vendor cell inside the
 * border. A first pass over every grid position places a corner, edge, filler, treasure or vendor
 * prefab, with a darkRoom piece above every cell except the vendor's; the per-column flags checkR
 * and f2b steer which filler and bottom-edge arrays are used. A second pass over the same
 * positions spawns one to three enemies from the current stage's pool, counts each in
 * LoadingScript.monsta, and then clears down so the work is not repeated.
 */
using System;
using UnityEngine;

[Serializable]
public class MultiPlayerDungeonGen : MonoBehaviour
{
   /// <summary>
   /// Number of grid steps along world X (columns). Update overwrites it with a whole number from
   /// the stage table, so the inspector value matters only before generation. The loops run from 0
   /// to length inclusive, so length 4 gives five columns.
   /// </summary>
   public float length = 5;
   /// <summary>
   /// Number of grid steps along world Z (rows), drawn the same way as length; width 3 gives four
   /// rows, from y 0 up to y equal to width*partSize.
   /// </summary>
   public float width= 5;
   /// <summary>
   /// World spacing between grid cells. Keep it a whole number: the loops cast each step to int and
   /// compare against length*partSize, so 10.5 would give columns 0, 10, 20 and the far edge would
   /// never equal length*partSize.
   /// </summary>
   public float partSize= 10;

    /// <summary>
    /// Corner pools; one prefab is drawn at random for each corner cell. TL and TR go on the top
    /// row (y equal to width*partSize), BL and BR on y 0, L on column 0 and R on the last column.
    /// Each must hold at least one prefab, because an empty array makes the index draw 0 and the
    /// lookup throw.
    /// </summary>
    public GameObject[] cornerTL;
    public GameObject[] cornerTR;
    public GameObject[] cornerBL;
    public GameObject[] cornerBR;
    /// <summary>
    /// Interior pools. filler2 is used in columns 5 to 7 (where f2b is set) and filler in all other
    /// columns; the interior branch in Update sets the index range for each draw.
    /// </summary>
    public GameObject[] filler;
    public GameObject[] filler2;
    
    /// <summary>
    /// Edge pools for the non-corner border cells: top row, bottom row, left column (z 0) and right
    /// column.
    /// </summary>
    public GameObject[] sideTop;
    public GameObject[] sideBot;
    /// <summary>
    /// Bottom-edge pool for columns where checkR is false at the start of the column; sideBot
    /// serves the odd columns 1, 3, 5, 7 and 9.
    /// </summary>
    public GameObject[] sideBot2;
    public GameObject[] sideLeft;
    public GameObject[] sideRight;

    /// <summary>
    /// Scratch holder for the prefab picked for the current cell in the first pass; it keeps only
    /// the most recent pick.
    /// </summary>
    public GameObject currentP;
    /// <summary>
    /// Prefabs drawn for the current cell in the second pass. Only enemy is spawned for every cell;
    /// enemy2 and enemy3 are spawned only on the rare randomm rolls.
    /// </summary>
    public GameObject enemy;
    public GameObject enemy2;
    public GameObject enemy3;

    /// <summary>
    /// Enemy pools, one per dungeon stage. Stages 0 through 17 follow declaration order from lvlOne
    /// to lvlEigT, then stage 18 reads lvlNinT and stage 19 reads lvlTwen. The pool for the stage
    /// in play must be non-empty.
    /// </summary>
    public GameObject[] lvlOne;
    public GameObject[] lvlTwo;
    public GameObject[] lvlThree;
    public GameObject[] lvlFour;
    public GameObject[] lvlFive;
    public GameObject[] lvlSixty;
    public GameObject[] lvlSev;
    public GameObject[] lvlEight;
    public GameObject[] lvlNine;

    public GameObject[] lvlTen;
    public GameObject[] lvlElev;
    public GameObject[] lvlTwe;
    public GameObject[] lvlThirT;
    public GameObject[] lvlFourT;
    public GameObject[] lvlFifT;
    public GameObject[] lvlSixT;
    public GameObject[] lvlSevT;
    public GameObject[] lvlEigT;
    public GameObject[] lvlTwen;
    public GameObject[] lvlNinT;
    public GameObject door;

    /// <summary>
    /// Last random index into a room-piece array. In the interior branch it is also checked after
    /// spawning to decide whether checkR switches on for the rest of the column.
    /// </summary>
    public int pNum;
    /// <summary>
    /// Indices into the current stage's enemy pool for the three possible enemies of a cell, drawn
    /// on their own, so two or all three may point at the same prefab.
    /// </summary>
    public int num;
    public int num2;
    public int num3;

    /// <summary>
    /// Treasure cell position. Update first sets it to a grid index and then multiplies it by
    /// partSize so it can be compared directly with the loop counters z and y.
    /// </summary>
    public int TRX;
    public int TRY;
    /// <summary>
    /// Treasure-room prefabs, one per band of Player.dunglvl: 0-3, 4-8, 9-12, 13-16 and 17-20.
    /// </summary>
    public GameObject TRoom;
    public GameObject TRoom2;
    public GameObject TRoom3;
    public GameObject TRoom4;
    public GameObject TRoom5;

    /// <summary>
    /// Vendor cell position, held the same way as TRX and TRY: first a grid index, then a world
    /// coordinate.
    /// </summary>
    public int VrX;
    public int VrY;
    public GameObject Vender;

    /// <summary>
    /// Bounds for length and width, set from the stage table. maxD is exclusive because both go to
    /// the int overload of Random.Range. For a dunglvl outside 0-19 the table leaves them as they
    /// were.
    /// </summary>
    public int minD;
    public int maxD;
    public int size;
    public int enemyee = 100;

    /// <summary>
    /// Threshold on the filler2 index. A draw above it in an f2b column turns checkR on for the
    /// rest of that column, and restricted draws then use 0 to startRan-2, which is 0 to 15 for the
    /// default of 17.
    /// </summary>
    public int startRan = 17;
    public int endRan = 29;

    /// <summary>
    /// Per-column flag, recomputed at the start of each column: true for odd columns 1 to 9. It
    /// selects sideBot over sideBot2 on the bottom edge and narrows interior filler2 draws.
    /// </summary>
    public bool checkR;
    
    public bool newCheck = false;
    /// <summary>
    /// Static, so one value is shared by every instance and other classes can reach it through the
    /// type name.
    /// </summary>
    public static bool keyCheck;
    public static bool keyCheck2;
    public static bool keyCheck3;
    public GameObject keyK;
    public GameObject keyB;
    public GameObject keyG;

    public int n1;
    public int n2;
    public int n3;
    public int n4;
    public int n5;
    public int n6;
    public float keytimer = 0;
    public bool checkyy;
    public float checkyy2;
    public bool checkerr;

    /// <summary>
    /// Overlay prefab spawned 0.2 units above each room piece, in every branch of the first pass
    /// except the vendor cell.
    /// </summary>
    public GameObject darkRoom;
    /// <summary>
    /// Per-column flag, true only for columns 5, 6 and 7. It makes interior cells in those columns
    /// draw from filler2 instead of filler.
    /// </summary>
    public bool f2b;

    public bool tittat = false;

    /// <summary>
    /// One-shot guard for generation. Start sets it and the end of the generating Update clears it.
    /// </summary>
    public bool down = true;

    /// <summary>
    /// Sets down so that the first Update after MultiplayerNew.conn turns true runs generation.
    /// </summary>
    void Start(){
        down = true;
    }
    
    /// <summary>
    /// Polled every frame. All generation happens inside a single call, on the first frame that
    /// passes the gate below.
    /// </summary>
    void Update() {
     
        // Both passes run within this one frame. Because down is cleared at the very end, later
        // frames skip the whole block.
        if (MultiplayerNew.conn && down == true)
        {
          
            // Stage table mapping dunglvl to size bounds. Example: dunglvl 7 gives minD 5 and maxD
            // 8, so length and width are each 5, 6 or 7.
            float sizeStage = Player.dunglvl;
            if (sizeStage == 0 || sizeStage == 1)
            {
                minD = 3;
                maxD = 5;

            }
            else if (sizeStage == 2 || sizeStage == 3)
            {
                minD = 4;
                maxD = 6;
            }
            else if (sizeStage == 4 || sizeStage == 5)
            {
                minD = 4;
                maxD = 7;
            }
            else if (sizeStage == 6 )
            {
                minD = 4;
                maxD = 8;
            }
            else if (sizeStage == 7 || sizeStage == 8 || sizeStage == 9 ||sizeStage == 10 || sizeStage == 11)
            {
                minD = 5;
                maxD = 8;
            }
            else if (sizeStage == 12 || sizeStage == 13|| sizeStage == 14 || sizeStage == 15)
            {
                minD = 6;
                maxD = 9;
            }
            else if (sizeStage == 16 || sizeStage == 17 || sizeStage == 18 || sizeStage == 19)
            {
                minD = 7;
                maxD = 10;
            }
            
            // The int overload returns minD to maxD-1. Stage 0 therefore gives 3 or 4 on each
            // axis. The two axes are drawn separately, so the grid can be a rectangle such as 4 by
            // 3.
            length = UnityEngine.Random.Range(minD, maxD);
            width = UnityEngine.Random.Range(minD, maxD);

            // Publishes the product of the drawn dimensions to LoadingScript, for example 12 for a
            // 4 by 3 grid.
            LoadingScript.rooms = (int)(length * width);


            int lengthx = (int)UnityEngine.Random.Range(1, length);
            int lengthy = (int)UnityEngine.Random.Range(1, width);
            // Treasure and vendor indices are drawn from 1 up to length-1 or width-1. This keeps
            // them off column 0 and off the last column, which the edge and corner branches own.
            // The int overload excludes its maximum: for length 5 this gives 1..4, and for length
            // 3 it leaves the vendor loops below two columns to choose from.
            TRX = UnityEngine.Random.Range(1, (int)length);
            TRY = UnityEngine.Random.Range(1, (int)width);
            // The retry loops make the vendor differ from the treasure in both column and row, so
            // the two never share a cell, row or column. They rely on at least two indices being
            // available, which holds because the stage table never draws a length or width below
            // 3.
            VrX = UnityEngine.Random.Range(1, (int)length);
            while (VrX == TRX) VrX = UnityEngine.Random.Range(1, (int)length);
            VrY = UnityEngine.Random.Range(1, (int)width);
            while (VrY == TRY) VrY = UnityEngine.Random.Range(1, (int)width);
            // Converts grid indices to world coordinates so they match the loop counters. With
            // partSize 10, index 2 becomes 20, which z reaches on the third column.
            VrX = (int)(VrX * partSize);
            VrY = (int)(VrY * partSize);
            TRX = (int)(TRX * partSize);
            TRY = (int)(TRY * partSize);
            lengthx = (int)(lengthx * partSize);
            lengthy = (int)(lengthy * partSize);

            // The first pass walks columns z and then rows y in steps of partSize, both bounds
            // inclusive. For length 4, width 3 and partSize 10 this covers 20 cells: 4 corners, 4
            // left or right edge cells, 6 top or bottom edge cells and 6 interior cells.
            for (int z = 0; z <= length * partSize; z = (int)(z + partSize))
            {
                checkR = false;
                // Odd column indices up to 9 start with checkR set, for example z 30 when partSize
                // is 10. checkR is cleared on every new column, so a switch made by an interior
                // cell never carries into the next column.
                if (z == 1 * partSize || z == 3 * partSize || z == 5 * partSize || z == 7 * partSize || z == 9 * partSize) checkR = true;
                // f2b is chosen per column, so every interior cell of columns 5, 6 and 7 uses
                // filler2.
                if (z == 5 * partSize || z == 6 * partSize || z == 7 * partSize) f2b = true;
                else f2b = false;
                // Rows are visited from y 0 upward, so the bottom-edge cell of each column is
                // handled before any interior cell in it can change checkR.
                for (int y = 0; y <= width * partSize; y = (int)(y + partSize))
                {
                    // Branch order sets precedence: vendor, then treasure, then corners, then
                    // edges, then interior. Vendor and treasure indices are never 0 or the last
                    // index, so these two branches only ever take interior positions.
                    if (z == VrX && y == VrY) UnityEngine.Network.Instantiate(Vender, new Vector3(z, 0, y), Quaternion.identity, 0);
                        else if (z == TRX && y == TRY)
                    {
                       

                        // The bands do not overlap and each is a separate if, so at most one
                        // treasure room is spawned. Example: dunglvl 9 gives TRoom3. Outside 0-20
                        // no treasure prefab is placed, but the darkRoom overlay still is.
                        if (Player.dunglvl >= 0 && Player.dunglvl <= 3) UnityEngine.Network.Instantiate(TRoom, new Vector3(z, 0, y), Quaternion.identity, 0);
                        if (Player.dunglvl >= 4 && Player.dunglvl <= 8) UnityEngine.Network.Instantiate(TRoom2, new Vector3(z, 0, y), Quaternion.identity, 0);
                        if (Player.dunglvl >= 9 && Player.dunglvl <= 12) UnityEngine.Network.Instantiate(TRoom3, new Vector3(z, 0, y), Quaternion.identity, 0);
                        if (Player.dunglvl >= 13 && Player.dunglvl <= 16) UnityEngine.Network.Instantiate(TRoom4, new Vector3(z, 0, y), Quaternion.identity, 0);
                        if (Player.dunglvl >= 17 && Player.dunglvl <= 20) UnityEngine.Network.Instantiate(TRoom5, new Vector3(z, 0, y), Quaternion.identity, 0);
                        // Overlay at height 0.2 on the same cell. The vendor branch above has no
                        // such call.
                        UnityEngine.Network.Instantiate(darkRoom , new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                    }
                        else if ( z == 0 && y == 0)
                        {
                            // Bottom-left corner at the origin. Corners are tested before the
                            // plain edge tests, so the edge branches below never see the four
                            // corner cells.
                            pNum = UnityEngine.Random.Range(0, cornerBL.Length);
                            currentP = cornerBL[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                             
                    } else if ( z == 0 && y == width*partSize)
                        {
                            // Top-left corner: column 0 on the top row.
                            pNum = UnityEngine.Random.Range(0, cornerTL.Length);
                            currentP = cornerTL[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                            
                    } else if ( z == length*partSize && y == 0)
                        {
                            // Bottom-right corner: last column on row 0.
                            pNum = UnityEngine.Random.Range(0, cornerBR.Length);
                            currentP = cornerBR[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                            
                    } else if ( z == length*partSize && y == width*partSize)
                        {
                            // Top-right corner: last column on the top row.
                            pNum = UnityEngine.Random.Range(0, cornerTR.Length);
                            currentP = cornerTR[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                            
                    } else if (z == 0) {
                            // Left edge: column 0 with y strictly between the bottom and top rows,
                            // since both corners of that column were matched earlier.
                            pNum = UnityEngine.Random.Range(0, sideLeft.Length);
                            currentP = sideLeft[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                           
                    } else if (z == length*partSize) {
                            // Right edge: last column, excluding its two corners.
                            pNum = UnityEngine.Random.Range(0, sideRight.Length);
                            currentP = sideRight[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                           
                    } else if ( y == 0) {
                            // Bottom edge between the corners. Odd columns 1 to 9 use sideBot and
                            // all others use sideBot2; for example column index 3 takes sideBot
                            // and index 4 takes sideBot2.
                            if (checkR == true){
                            pNum = UnityEngine.Random.Range(0, sideBot.Length);
                            currentP = sideBot[pNum];
                            }
                            else{
                            pNum = UnityEngine.Random.Range(0, sideBot2.Length);
                            currentP = sideBot2[pNum];
                            }
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                           
                        }
                        else if ( y == width*partSize) {
                            // Top edge between the corners, drawn from one pool whatever the
                            // column flags.
                            pNum = UnityEngine.Random.Range(0, sideTop.Length);
                            currentP = sideTop[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                           
                    }
                        else{
                            int randomx = UnityEngine.Random.Range(0, 5);
                            
                            // Four cases set the index range. checkR with f2b (columns 5 and 7, or
                            // column 6 after a switch) draws 0 to startRan-2 from filler2. checkR
                            // alone (columns 1, 3 and 9) draws the full filler range. f2b alone
                            // (column 6 before any switch) draws the full filler2 range. Neither
                            // flag draws the full filler range.
                            if (checkR){
                            if (f2b){
                            // This range requires filler2 to hold at least startRan-1 prefabs, 16
                            // with the default startRan.
                            pNum = UnityEngine.Random.Range(0, startRan - 1); }
                            else pNum = UnityEngine.Random.Range(0, filler.Length); }
                            else{
                               if (f2b) pNum = UnityEngine.Random.Range(0, filler2.Length);
                                else pNum = UnityEngine.Random.Range(0, filler.Length);
                            }
                            // The prefab array must match the one pNum was drawn for.
                            if (f2b) currentP = filler2[pNum];
                            else currentP = filler[pNum];
                            UnityEngine.Network.Instantiate(currentP, new Vector3(z, 0, y), Quaternion.identity, 0);
                            UnityEngine.Network.Instantiate(darkRoom, new Vector3(z, (float)0.2, y), Quaternion.identity, 0);
                            // In an f2b column, a filler2 index above startRan turns checkR on for
                            // the remaining interior cells of that column. Example: in column 6
                            // with startRan 17, a draw of 20 at y 10 makes the cell at y 20 draw
                            // from 0 to 15. A restricted draw tops out at startRan-2, so it cannot
                            // trigger this again.
                            if (pNum > startRan)
                            if (f2b)
                            checkR = true;
                            }}}
        
          // The second pass runs over the same grid after every room piece exists, placing enemies
          // at cell centres offset by small amounts.
          for (int z = 0; z <= length * partSize; z = (int)(z + partSize))
          {
              for (int y = 0; y <= width * partSize; y = (int)(y + partSize))
              {
             // The origin cell gets no enemies. Every other cell, including the vendor and
             // treasure cells, gets at least one.
             if (z == 0 && y == 0)
                  continue;
            // A roll of 4 adds a second enemy and a roll of 5 adds a second and a third; the other
            // 11 values leave one. The average is 16/13 enemies per cell, so a 4 by 3 grid with
            // its 19 eligible cells averages about 23.4 enemies.
            int randomm = UnityEngine.Random.Range(0, 13);
                // Stage selects the enemy pool. For a dunglvl outside 0-19, no branch matches and
                // the cell gets no enemies and no count.
                float stage = Player.dunglvl;
                if (stage == 0)
                {
                    // All three indices are drawn for every cell even when only the first is used,
                    // so each pool must hold at least one prefab.
                    num = UnityEngine.Random.Range(0, lvlOne.Length);
                    num2 = UnityEngine.Random.Range(0, lvlOne.Length);
                    num3 = UnityEngine.Random.Range(0, lvlOne.Length);
                    enemy = lvlOne[num];
                    enemy2 = lvlOne[num2];
                    enemy3 = lvlOne[num3];
                    // Enemies spawn at height 0.74. monsta is incremented right after each enemy
                    // spawn, so it grows by exactly the number spawned here; this code only ever
                    // adds to it.
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        // Offset by +0.5 on X and Z so the extra enemy does not sit exactly on the
                        // first one.
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        // Two extras: one at +0.5 and one at -0.75 on both axes, placing the three
                        // on a diagonal through the cell centre.
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                }
                else if (stage == 1)
                {
                    // Stage 1 repeats the stage 0 pattern with the lvlTwo pool; the later branches
                    // differ only in the array they read.
                    num = UnityEngine.Random.Range(0, lvlTwo.Length);
                    num2 = UnityEngine.Random.Range(0, lvlTwo.Length);
                    num3 = UnityEngine.Random.Range(0, lvlTwo.Length);
                    enemy = lvlTwo[num];
                    enemy2 = lvlTwo[num2];
                    enemy3 = lvlTwo[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 2)
                {
                    num = UnityEngine.Random.Range(0, lvlThree.Length);
                    num2 = UnityEngine.Random.Range(0, lvlThree.Length);
                    num3 = UnityEngine.Random.Range(0, lvlThree.Length);
                    enemy = lvlThree[num];
                    enemy2 = lvlThree[num2];
                    enemy3 = lvlThree[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 3)
                {
                    num = UnityEngine.Random.Range(0, lvlFour.Length);
                    num2 = UnityEngine.Random.Range(0, lvlFour.Length);
                    num3 = UnityEngine.Random.Range(0, lvlFour.Length);
                    enemy = lvlFour[num];
                    enemy2 = lvlFour[num2];
                    enemy3 = lvlFour[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 4)
                {
                    num = UnityEngine.Random.Range(0, lvlFive.Length);
                    num2 = UnityEngine.Random.Range(0, lvlFive.Length);
                    num3 = UnityEngine.Random.Range(0, lvlFive.Length);
                    enemy = lvlFive[num];
                    enemy2 = lvlFive[num2];
                    enemy3 = lvlFive[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 5)
                {
                    // Stage 5 reads lvlSixty, the sixth pool in declaration order.
                    num = UnityEngine.Random.Range(0, lvlSixty.Length);
                    num2 = UnityEngine.Random.Range(0, lvlSixty.Length);
                    num3 = UnityEngine.Random.Range(0, lvlSixty.Length);
                    enemy = lvlSixty[num];
                    enemy2 = lvlSixty[num2];
                    enemy3 = lvlSixty[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 6)
                {
                    num = UnityEngine.Random.Range(0, lvlSev.Length);
                    num2 = UnityEngine.Random.Range(0, lvlSev.Length);
                    num3 = UnityEngine.Random.Range(0, lvlSev.Length);
                    enemy = lvlSev[num];
                    enemy2 = lvlSev[num2];
                    enemy3 = lvlSev[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 7)
                {
                    // Stage 7 reads lvlEight; the offset between stage number and pool name holds
                    // through stage 17.
                    num = UnityEngine.Random.Range(0, lvlEight.Length);
                    num2 = UnityEngine.Random.Range(0, lvlEight.Length);
                    num3 = UnityEngine.Random.Range(0, lvlEight.Length);
                    enemy = lvlEight[num];
                    enemy2 = lvlEight[num2];
                    enemy3 = lvlEight[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 8)
                {
                    num = UnityEngine.Random.Range(0, lvlNine.Length);
                    num2 = UnityEngine.Random.Range(0, lvlNine.Length);
                    num3 = UnityEngine.Random.Range(0, lvlNine.Length);
                    enemy = lvlNine[num];
                    enemy2 = lvlNine[num2];
                    enemy3 = lvlNine[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 9)
                {
                    num = UnityEngine.Random.Range(0, lvlTen.Length);
                    num2 = UnityEngine.Random.Range(0, lvlTen.Length);
                    num3 = UnityEngine.Random.Range(0, lvlTen.Length);
                    enemy = lvlTen[num];
                    enemy2 = lvlTen[num2];
                    enemy3 = lvlTen[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 10)
                {
                    // Stage 10 reads lvlElev.
                    num = UnityEngine.Random.Range(0, lvlElev.Length);
                    num2 = UnityEngine.Random.Range(0, lvlElev.Length);
                    num3 = UnityEngine.Random.Range(0, lvlElev.Length);
                    enemy = lvlElev[num];
                    enemy2 = lvlElev[num2];
                    enemy3 = lvlElev[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 11)
                {
                    num = UnityEngine.Random.Range(0, lvlTwe.Length);
                    num2 = UnityEngine.Random.Range(0, lvlTwe.Length);
                    num3 = UnityEngine.Random.Range(0, lvlTwe.Length);
                    enemy = lvlTwe[num];
                    enemy2 = lvlTwe[num2];
                    enemy3 = lvlTwe[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 12)
                {
                    num = UnityEngine.Random.Range(0, lvlThirT.Length);
                    num2 = UnityEngine.Random.Range(0, lvlThirT.Length);
                    num3 = UnityEngine.Random.Range(0, lvlThirT.Length);
                    enemy = lvlThirT[num];
                    enemy2 = lvlThirT[num2];
                    enemy3 = lvlThirT[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 13)
                {
                    num = UnityEngine.Random.Range(0, lvlFourT.Length);
                    num2 = UnityEngine.Random.Range(0, lvlFourT.Length);
                    num3 = UnityEngine.Random.Range(0, lvlFourT.Length);
                    enemy = lvlFourT[num];
                    enemy2 = lvlFourT[num2];
                    enemy3 = lvlFourT[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 14)
                {
                    num = UnityEngine.Random.Range(0, lvlFifT.Length);
                    num2 = UnityEngine.Random.Range(0, lvlFifT.Length);
                    num3 = UnityEngine.Random.Range(0, lvlFifT.Length);
                    enemy = lvlFifT[num];
                    enemy2 = lvlFifT[num2];
                    enemy3 = lvlFifT[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 15)
                {
                    num = UnityEngine.Random.Range(0, lvlSixT.Length);
                    num2 = UnityEngine.Random.Range(0, lvlSixT.Length);
                    num3 = UnityEngine.Random.Range(0, lvlSixT.Length);
                    enemy = lvlSixT[num];
                    enemy2 = lvlSixT[num2];
                    enemy3 = lvlSixT[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 16)
                {
                    num = UnityEngine.Random.Range(0, lvlSevT.Length);
                    num2 = UnityEngine.Random.Range(0, lvlSevT.Length);
                    num3 = UnityEngine.Random.Range(0, lvlSevT.Length);
                    enemy = lvlSevT[num];
                    enemy2 = lvlSevT[num2];
                    enemy3 = lvlSevT[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 17)
                {
                    num = UnityEngine.Random.Range(0, lvlEigT.Length);
                    num2 = UnityEngine.Random.Range(0, lvlEigT.Length);
                    num3 = UnityEngine.Random.Range(0, lvlEigT.Length);
                    enemy = lvlEigT[num];
                    enemy2 = lvlEigT[num2];
                    enemy3 = lvlEigT[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 18)
                {
                    // Stage 18 reads lvlNinT, which is declared after lvlTwen.
                    num = UnityEngine.Random.Range(0, lvlNinT.Length);
                    num2 = UnityEngine.Random.Range(0, lvlNinT.Length);
                    num3 = UnityEngine.Random.Range(0, lvlNinT.Length);
                    enemy = lvlNinT[num];
                    enemy2 = lvlNinT[num2];
                    enemy3 = lvlNinT[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                else if (stage == 19)
                {
                    // Stage 19 is the last branch and reads lvlTwen. Any higher stage falls
                    // through with no enemies for the cell.
                    num = UnityEngine.Random.Range(0, lvlTwen.Length);
                    num2 = UnityEngine.Random.Range(0, lvlTwen.Length);
                    num3 = UnityEngine.Random.Range(0, lvlTwen.Length);
                    enemy = lvlTwen[num];
                    enemy2 = lvlTwen[num2];
                    enemy3 = lvlTwen[num3];
                    UnityEngine.Network.Instantiate(enemy, new Vector3(z, 0.74f, y), Quaternion.identity, 0);
                    LoadingScript.monsta = LoadingScript.monsta + 1;
                    if (randomm == 4)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }

                    else if (randomm == 5)
                    {
                        UnityEngine.Network.Instantiate(enemy2, new Vector3(z + 0.5f, 0.74f, y + 0.5f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                        UnityEngine.Network.Instantiate(enemy3, new Vector3(z - 0.75f, 0.74f, y - 0.75f), Quaternion.identity, 0);
                        LoadingScript.monsta = LoadingScript.monsta + 1;
                    }
                }
                
                
            }
          }
            
            
            // Cleared only after both passes complete. If a pass throws, for example on an empty
            // prefab array, down stays true and the next frame starts generation again from the
            // beginning.
            down = false;
        }
    }
}
