using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds seven scene references and has no behaviour of its own.
/// </summary>
public class Troubleshoot : MonoBehaviour {
    public GameObject gameobject1;
    public GameObject gameobject2;
    public GameObject gameobject3;
    public GameObject gameobject4;
    public GameObject gameobject5;
    public GameObject gameobject6;
    public GameObject gameobject7;
    // Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
	void Update () {
    }
}
