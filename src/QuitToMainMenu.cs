/*
 * Saves upgrade data, resets the shared gameplay page to zero, then loads scene index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitToMainMenu : MonoBehaviour
{
    public SaveUpgrades saveupgrades;

    public void quitToMainMenu()
    {
        saveupgrades.SaveUpgradesMainMenu();
        GameInformation.information.gamePlayPage = 0;
        SceneManager.LoadScene(0);
    }
}
