/*
 * At start, resets the pickaxe index to 0 on a new game, then shows and remembers that
 * upgradeImages entry; UpgradeManager swaps it later on purchases.
 */
using UnityEngine;

public class UpgradeImagesPick : MonoBehaviour {
    public GameObject[] upgradeImages;
    public GameObject currentUpgradeImage;

    // Use this for initialization
    void Start()
    {
        if (GameInformation.information.newGame == 1)
        {
            GameInformation.information.currentPickaxe = 0;
        }
        currentUpgradeImage = upgradeImages[GameInformation.information.currentPickaxe];
        currentUpgradeImage.SetActive(true);
    }
}
