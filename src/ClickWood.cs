/*
 * Handles a tap on the wood button the same way: a floater from FloatResource prefab 1 at the
 * touch, woodperclick added to the stored wood, and a sound only while the AudioSource is enabled.
 * Update refreshes the formatted wood strings in GameInformation.information every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickWood : MonoBehaviour {

    public Text wpc;
    public Text woodDisplay;

    public float wood;

    public AudioClip woodChop;

    public int woodperclick = 1;

    Vector2 touchPos = Vector2.zero;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        GameInformation.information.woodAmount = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.wood, false, false);
        GameInformation.information.wpc = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.woodperclick, false, true) + "\nWood/Click";

    }

    public void ClickedWood() {
        touchPos = FloatResource.info.RaycastPos();
        if (touchPos != Vector2.zero)
        {
            FloatResource.info.FloatRes(1, touchPos);
        }

        GameInformation.information.wood += GameInformation.information.woodperclick;
        if (GetComponent<AudioSource>().enabled == true) {
            GetComponent<AudioSource>().PlayOneShot(woodChop, 0.1f);
        }
    }
}
