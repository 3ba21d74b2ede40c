using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quits in the first Update once this object is active, so enabling it closes the game.
/// </summary>
public class ExitGame : MonoBehaviour {

    public GameObject exitGame;
    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        Application.Quit();
       
	}
}
