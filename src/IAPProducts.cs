/*
 * Button handlers that choose which reward the next first-consumable purchase grants and that show
 * or hide the purchase panel.
 */
using UnityEngine;

public class IAPProducts : MonoBehaviour
{

    public GameObject iapPanel;
    public void BuyAutoMiner()
    {
        // A request is accepted only while currentAutominer is 6 or less, or currentHarvester is 5
        // or less. Otherwise the flag keeps its previous value.
        if (GameInformation.information.currentAutominer <= 6)
        {
            GameInformation.information.buyAutoMiner = true;
        }
    }
    public void BuyHarvester()
    {
        if (GameInformation.information.currentHarvester <= 5)
        {
            GameInformation.information.buyHarvester = true;
        }
    }
    public void OpenCloseIAPPanel()
    {
        if (iapPanel.activeSelf == true)
        {
            iapPanel.SetActive(false);
            Time.timeScale = 1;
        }
        else
        {
            iapPanel.SetActive(true);
            Time.timeScale = 1;
        }
    }

}
