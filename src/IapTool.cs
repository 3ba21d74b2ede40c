/*
 * Shows a celebration burst when something is bought and keeps the shop's current-tier artwork in
 * step with purchases. FloatText puts a message star under starHolder and arms throwStars. Update
 * then spawns small stars until the count runs out, waits destroyTimerMax seconds and clears every
 * child of starHolder. SetImages indexes the sprite arrays with the first unfinished tier, so each
 * sprite array must be at least as long as its item array.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class IapTool : MonoBehaviour {

    public ItemManager[] items;


    public ItemManagerWood[] itemswood;



    public Image autoMiner;
    public Sprite[] minerSprites;

    public Image harvester;
    public Sprite[] harvesterSprites;

    //current item
    public int autoMinerNr;
    public int harvesterNr;

    //these are for the item script, checking if previous is bought, making it so that player cant buy it;
    public GameObject autoMinerObject;
    public GameObject harvesterObject;

    //these are for when all is bought;
    public GameObject noMoreAutoMiners;
    public GameObject noMoreHarvesters;


    //star text;
    public GameObject mainStarPrefab;
    public GameObject starPrefab;
    public Transform starHolder;
    public int throwStars;
    public float starTimer;
    public int throwStarsMax = 40;
    public float starTimerMax = 0.2f;
    public float destroyTimer;
    public float destroyTimerMax = 3f;

    /// <summary>
    /// On a new game (newGame == 1) the sold-out panels are hidden, the buy panels are shown and
    /// both global current tiers are reset to 0 before the sprites are refreshed.
    /// </summary>
    void Start() {
        
        if(GameInformation.information.newGame == 1) {
            if(noMoreAutoMiners.activeSelf) {
                noMoreAutoMiners.SetActive(false);
            }
            if (noMoreHarvesters.activeSelf) {
                noMoreHarvesters.SetActive(false);
            }
            if(!autoMinerObject.activeSelf) {
                autoMinerObject.SetActive(true);
            }
            if (!harvesterObject.activeSelf) {
                harvesterObject.SetActive(true);
            }
            GameInformation.information.currentAutominer = 0;
            GameInformation.information.currentHarvester = 0;
            SetImages();
        }
    }

    /// <summary>
    /// Each time starTimer expires it is re-armed to a random 0.1 to starTimerMax seconds, so the
    /// default 40 stars take about 4 to 8 seconds. The frame that spends the last star arms
    /// destroyTimer, and stars are cleared once it runs down.
    /// </summary>
    void Update() {
        if(throwStars > 0) {
            starTimer -= Time.deltaTime;
            if (starTimer <= 0) {
                starTimer = Random.Range(0.1f, starTimerMax);
                CreateLittleStar();
                throwStars--;
            }
            if(throwStars <= 0) {
                destroyTimer = destroyTimerMax;
            }
        }else {
            if (destroyTimer > 0) {
                destroyTimer -= Time.deltaTime;
                if (destroyTimer <= 0) {
                    destroyTimer = 0;
                    DestroyStars();
                }
            }
        }
    }

    /// <summary>
    /// item 0 reads items[boughtItem], item 1 reads itemswood[boughtItem], 2 to 4 are fixed texts,
    /// and any other code keeps the prefab's text. Every call restarts the burst at throwStarsMax.
    /// </summary>
    public void FloatText(int item, int boughtItem) {
        GameObject star = Instantiate(mainStarPrefab, Vector2.zero, Quaternion.identity);
        star.transform.SetParent(starHolder, false);
        if (item == 0) {
            star.GetComponentInChildren<Text>().text = "Bought \n" + items[boughtItem].itemName + "\n Mining +" + items[boughtItem].tickValue + "/sec";
        }else if(item == 1) {
            star.GetComponentInChildren<Text>().text = "Bought \n" + itemswood[boughtItem].itemName + "\n Harvesting +" + itemswood[boughtItem].tickValue + "/sec";
        }else if (item == 2) {
            star.GetComponentInChildren<Text>().text = "Bought \nOverCharge";
        }else if (item == 3) {
            star.GetComponentInChildren<Text>().text = "Bought \nNo Ads \nEver Again";
        }
        else if(item == 4) {
            star.GetComponentInChildren<Text>().text = "Bought \nPremium Pack";
        }
        throwStars = throwStarsMax;
    }


    void CreateLittleStar() {
        GameObject star = Instantiate(starPrefab, Vector2.zero, Quaternion.identity);
        star.transform.SetParent(starHolder, false);
        // UI children draw in sibling order, so this keeps small stars behind the message star.
        star.transform.SetAsFirstSibling();
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so this removes every child present now, the
    /// message star included.
    /// </summary>
    void DestroyStars() {
        Debug.Log("Destroying stars");
        for (int i = starHolder.childCount - 1; i >= 0; i--) {
            Destroy(starHolder.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Returns the first tier whose count is below maxCount. For example, with counts 3/3, 1/3 and
    /// 0/3 the result is 1. When all tiers are full it returns the last index, and an empty array
    /// gives -1.
    /// </summary>
    public int GetCurrentMiner() {
        int check = -1;
        for (int i = 0; i < items.Length; i++) {
            if (items[i].count < items[i].maxCount) {
                check = i;
                return check;
            }
        }
        //if all is bought
        if (check == -1) {
            check = items.Length - 1;
        }
        return check;
    }

    public int GetCurrentHarvester() {
        int check = -1;
        for (int i = 0; i < itemswood.Length; i++) {
            if (itemswood[i].count < itemswood[i].maxCount) {
                check = i;
                return check;
            }
        }
        //if all is bought
        if (check == -1) {
            check = itemswood.Length - 1;
        }
        return check;
    }

    public void SetImages() {
        autoMiner.sprite = minerSprites[GetCurrentMiner()];
        harvester.sprite = harvesterSprites[GetCurrentHarvester()];
    }

    /// <summary>
    /// OnEnable runs before Start, so the sprites refresh each time the panel opens.
    /// </summary>
    void OnEnable() {
        SetImages();
    }

    /// <summary>
    /// Update stops while the panel is disabled, so the burst is cancelled and cleared here.
    /// </summary>
    void OnDisable() {
        throwStars = 0;
        DestroyStars();
    }
}
