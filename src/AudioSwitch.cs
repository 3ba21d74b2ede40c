/*
 * Links the volume Slider on this object to the shared volume in GameInformation and applies it to
 * the AudioListener every frame; CloseSlider shows or hides the slider panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioSwitch : MonoBehaviour
{
    public GameObject audioSlider;
    // Start is called before the first frame update
    void Start()
    {
        this.gameObject.GetComponent<Slider>().value = GameInformation.information.audioVolume;
    }

    // Update is called once per frame
    void Update()
    {
        // Slider changes are only stored while the panel is showing; otherwise the stored volume
        // stays as it is.
        if(audioSlider.activeSelf)
        {
            GameInformation.information.audioVolume = GetComponent<Slider>().value;
        }

        AudioListener.volume = GameInformation.information.audioVolume;
    }

    public void CloseSlider()
    {
        if(audioSlider.activeSelf)
        {
            audioSlider.SetActive(false);
        }
        else
        {
            audioSlider.SetActive(true);
        }
    }
}
