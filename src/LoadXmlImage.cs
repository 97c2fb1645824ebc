using UnityEngine;
using System.Collections;

/// <summary>
/// On the LoadAdsApp object: the promo of another game that XmlImage shows, its store id and its
/// image read from the link that the policy gives, one for the first screen and one for the end.
/// </summary>
public class LoadXmlImage : MonoBehaviour {

	public Sprite mySprite;
	public Sprite mySpriteEnd;
	public string GooglePlayId;
	public string GooglePlayIdEnd;

	public void ParseDataServer(string idGame, string linkImage){
		GooglePlayId = idGame;
		StartCoroutine (loadAnh (new WWW (linkImage), false));
	}

	public void ParseDataServerEnd(string idGame, string linkImage){
		GooglePlayIdEnd = idGame;
		StartCoroutine (loadAnh (new WWW (linkImage), true));
	}

	// An image that can't be read leaves the sprite empty, and XmlImage then hides itself.
	IEnumerator loadAnh(WWW www, bool end){
		yield return www;
		if (www.error == null && www.texture != null) {
			Texture2D tex = www.texture;
			Sprite anh = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), new Vector2 (0.5f, 0.5f));
			if (end) {
				mySpriteEnd = anh;
			} else {
				mySprite = anh;
			}
		}
	}
}
