/*
 * Each frame retextures shared materials for the current dungeon level, indexing every array by
 * Player.dunglvl. With lighta set, it also spawns that level's fog object once, tints the light
 * and copies per-level properties into mat, mat2 and mat3, and into bigRoomMat when plarj3 is set.
 * The one and two flags then decide whether one, two or three materials get a main texture and a
 * "_BumpMap" normal texture.
 */
using UnityEngine;

[System.Serializable]
public class LevelTextureScript : MonoBehaviour
{
	public Texture[] textr;
	public Texture[] textr2;
	public Texture[] textr3;
	public Texture[] nrmtextr;
	public Texture[] nrmtextr2;
	public Texture[] nrmtextr3;
	public Material mat;
	public Material mat2;
	public Material mat3;
	public float size;
	public bool one;
	public bool two;
	public Light direc;
	public Color[] col;
	public bool lighta;
	public GameObject[] fogCol;
	public bool check = true;
	public Material[] mats;
	public Material[] mats2;
	public Material[] mats3;
	public Material bigRoomMat;
	public Material[] tileMaterial;
	public Texture[] bigRoomText;
	public Texture[] bigRoomNRMText;
	public bool plarj3;
	
	public virtual void  Update (){
		if (lighta)
		{
			if (check)
			{
				// The check flag limits this to one instantiation for each component instance.
				Instantiate(fogCol[(int)Player.dunglvl], new Vector3(0, 0, 0), Quaternion.identity);
				check = false;
			}
			direc.color = col[(int)Player.dunglvl];
			// mat takes properties from mats3 and mat2 from mats. Because the texture assignments
			// below run after this copy, the per-level textures replace those copied over.
			mat.CopyPropertiesFromMaterial(mats3[(int)Player.dunglvl]);
			mat2.CopyPropertiesFromMaterial(mats[(int)Player.dunglvl]);
			mat3.CopyPropertiesFromMaterial(mats2[(int)Player.dunglvl]);
			if (plarj3 && ((System.Array)tileMaterial).Length > 0)
			{
				bigRoomMat.CopyPropertiesFromMaterial(tileMaterial[(int)Player.dunglvl]);
				bigRoomMat.mainTexture = bigRoomText[(int)Player.dunglvl];
				bigRoomMat.SetTexture("_BumpMap", bigRoomNRMText[(int)Player.dunglvl]);
			}
		}
		if (one)
		{
			mat.mainTexture = textr[(int)Player.dunglvl];
			mat.SetTexture("_BumpMap", nrmtextr[(int)Player.dunglvl]);
		} else
		{
			if (two)
			{
				mat.mainTexture = textr[(int)Player.dunglvl];
				mat2.mainTexture = textr2[(int)Player.dunglvl];
				mat.SetTexture("_BumpMap", nrmtextr[(int)Player.dunglvl]);
				mat2.SetTexture("_BumpMap", nrmtextr2[(int)Player.dunglvl]);
			} else
			{
				mat.mainTexture = textr[(int)Player.dunglvl];
				mat2.mainTexture = textr2[(int)Player.dunglvl];
				mat3.mainTexture = textr3[(int)Player.dunglvl];
				mat.SetTexture("_BumpMap", nrmtextr[(int)Player.dunglvl]);
				mat2.SetTexture("_BumpMap", nrmtextr2[(int)Player.dunglvl]);
				mat3.SetTexture("_BumpMap", nrmtextr3[(int)Player.dunglvl]);
			}
		}
	}
}
