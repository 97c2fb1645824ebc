/*
 * Shows one entry of vat at a time. chonde spawns "effectxong" here, activates vat[id] and
 * deactivates every other entry. An id outside the array's range matches no index, so every entry
 * is hidden.
 */
using UnityEngine;

public class SelecDoTrangTri : MonoBehaviour
{

	GameObject effect ;

	public GameObject [] vat;
	void Start ()
	{
		effect=Resources.Load ("effectxong",typeof(GameObject)) as GameObject;
	}
	
	void Update ()
	{
	
	}
	public void chonde(int id)
	{
		Instantiate (effect, transform.position,Quaternion.identity);
		for(int a=0;a<vat.Length;a++)
		{
			if(id == a)
			{
				vat[id].SetActive (true );
			}
			else
			{
				vat[a].SetActive (false );
			}
		}

	}
}
