using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts down the shared adCountDown and shows it in whole seconds.
/// </summary>
public class AdCountDownTimer : MonoBehaviour
{
    public float time;
    public Text countdownText;
    // Start is called before the first frame update
    void Start()
    {
        time = GameInformation.information.adCountDown;
    }

    // Update is called once per frame
    void Update()
    {
        // Stops once the value goes below zero, so the shown number can end at 0 or -0.
        if(GameInformation.information.adCountDown >= 0f)
        {
            GameInformation.information.adCountDown -= Time.deltaTime;
            countdownText.text = "Seconds Left:" + Mathf.RoundToInt(GameInformation.information.adCountDown);
        }
    }
}
