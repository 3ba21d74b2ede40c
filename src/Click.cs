/*
 * Handles a tap on the mining button. It floats a pick icon at the touch, adds picksperclick to
 * the pick total and may award one bonus resource depending on the pickaxes owned. Each frame,
 * Update rebuilds the formatted amount strings in GameInformation.information for pick, stone,
 * iron, gold and diamond, plus the picks-per-click line. Clicked and Update read and write only
 * GameInformation.information, not this object's fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class Click : MonoBehaviour {

    public ParticleSystem particles;
    public AudioClip stonechop;

    public Text goldDisplay;
 
    public Text ppc;
    public Text pickDisplay;
    public Text stoneDisplay;
    public Text ironDisplay;
    public Text diamondDisplay;

    public int picksperclick = 1;

	public int ironpickaxe;
	public int goldenpickaxe;
	public int stonepickaxe;
    
	public float pick;
	public float gold;
    public float stone;
    public float iron;
    public float diamond;

    Vector2 touchPos = Vector2.zero;


    // Use this for initialization
    void Start() {
        gold = GameInformation.information.gold;
        //loadPPC:

        picksperclick = GameInformation.information.picksperclick;

        ppc.text = GameInformation.information.ppc;

        pick = GameInformation.information.pick;

        //load score
        diamond = GameInformation.information.diamond;
        iron = GameInformation.information.iron;
        stone = GameInformation.information.stone;
    }

    // Update is called once per frame
    void Update() {
        GameInformation.information.diamondAmount = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.diamond, false, false);
        GameInformation.information.ironAmount = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.iron, false, false);
        GameInformation.information.stoneAmount = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.stone, false, false);
        GameInformation.information.goldAmount = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.gold, false, false);
        GameInformation.information.pickAmount = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.pick, false, false);
        // The third argument marks a per-click value, and the line break puts the caption under
        // the number.
        GameInformation.information.ppc = CurrencyConverter.Instance.GetCurrencyIntoString(GameInformation.information.picksperclick, false, true) + "\nPicks/Click";
    }

    public void Clicked() {
        // RaycastPos returns zero when there is no touch, and then no floater is made.
        touchPos = FloatResource.info.RaycastPos();
        if (touchPos != Vector2.zero)
        {
            FloatResource.info.FloatRes(0, touchPos);
        }

        GameInformation.information.pick += GameInformation.information.picksperclick;

        if (GetComponent<AudioSource>().enabled == true) {
            GetComponent<AudioSource>().PlayOneShot(stonechop, 0.1f);
        }

        // The integer overload yields 1 to 999, so the thresholds below give 5, 15, 60 and 500
        // chances in 999.
        float chance = UnityEngine.Random.Range(1, 1000);
        // Only one bonus is paid per click, and the chain tests the golden pickaxe first. For
        // example, with golden and iron pickaxes, a roll of 10 fails the golden test but still
        // pays gold through the iron branch, while a roll of 3 pays only a diamond.
        if (GameInformation.information.goldenpickaxe == 1 && chance <= 5) {
            touchPos = FloatResource.info.RaycastPos();
            if (touchPos != Vector2.zero)
            {
                FloatResource.info.FloatRes(6, touchPos);
            }
            // picksperclick is an int, so the division truncates before the +1. For example, 45000
            // picks per click gives 45000 / 20000 = 2, plus 1, for three diamonds.
            GameInformation.information.diamond += Mathf.RoundToInt(GameInformation.information.picksperclick / 20000 + 1);
        } else if (GameInformation.information.ironpickaxe == 1 && chance <= 15) {
            touchPos = FloatResource.info.RaycastPos();
            if (touchPos != Vector2.zero)
            {
                FloatResource.info.FloatRes(5, touchPos);
            }
            GameInformation.information.gold += Mathf.RoundToInt((GameInformation.information.picksperclick / 5000) + 1);
        } else if (GameInformation.information.stonepickaxe == 1 && chance <= 60) {
            touchPos = FloatResource.info.RaycastPos();
            if (touchPos != Vector2.zero)
            {
                FloatResource.info.FloatRes(4, touchPos);
            }
            GameInformation.information.iron += Mathf.RoundToInt((GameInformation.information.picksperclick / 1000) + 1);
        } else if (GameInformation.information.woodenpickaxe == 1 && chance <= 500) {
            touchPos = FloatResource.info.RaycastPos();
            if (touchPos != Vector2.zero)
            {
                FloatResource.info.FloatRes(3, touchPos);
            }
            // The divisors grow with the rarity of the resource. For example, at 250 picks per
            // click stone pays 250 / 100 + 1 = 3, while iron pays 0 + 1 = 1.
            GameInformation.information.stone += Mathf.RoundToInt((GameInformation.information.picksperclick / 100) + 1);
		}
    }
}
