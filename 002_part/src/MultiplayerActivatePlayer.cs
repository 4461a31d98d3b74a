/*
 * On Start it enables sixteen player components assigned in the Inspector and moves guiStuff to
 * the world origin. It does this only when this object's NetworkView belongs to the local peer. On
 * other peers the components stay in whatever enabled state they were saved with.
 */
using System;
using UnityEngine;

[Serializable]
public class MultiplayerActivatePlayer : MonoBehaviour
{
    public InputPlayer oneS;

    public GunSystem twoS;

    public CScript2 threeS;

    public HUDScript fourS;

    public Player fiveS;

    public GunTargetScript sixS;

    public CursorScript sevenS;

    public LevelingGUI eightS;

    public FireDamageScript nineS;

    public GunBook tenS;

    public TextBoxScript elevenS;

    public ColorPixelsScript twelveS;

    public EscapeButton thirteenS;

    public FullSCreenFX fourteenS;

    public PlayerMovementScript fifteenS;

    public PowerUpCarryRing sixteenS;

    public Transform guiStuff;

    public MultiplayerActivatePlayer()
    {
    }

    public virtual void Start()
    {
        // This needs a NetworkView on this object. Every field must be assigned, because an unset
        // one stops the lines after it.
        if (networkView.isMine)
        {
            oneS.enabled = true;
            twoS.enabled = true;
            threeS.enabled = true;
            fourS.enabled = true;
            fiveS.enabled = true;
            sixS.enabled = true;
            sevenS.enabled = true;
            eightS.enabled = true;
            nineS.enabled = true;
            tenS.enabled = true;
            elevenS.enabled = true;
            twelveS.enabled = true;
            thirteenS.enabled = true;
            fourteenS.enabled = true;
            fifteenS.enabled = true;
            sixteenS.enabled = true;
            guiStuff.position = new Vector3(0, 0, 0);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
