/*
 * Copies resource counts, kept as strings on the shared GameInformation instance, into public
 * fields and UI Text labels every frame, so the labels follow changes made elsewhere without any
 * event wiring.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resources : MonoBehaviour
{
    public string goldAmount, woodAmount, waterAmount, stoneAmount, diamondAmount, pickAmount,
        ironAmount;

    public Text pickDisplay, goldDisplay, woodDisplay, waterDisplay, stoneDisplay, diamondDisplay,
        ironDisplay;

    // Start is called before the first frame update
    void Start() { }

    // Update is called once per frame
    void Update()
    {
        // The string fields mirror the shared values for other scripts to read; the labels below
        // read the shared instance directly, not these fields.
        pickAmount = GameInformation.information.pickAmount;
        goldAmount = GameInformation.information.goldAmount;
        woodAmount = GameInformation.information.woodAmount;
        waterAmount = GameInformation.information.waterAmount;
        stoneAmount = GameInformation.information.stoneAmount;
        ironAmount = GameInformation.information.ironAmount;
        diamondAmount = GameInformation.information.diamondAmount;

        // Each label must be assigned in the Inspector; a missing one throws here and the labels
        // after it are not refreshed that frame.
        pickDisplay.text = GameInformation.information.pickAmount;
        goldDisplay.text = GameInformation.information.goldAmount;
        woodDisplay.text = GameInformation.information.woodAmount;
        waterDisplay.text = GameInformation.information.waterAmount;
        stoneDisplay.text = GameInformation.information.stoneAmount;
        ironDisplay.text = GameInformation.information.ironAmount;
        diamondDisplay.text = GameInformation.information.diamondAmount;
    }
}
