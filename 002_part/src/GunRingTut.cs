using UnityEngine;

[System.Serializable]
public class GunRingTut : MonoBehaviour {
	public TextMesh tex1;
	public TextMesh tex2;

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Rewritten every frame, so exactly one mesh shows text, the other blank.
		if(GunSystem.oneN==0){
			tex1.text = "Click to equip";
			tex2.text = "";
		}
		
		else{
			tex1.text="";
			tex2.text="Tab to close";
		}
	}

	public virtual void Main () {
	}
}
