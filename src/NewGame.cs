/*
 * Starts a new game from the menu. The yes, no and prompt objects ask for confirmation only when
 * Player.dat exists in persistentDataPath; otherwise the scene loads at once.
 */
using UnityEngine;

public class NewGame : MonoBehaviour
{
    public GameObject yes;
    public GameObject no;
    public GameObject areyousure;


    public void AreYouSure()
    {
        if (System.IO.File.Exists(Application.persistentDataPath + "/Player.dat")){
            no.SetActive(true);
            yes.SetActive(true);
            areyousure.SetActive(true);
        }
        else
        {
            // newGame = 1 is read by PickPerSec in the loaded scene, where it turns on the
            // tutorial.
            GameInformation.information.newGame = 1;
            LoadingPanel.info.LoadScene(1);
        }

    }
    public void Notsure()
    {
        no.SetActive(false);
        yes.SetActive(false);
        areyousure.SetActive(false);
    }
    public void Startnew()
    {
        GameInformation.information.newGame = 1;
        LoadingPanel.info.LoadScene(1);
    }
}
