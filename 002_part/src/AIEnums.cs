/*
 * Declares named sets of integer constants for the other behaviours to use as field types; the
 * members' names point to enemy behaviour phases, material choices, armour and orb colours,
 * power-ups, one-time effects, fade phases and stat menu buttons. None of them carries logic, and
 * each is marked Serializable. Unity stores serialized enum fields by their integer value, so
 * inserting or reordering members changes what existing scenes and prefabs read back.
 */
using UnityEngine;

[System.Serializable]
public enum state
{
	wandering,
	attacking,
	/// <summary>
	/// These shared names have different values in the two enums: preAttack is 2 here but 0 in
	/// AIState, so the two types cannot be cast into each other.
	/// </summary>
	preAttack,
	postAttack,
};

[System.Serializable]
public enum AIState
{
	preAttack,
    attacking,
    postAttack,
    normal
};

[System.Serializable]
public enum ArmourBonus
{
	Health,
    Range,
    Damage,
    Speed,
    FireRate
};

[System.Serializable]
public enum ArmourColours
{
    Red,
    Green,
    Blue,
    Yellow,
    Orange
};

[System.Serializable]
public enum ArmourState
{
	/// <summary>
	/// None is 0, the default value of any unassigned field of this type, just as with None in
	/// OneTimer and PowerUp.
	/// </summary>
	None,
	Armoured
};

[System.Serializable]
public enum ChargeMaterial
{
	NORMAL,
    HIT
};

[System.Serializable]
public enum DogMaterial
{
	NORMAL,
    CHARGING,
    HIT
};

[System.Serializable]
public enum DogState
{
	idle,
    following,
    charging,
    biting,
    postattack,
    timeFrozen,
};

[System.Serializable]
public enum FadeState
{
	WAITING,
    PREFADEDELAY,
    FADING
};

[System.Serializable]
public enum FlyGuyMaterial
{
	NORMAL,
    HIT
};

[System.Serializable]
public enum FlyState
{
	wandering,
    landing,
    takingOff,
    shooting,
    preShooting,
    postShooting
};

[System.Serializable]
public enum FrankState
{
	BOUNCING,
    SCALING,
    SHOOTING,
    PREPRONE,
    PRONE,
    POSTPRONE,
    EXPLODING
};

[System.Serializable]
public enum FrogState
{
	sitting,
    jumping,
    landing
};

[System.Serializable]
public enum LoungeMaterial
{
	NORMAL,
    CHARGING,
    HIT
};

[System.Serializable]
public enum LoungeState
{
	idle,
    following,
    charging,
    biting,
    postattack,
    timeFrozen,
};

[System.Serializable]
public enum OneTimer
{
	None,
    Explosion,
    Invulnerable,
    Lightning,
    TimeStop
};

[System.Serializable]
public enum OozeMaterial
{
	NORMAL,
    HIT
};

/// <summary>
/// Members appear in the same order as ArmourColours, so their integer values line up.
/// </summary>
[System.Serializable]
public enum OrbColours
{
	Red,
    Green,
    Blue,
    Yellow,
    Orange
};

[System.Serializable]
public enum PowerUp
{
	None,
	AstralShot,
	BigShot,
	CriticalShot,
    Flame,
	GrowShot,
	HeartOfGold,
	HeatSeek,
	LifeSteal,
	MirrorShot,
	PixelShield,
	Retribution,
	ReturnShot,
	SlowShot,
	SplitShot,
	SpreadShot,
	WaveShot,
};

[System.Serializable]
public enum SpiderState
{
	dropping,
    ascending,
    ceiling,
    preattack,
    postattack,
    attacking
};

[System.Serializable]
public enum StatButtons
{
	Health,
    Range,
    Damage,
    Speed,
    FireRate,
    /// <summary>
    /// The first five members follow the same order as ArmourBonus.
    /// </summary>
    Back
};

[System.Serializable]
public enum WraithMaterial
{
	NORMAL,
    SPIKES,
    HIT
};
