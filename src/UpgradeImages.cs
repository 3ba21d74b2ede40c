/*
 * At start, resets the axe index to 0 on a new game, then shows and remembers the
 * woodupgradeImages entry at that saved index.
 */
using UnityEngine;

public class UpgradeImages : MonoBehaviour {
    public GameObject[] woodupgradeImages;
    public GameObject currentWoodUpgradeImage;

    // Use this for initialization
    void Start()
    {
        if(GameInformation.information.newGame == 1)
        {
            GameInformation.information.currentAxe = 0;
        }
        currentWoodUpgradeImage = woodupgradeImages[GameInformation.information.currentAxe];
        currentWoodUpgradeImage.SetActive(true);
    }
}
