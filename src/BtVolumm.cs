/*
 * Turns all game audio on or off and swaps the button sprite to match. The static on flag keeps
 * the choice across scene loads, so Start restores both the pause state and the sprite on each new
 * instance.
 */
using UnityEngine;

public class BtVolumm : MonoBehaviour {
	public Sprite tat;
	public Sprite bat;
	/// <summary>
	/// Shared by every instance; true shows bat with audio running, and false shows tat with audio
	/// paused.
	/// </summary>
	public static bool on=true;
	// Use this for initialization
	void Start () {
	
		if(on)
		{
			this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite=bat;
			AudioListener.pause = false;
		}
		else 
			if(!on		)
			{
				this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite=tat;
				AudioListener.pause = true;
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void click(){
		this.gameObject.GetComponent<AudioSource>().Play();
		if(on)
		{on=false;
			AudioListener.pause = true;
			this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite=tat;
		}
		else if(!on){
			on=true;
			AudioListener.pause = false;
			this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite=bat;
		}
	}
	
}
