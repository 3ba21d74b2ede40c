using UnityEngine;

public class AudioStart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplies the stored volume every frame so changes elsewhere take effect at once.
        AudioListener.volume = GameInformation.information.audioVolume;
    }
}
