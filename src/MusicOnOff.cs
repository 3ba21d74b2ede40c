/*
 * Switches the four audio sources on or off together and stores the choice in
 * GameInformation.information.audioOn, where 1 means sound is disabled. The label reads "Audio On"
 * while sound is disabled and "Audio Off" while it plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicOnOff : MonoBehaviour
{
    public GameObject backGroundmusic;
    public GameObject stoneChop;
    public GameObject woodChop;
    public GameObject waterChop;
    public Text audioOnOff;
    // Start is called before the first frame update
    void Start()
    {
        // Applies a saved off state at load; when audioOn is 0, the sources keep whatever enabled
        // state the scene gives them.
        if(GameInformation.information.audioOn == 1)
        {
            backGroundmusic.GetComponent<AudioSource>().enabled = false;
            stoneChop.GetComponent<AudioSource>().enabled = false;
            woodChop.GetComponent<AudioSource>().enabled = false;
            waterChop.GetComponent<AudioSource>().enabled = false;
            audioOnOff.text = "Audio On";
        }
    }

    /// <summary>
    /// Each call flips audioOn between 0 and 1 and sets all four AudioSources to match, so the
    /// stored flag and the sources stay in step.
    /// </summary>
    public void Musictoggle()
    {
        if (GameInformation.information.audioOn == 0)
        {
            backGroundmusic.GetComponent<AudioSource>().enabled = false;
            stoneChop.GetComponent<AudioSource>().enabled = false;
            woodChop.GetComponent<AudioSource>().enabled = false;
            waterChop.GetComponent<AudioSource>().enabled = false;
            GameInformation.information.audioOn = 1;
            audioOnOff.text = "Audio On";
        }
        else
        {
            backGroundmusic.GetComponent<AudioSource>().enabled = true;
            stoneChop.GetComponent<AudioSource>().enabled = true;
            woodChop.GetComponent<AudioSource>().enabled = true;
            waterChop.GetComponent<AudioSource>().enabled = true;
            GameInformation.information.audioOn = 0;
            audioOnOff.text = "Audio Off";
        }
    }
}
