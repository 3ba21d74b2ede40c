/*
 * Shows at most one auto miner object, the highest tier the player owns, by reading the ownership
 * flags in GameInformation.information every frame. Start clears all seven flags when a new game
 * begins. Update then walks the tiers from the ufm miner down to the small one, activates the
 * first whose flag equals 1 and deactivates the other six. Owning a higher tier therefore hides
 * the lower ones without changing their flags.
 */
using UnityEngine;

public class AutoMiner : MonoBehaviour {

    /// <summary>
    /// Scene objects for the seven tiers. All must be assigned, since every Update branch calls
    /// SetActive on each of them.
    /// </summary>
    public GameObject smallAutoMiner;
    public GameObject mediumAutoMiner;
    public GameObject mediumAdvAutoMiner;
    public GameObject goldenAutoMiner;
    public GameObject diamondAutoMiner;
    public GameObject diamondAdvAutoMiner;
    public GameObject ufmAutoMiner;

    // Use this for initialization
    void Start() {
        // On a new game all seven flags are reset to 0, so the first Update hides every miner
        // until one is bought.
        if (GameInformation.information.newGame == 1) {
            GameInformation.information.autoMiner = 0;
            GameInformation.information.autoMinerMedium = 0;
            GameInformation.information.autoMinerMediumAdv = 0;
            GameInformation.information.autoMinerDiamond = 0;
            GameInformation.information.autoMinerGolden = 0;
            GameInformation.information.autoMinerDiamondAdv = 0;
            GameInformation.information.autoMinerUfm = 0;
        }
    }

    // Update is called once per frame
    void Update() {

        // The order of this chain sets the priority. For example, with autoMiner and
        // autoMinerGolden both 1, the golden branch is reached first, so goldenAutoMiner is shown
        // and smallAutoMiner is hidden. Only the value 1 counts as owned; any other value falls
        // through to the next test.
        if (GameInformation.information.autoMinerUfm == 1) {
            smallAutoMiner.SetActive(false);
            mediumAutoMiner.SetActive(false);
            mediumAdvAutoMiner.SetActive(false);
            goldenAutoMiner.SetActive(false);
            diamondAutoMiner.SetActive(false);
            diamondAdvAutoMiner.SetActive(false);
            ufmAutoMiner.SetActive(true);
        } else if (GameInformation.information.autoMinerDiamondAdv == 1) {
            smallAutoMiner.SetActive(false);
            mediumAutoMiner.SetActive(false);
            mediumAdvAutoMiner.SetActive(false);
            goldenAutoMiner.SetActive(false);
            diamondAutoMiner.SetActive(false);
            diamondAdvAutoMiner.SetActive(true);
            ufmAutoMiner.SetActive(false);
        } else if (GameInformation.information.autoMinerDiamond == 1) {
            smallAutoMiner.SetActive(false);
            mediumAutoMiner.SetActive(false);
            mediumAdvAutoMiner.SetActive(false);
            goldenAutoMiner.SetActive(false);
            diamondAutoMiner.SetActive(true);
            diamondAdvAutoMiner.SetActive(false);
            ufmAutoMiner.SetActive(false);
        } else if (GameInformation.information.autoMinerGolden == 1) {
            smallAutoMiner.SetActive(false);
            mediumAutoMiner.SetActive(false);
            mediumAdvAutoMiner.SetActive(false);
            goldenAutoMiner.SetActive(true);
            diamondAutoMiner.SetActive(false);
            diamondAdvAutoMiner.SetActive(false);
            ufmAutoMiner.SetActive(false);
        } else if (GameInformation.information.autoMinerMediumAdv == 1) {
            smallAutoMiner.SetActive(false);
            mediumAutoMiner.SetActive(false);
            mediumAdvAutoMiner.SetActive(true);
            goldenAutoMiner.SetActive(false);
            diamondAutoMiner.SetActive(false);
            diamondAdvAutoMiner.SetActive(false);
            ufmAutoMiner.SetActive(false);
        } else if (GameInformation.information.autoMinerMedium == 1) {
            smallAutoMiner.SetActive(false);
            mediumAutoMiner.SetActive(true);
            mediumAdvAutoMiner.SetActive(false);
            goldenAutoMiner.SetActive(false);
            diamondAutoMiner.SetActive(false);
            diamondAdvAutoMiner.SetActive(false);
            ufmAutoMiner.SetActive(false);
        } else if (GameInformation.information.autoMiner == 1) {
            smallAutoMiner.SetActive(true);
            mediumAutoMiner.SetActive(false);
            mediumAdvAutoMiner.SetActive(false);
            goldenAutoMiner.SetActive(false);
            diamondAutoMiner.SetActive(false);
            diamondAdvAutoMiner.SetActive(false);
            ufmAutoMiner.SetActive(false);
        } else {
            smallAutoMiner.SetActive(false);
            mediumAutoMiner.SetActive(false);
            mediumAdvAutoMiner.SetActive(false);
            goldenAutoMiner.SetActive(false);
            diamondAutoMiner.SetActive(false);
            diamondAdvAutoMiner.SetActive(false);
            ufmAutoMiner.SetActive(false);
        }
    }
}
