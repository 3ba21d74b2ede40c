using UnityEngine;

/// <summary>
/// The panel is driven by isOpen every frame, so toggling the object directly is overwritten on the
/// next frame.
/// </summary>
public class ActivateScrollPanel : MonoBehaviour
{
    public bool isOpen;

    public GameObject scrollPanel;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if(isOpen)
        {
            scrollPanel.SetActive(true);
        }
        else
        {
            scrollPanel.SetActive(false);
        }
    }
    public void ActivateScrollpanel()
    {
        if(!isOpen)
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
    }
}
