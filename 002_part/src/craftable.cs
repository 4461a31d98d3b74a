/*
 * When firstTime is set, Start picks the renderer's texture from texArr by
 * PUPCraftingStore.tempPup.
 */
using UnityEngine;

public class craftable : MonoBehaviour {
	public Texture[] texArr;
	public bool firstTime =false;
	// Use this for initialization
	void Start(){
		if(firstTime){
	transform.renderer.material.mainTexture = texArr[PUPCraftingStore.tempPup];
		firstTime = false;
		}
	}

	void Update(){
	}
}
