/*
 * Keeps the list of completed achievement names in memory and stores it as JSON in the app's
 * persistent data folder. Other scripts reach the first handler through the static info field,
 * record a name with AchievementDone, and call Save and Load to persist the list. Nothing in this
 * class calls Save or Load by itself.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class AchievementHandler : MonoBehaviour
{
    public static AchievementHandler info;
    List<string> achievementscomplete = new List<string>();
    private void Awake()
    {
        // The first live handler is kept; a copy from a reloaded menu scene does not replace it.
        if (info == null)
            info = this;
    }
    /// <summary>
    /// Returns true only the first time a name is recorded; a repeated name returns false and
    /// leaves the list unchanged.
    /// </summary>
    public bool AchievementDone(string achieve)
    {
        if(!achievementscomplete.Contains(achieve))
        {
            achievementscomplete.Add(achieve);
            return true;
        }
        else
            return false;
    }
    
    public void Save()
    {
        Debug.Log("Start Save");
            AchievementData data = new AchievementData();
            data.achievementscomplete = achievementscomplete;
            // Overwrites Achieves.dat with the whole list each time.
            File.WriteAllText(Application.persistentDataPath + "/Achieves.dat", JsonUtility.ToJson(data));
    }

    public void Load()
{
    Debug.Log("Start Loading");
    if(File.Exists(Application.persistentDataPath + "/Achieves.dat"))
    {
            string json = File.ReadAllText(Application.persistentDataPath + "/Achieves.dat");
            AchievementData data = null;
            // Malformed JSON makes FromJson throw ArgumentException; catching it means a bad file,
            // like a missing one, leaves the in-memory list as it was.
            try
            {
                data = JsonUtility.FromJson<AchievementData>(json);
            }
            catch (System.ArgumentException)
            {
                data = null;
            }
            if(data != null)
                achievementscomplete = data.achievementscomplete;
    }
    
}

}
/// <summary>
/// JsonUtility serializes objects rather than a bare List, so the list is stored as a field of this
/// wrapper.
/// </summary>
[System.Serializable]
class AchievementData
{
    
    public List<string> achievementscomplete;

}
