/*
 * Writes the player's current picks and wood, and half of each, into four labels, then picks one
 * of those four texts at random as the prize and calls ShowPrize.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shuffle : MonoBehaviour
{
    public string prize;
    private int ipicks = 1;
    private int ihalfpicks = 2;
    private int iwood = 3;
    private int ihalfwood = 4;
    public Text picks;
    public Text halfpicks;
    public Text wood;
    public Text halfwood;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ShowPrize()
    {
        
    }
    public void ShufflePrize()
    {
        picks.text = GameInformation.information.pick.ToString() + " Picks";
        // Halving happens before rounding and only affects the label text; the inventory in
        // GameInformation is not changed here.
        halfpicks.text = Mathf.RoundToInt(GameInformation.information.pick / 2).ToString() + " Picks";
        wood.text = GameInformation.information.wood.ToString() + " Wood";
        halfwood.text = Mathf.RoundToInt(GameInformation.information.wood / 2).ToString() + " Wood";

        // Integer Random.Range excludes the upper bound, so getprize is 1 to 4 and exactly one of
        // the four index fields below matches, which means prize is set on every call.
        int getprize = Random.Range(1, 5);
        if (getprize == ipicks)
        {
            prize = picks.text;
        }
        if (getprize == ihalfpicks)
        {
            prize = halfpicks.text;
        }
        if (getprize == iwood)
        {
            prize = wood.text;
        }
        if (getprize == ihalfwood)
        {
            prize = halfwood.text;
        }
        ShowPrize();
    }
}
