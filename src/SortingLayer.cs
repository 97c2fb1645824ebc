/*
 * On Awake, this sets the renderer's sortingOrder to layer if IsSortLayer is set, and destroys the
 * object after timeLife seconds if IsDestroy is set.
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour {
	public bool IsSortLayer;
	public bool IsDestroy;
	public int layer;
	public float timeLife;
	
	void Awake () {
		
		if(IsSortLayer){
			this.GetComponent<Renderer>().sortingOrder = layer;
		}
		if(IsDestroy){
			Invoke("Kill",timeLife);
		}
		
	}
	void Kill(){
		Destroy(this.gameObject);
	}
	
	void Start () {
		
	}
	void Update () {
		
	}
}
