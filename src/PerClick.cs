/*
 * Every frame, copies the per-click amounts for picks, wood and water from GameInformation into
 * three labels, so changes made anywhere show up on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerClick : MonoBehaviour
{
    public Text ppc;
    public Text wpc;
    public Text wapc;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        ppc.text = GameInformation.information.picksperclick.ToString();
        wpc.text = GameInformation.information.woodperclick.ToString();
        wapc.text = GameInformation.information.waterperclick.ToString();
    }
}
