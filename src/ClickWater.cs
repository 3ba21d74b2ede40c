/*
 * Handles a tap on the water button: it floats a water icon at the touch through FloatResource
 * prefab 2, adds waterperclick to the stored water and plays a sound. Update refreshes the
 * formatted water amount and water-per-click strings in GameInformation.information every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickWater : MonoBehaviour {

    public AudioClip waterChop;

    public Text wapc;
    public Text waterDisplay;

    public float water;

    public int waterperclick = 1;

    Vector2 touchPos = Vector2.zero;


    // Use this for initialization
    void Start() {
        waterperclick = GameInformation.information.waterperclick;
        water = GameInformation.information.water;
    }

    // Update is called once per frame
    void Update()
    {
        GameInformation.information.waterAmount = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.water, false, false);
        GameInformation.information.wapc = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.waterperclick, false, true) + "\nWater/Click";
    }

    public void ClickedWater() {
        touchPos = FloatResource.info.RaycastPos();
        if (touchPos != Vector2.zero)
        {
            FloatResource.info.FloatRes(2, touchPos);
        }

        GameInformation.information.water += GameInformation.information.waterperclick;
        // A disabled AudioSource only silences the sound; the water has already been added above.
        if (GetComponent<AudioSource>().enabled == true) {
            GetComponent<AudioSource>().PlayOneShot(waterChop, 0.8f);
		}
    }
}
