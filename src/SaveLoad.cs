/*
 * Saving is handed to SaveUpgrades; loading checks for Player.dat in the persistent data path,
 * then loads it and opens scene 1, or else shows the no-save panel.
 */
using System.IO;
using UnityEngine;

public class SaveLoad : MonoBehaviour
{
    public GameObject nosavedgames;
    public SaveUpgrades saveupgrades;

    public void SaveGame()
    {
        saveupgrades.SaveUpgradesNow();
    }

    public void LoadGame()
    {
        if (File.Exists(Application.persistentDataPath + "/Player.dat"))
        {
            GameInformation.information.Load();
            LoadingPanel.info.LoadScene(1);
        }
        else
        {
            nosavedgames.SetActive(true);
        }
    }

    public void Nosavedgames() { }
}
