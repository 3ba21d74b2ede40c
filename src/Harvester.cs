/*
 * Shows exactly one harvester model, or none, chosen from the six upgrade flags in the shared
 * GameInformation object. Start clears every flag when a new game begins, so a fresh game starts
 * with all models hidden. Update reads the flags again every frame and rewrites all six active
 * states. A purchase or upgrade elsewhere that sets a flag therefore shows up on the next frame
 * without any call into this class. Only the value 1 counts as owned; any other value is treated
 * like 0.
 */
using UnityEngine;

public class Harvester : MonoBehaviour
{
    public GameObject harvester;
    public GameObject mediumharvester;
    public GameObject mediumAdvharvester;
    public GameObject goldenharvester;
    public GameObject diamondharvester;
    public GameObject diamondAdvharvester;

    private void Start()
    {
        // Only newGame equal to 1 triggers the reset. Any other value keeps the saved flags.
        if (GameInformation.information.newGame == 1)
        {
            GameInformation.information.harvester = 0;
            GameInformation.information.harvesterMedium = 0;
            GameInformation.information.harvesterMediumAdv = 0;
            GameInformation.information.harvesterDiamond = 0;
            GameInformation.information.harvesterGolden = 0;
            GameInformation.information.harvesterDiamondAdv = 0;
        }
    }
    void Update()
    {

        // The chain tests the highest tier first, so when several flags are 1 the best one wins.
        // Example: harvesterGolden and harvesterMedium both 1 shows only goldenharvester, because
        // the Golden test comes before MediumAdv and Medium.
        if (GameInformation.information.harvesterDiamondAdv == 1)
        {
            harvester.SetActive(false);
            mediumharvester.SetActive(false);
            mediumAdvharvester.SetActive(false);
            goldenharvester.SetActive(false);
            diamondharvester.SetActive(false);
            diamondAdvharvester.SetActive(true);
        }
        else if (GameInformation.information.harvesterDiamond == 1)
        {
            harvester.SetActive(false);
            mediumharvester.SetActive(false);
            mediumAdvharvester.SetActive(false);
            goldenharvester.SetActive(false);
            diamondharvester.SetActive(true);
            diamondAdvharvester.SetActive(false);
        }
        else if (GameInformation.information.harvesterGolden == 1)
        {
            harvester.SetActive(false);
            mediumharvester.SetActive(false);
            mediumAdvharvester.SetActive(false);
            goldenharvester.SetActive(true);
            diamondharvester.SetActive(false);
            diamondAdvharvester.SetActive(false);
        }
        else if (GameInformation.information.harvesterMediumAdv == 1)
        {
            harvester.SetActive(false);
            mediumharvester.SetActive(false);
            mediumAdvharvester.SetActive(true);
            goldenharvester.SetActive(false);
            diamondharvester.SetActive(false);
            diamondAdvharvester.SetActive(false);
        }
        else if (GameInformation.information.harvesterMedium == 1)
        {
            harvester.SetActive(false);
            mediumharvester.SetActive(true);
            mediumAdvharvester.SetActive(false);
            goldenharvester.SetActive(false);
            diamondharvester.SetActive(false);
            diamondAdvharvester.SetActive(false);
        }
        else if (GameInformation.information.harvester == 1)
        {
            // The basic model shows only when it is the sole flag equal to 1 among the six.
            harvester.SetActive(true);
            mediumharvester.SetActive(false);
            mediumAdvharvester.SetActive(false);
            goldenharvester.SetActive(false);
            diamondharvester.SetActive(false);
            diamondAdvharvester.SetActive(false);
        }
        else
        {
            // No flag equals 1, for example right after the new-game reset in Start, so every
            // model is hidden.
            harvester.SetActive(false);
            mediumharvester.SetActive(false);
            mediumAdvharvester.SetActive(false);
            goldenharvester.SetActive(false);
            diamondharvester.SetActive(false);
            diamondAdvharvester.SetActive(false);
        }
    }
}
