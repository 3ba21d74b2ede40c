/*
 * Sets the global listener volume to twice the saved audioVolume and shows the application version
 * in versionTXT.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuAudio : MonoBehaviour
{
    public Text versionTXT;
    // Start is called before the first frame update
    void Start()
    {
        AudioListener.volume = GameInformation.information.audioVolume *2;
        versionTXT.text = "Version: " + Application.version;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
