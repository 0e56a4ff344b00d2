/*
 * Car store screen that lets the player page through five cars and buy cars 2 to 5 with coins. The
 * static Counter (0 to 4) selects the car, and the arrow buttons change it through CounterLeft and
 * CounterRight. Every frame, Update rebuilds the whole UI from Counter and from PlayerPrefs: the
 * coin total under "TotalScore" and the owned flags "car2" to "car5". btn_buy subtracts the price
 * from "TotalScore" and sets the owned flag. The next Update then shows the car as unlocked. next
 * and back leave the store by loading a scene by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour
{
    /// <summary>
    /// Details panels car1Details to car5Details match Counter values 0 to 4, and Update keeps
    /// exactly one of them active.
    /// </summary>
    [Space(5)]

    [Header("Cars Details")]
    [SerializeField]
    public GameObject car1Details;
    public GameObject car2Details;
    public GameObject car3Details;
    public GameObject car4Details;
    public GameObject car5Details;

    [Space(5)]
    [Header("Buttons")]
    [SerializeField]

    public GameObject locked;
    /// <summary>
    /// locked and unlockd are always set as opposites. buy is shown along with locked, and btnNext
    /// along with unlockd, so the player can only continue with an owned car.
    /// </summary>
    public GameObject unlockd;


    public GameObject left;
    public GameObject right;
    public GameObject buy;
    public GameObject btnNext;
    /// <summary>
    /// purchasesccessfully is shown for two seconds by ShowPurchaseSuccess. unAableToPurchase stays
    /// up until backToPop closes it.
    /// </summary>
    public GameObject purchasesccessfully;
    public GameObject unAableToPurchase;
    /// <summary>
    /// Car models shown one at a time: Car1 at Counter 0 through Car5 at Counter 4.
    /// </summary>
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;
    public GameObject Car5;

    [Space(5)]
    [Header("Others")]
    [SerializeField]
    public Text TotalCoins;
    /// <summary>
    /// Counter is static, so it keeps its value across scene loads; Start sets it back to 0 each
    /// time the store opens.
    /// </summary>
    public static int Counter = 0;
    /// <summary>
    /// Set to true by next just before loading LevelSelection, and reset to false in Start.
    /// </summary>
    public static bool storeCheck;
    public GameObject music;
    /// <summary>
    /// Refreshed from "TotalScore" every frame, so coins spent in btn_buy show up on the next
    /// frame.
    /// </summary>
    int Total;
    /// <summary>
    /// Assigned only in Start, so Instance is null until a Store has started, and it points to the
    /// most recently started Store.
    /// </summary>
    private static Store instance;
    public static Store Instance
    {
        get
        {
            return instance;
        }
    }

    void Start()
    {
        // Hides the top-right large banner while the store is open.
        ADManager.Instance.HideBannerTopRightLarge();
        instance = this;
        storeCheck = false;
        // WaitForSeconds in ShowPurchaseSuccess uses scaled time, so the success popup would never
        // close if an earlier scene left time paused.
        Time.timeScale = 1f;
        // The store always opens on car 1, whichever car was selected the last time it was open.
        Counter = 0;
        // Sets the same panels and buttons as Update's Counter 0 branch; the car models are left
        // to Update.
        if (Counter == 0)
        {
            car1Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            left.SetActive(false);
            right.SetActive(true);
            unlockd.SetActive(true);
            locked.SetActive(false);
            buy.SetActive(false);
            btnNext.SetActive(true);
        }
        // Music follows MainMenu.musicCheck each time the store opens.
        if (MainMenu.musicCheck == true)
        {
            music.SetActive(true);
        }
        else
        {
            music.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Coins are read from PlayerPrefs on every frame rather than kept in memory, so
        // PlayerPrefs is the only record of the balance.
        Total = PlayerPrefs.GetInt("TotalScore");
        print(Total);
        TotalCoins.text = Total.ToString();
        // Each branch turns on one car and its details panel and turns off the other four. If
        // Counter is outside 0 to 4, no branch runs and the UI keeps its last state.
        if (Counter == 0)
        {
            car1Details.SetActive(true);
            Car1.SetActive(true);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(false);

            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            unlockd.SetActive(true);
            locked.SetActive(false);
            left.SetActive(false);
            right.SetActive(true);
            buy.SetActive(false);
            btnNext.SetActive(true);
        }

        // Cars 2 to 5 check their owned flag. Car 1 has no flag and is always shown as unlocked.
        if (Counter == 1)
        {
            car2Details.SetActive(true);
            Car2.SetActive(true);
            Car1.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(false);

            car1Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            left.SetActive(true);
            right.SetActive(true);

            // GetInt returns 0 for a missing key, so a car counts as unowned until btn_buy writes
            // 1.
            if (PlayerPrefs.GetInt("car2") == 1)
            {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            }
            else
            {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);

            }
        }
        if (Counter == 2)
        {
            car3Details.SetActive(true);
            Car3.SetActive(true);
            Car1.SetActive(false);
            Car2.SetActive(false);
            Car4.SetActive(false);
            Car5.SetActive(false);

            car2Details.SetActive(false);
            car1Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            left.SetActive(true);
            right.SetActive(true);

            if (PlayerPrefs.GetInt("car3") == 1)
            {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            }
            else
            {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (Counter == 3)
        {
            car4Details.SetActive(true);
            Car4.SetActive(true);
            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car5.SetActive(false);

            car3Details.SetActive(false);
            car2Details.SetActive(false);
            car1Details.SetActive(false);
            car5Details.SetActive(false);
            left.SetActive(true);
            right.SetActive(true);

            if (PlayerPrefs.GetInt("car4") == 1)
            {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            }
            else
            {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (Counter == 4)
        {
            car5Details.SetActive(true);
            Car5.SetActive(true);
            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);

            car4Details.SetActive(false);
            car3Details.SetActive(false);
            car2Details.SetActive(false);
            car1Details.SetActive(false);
            left.SetActive(true);
            // The right arrow is hidden on the last car and the left arrow on the first. Together
            // this keeps the arrows from moving Counter outside 0 to 4.
            right.SetActive(false);

            if (PlayerPrefs.GetInt("car5") == 1)
            {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            }
            else
            {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The price equals (Counter + 1) * 1000: car2 costs 2000, car3 3000, car4 4000 and car5 5000.
    /// At Counter 0, or for a car already owned, no branch runs and nothing happens.
    /// </summary>
    public void btn_buy()
    {

        if (Counter == 1 && PlayerPrefs.GetInt("car2") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            // Buying at exactly the price is allowed. For example, 2000 coins buys car2 and leaves
            // 0. From 2500 coins, buying car2 leaves 500.
            if (PlayerPrefs.GetInt("TotalScore") >= 2000)
            {
                coins -= 2000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car2", 1);
                // Started by name, so renaming ShowPurchaseSuccess means changing this string as well.
                StartCoroutine("ShowPurchaseSuccess");
            }
            else
            {
                // Nothing is deducted here. For example, with 500 coins left, trying car3 (3000)
                // only opens this popup.
                unAableToPurchase.SetActive(true);
            }
        }
        if (Counter == 2 && PlayerPrefs.GetInt("car3") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 3000)
            {
                coins -= 3000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car3", 1);
                StartCoroutine("ShowPurchaseSuccess");
            }
            else
            {
                unAableToPurchase.SetActive(true);
            }
        }
        if (Counter == 3 && PlayerPrefs.GetInt("car4") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 4000)
            {
                coins -= 4000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car4", 1);
                StartCoroutine("ShowPurchaseSuccess");
            }
            else
            {
                unAableToPurchase.SetActive(true);
            }
        }
        if (Counter == 4 && PlayerPrefs.GetInt("car5") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 5000)
            {
                coins -= 5000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car5", 1);
                StartCoroutine("ShowPurchaseSuccess");
            }
            else
            {
                unAableToPurchase.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Shows the success popup for two seconds, then hides it together with the buy button.
    /// </summary>
    IEnumerator ShowPurchaseSuccess()
    {
        purchasesccessfully.SetActive(true);
        yield return new WaitForSeconds(2);
        buy.SetActive(false);
        purchasesccessfully.SetActive(false);
    }

    /// <summary>
    /// Decrements whenever Counter is at most 4. The lower bound of 0 relies on Update hiding the
    /// left button at Counter 0.
    /// </summary>
    public void CounterLeft()
    {
        if (Counter <= 4)
        {
            Counter--;
        }
    }

    /// <summary>
    /// Increments whenever Counter is 0 or more. The upper bound of 4 relies on Update hiding the
    /// right button at Counter 4.
    /// </summary>
    public void CounterRight()
    {
        if (Counter >= 0)
        {
            Counter++;
        }
    }
    /// <summary>
    /// Loads the scene by its exact name, so a scene called "MainMenuu" must be in the build
    /// settings.
    /// </summary>
    public void back()
    {
        Application.LoadLevel("MainMenuu");
    }
    /// <summary>
    /// Closes both result popups, whichever of them is showing.
    /// </summary>
    public void backToPop()
    {
        unAableToPurchase.SetActive(false);
        purchasesccessfully.SetActive(false);
    }
    /// <summary>
    /// Raises storeCheck before leaving, so the flag is already set when LevelSelection loads.
    /// </summary>
    public void next()
    {
        storeCheck = true;
        Application.LoadLevel("LevelSelection");
    }
}
