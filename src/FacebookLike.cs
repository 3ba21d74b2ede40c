using UnityEngine;

public class FacebookLike : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Opens the game's Facebook page in the device browser.
	/// </summary>
	public void ToFacebook() {
		Application.OpenURL("https://www.facebook.com/ExampleGamePage/");
	}
}
