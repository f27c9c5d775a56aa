/*
 * Runs the main menu: it makes sure the shared language, music and ads objects exist and survive
 * scene loads, seeds first-launch data in PlayerPrefs, and slides four panels in and out with
 * LeanTween. PlayerPrefs is the only store the handlers share: money, lives, music and sound
 * flags, per-level state and the last life-refill time are read and written there, then pushed to
 * the UI. OnEnable must run before Start, because CheckMusicAndSound uses bgMusic. By the moves
 * each button makes, screens[0] is the main panel, screens[1] the levels, screens[2] the store and
 * screens[3] the settings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public RectTransform[] screens;
    public Text moneyText;
    public Sprite[] levelSprites;
    public Sprite musicOff;
    public Sprite musicOn;
    public Sprite soundOff;
    public Sprite soundOn;

    public GameObject languageControllerPrefab;
    public GameObject bgMusicPrefab;
    public GameObject adsControllerPrefab;

    /// <summary>
    /// Handles to the persistent objects, found by name or created in OnEnable.
    /// </summary>
    GameObject languageController;
    GameObject bgMusic;
    GameObject adsController;

    private void OnEnable()
    {
        // Looks up by name first so a copy kept from an earlier scene is reused instead of
        // duplicated; the rename below drops Unity's "(Clone)" suffix so this lookup matches next
        // time.
        languageController = GameObject.Find("LanguagesController");
        if (languageController == null)
        {
            languageController = Instantiate(languageControllerPrefab, Vector2.zero, Quaternion.identity);
            languageController.name = "LanguagesController";
        }

        bgMusic = GameObject.Find("BgMusic");
        if (bgMusic == null)
        {
            bgMusic = Instantiate(bgMusicPrefab, Vector2.zero, Quaternion.identity);
            bgMusic.name = "BgMusic";
        }

        adsController = GameObject.Find("AdsController");
        if (adsController == null)
        {
            adsController = Instantiate(adsControllerPrefab, Vector2.zero, Quaternion.identity);
            adsController.name = "AdsController";
        }

        // Keeps all three objects alive when LevelBtn loads the "Game" scene.
        DontDestroyOnLoad(bgMusic);
        DontDestroyOnLoad(languageController);
        DontDestroyOnLoad(adsController);
    }

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so this branch runs only on the first launch. It
        // unlocks level 0, grants 100 money and 5 lives, and records the time from which lives
        // refill.
        if(PlayerPrefs.GetInt("firstTime") == 0)
        {
            PlayerPrefs.SetInt("level0", 1);
            PlayerPrefs.SetInt("money", 100);
            PlayerPrefs.SetInt("live", 5);
            PlayerPrefs.SetInt("firstTime", 1);

            System.DateTime date = System.DateTime.Now;
            var dateConvert = System.Convert.ToString(date);
            PlayerPrefs.SetString("playDate", dateConvert);

            PlayerPrefs.Save();
        }

        // Pops the first three children of the main panel in one after another, each scale tween
        // lasting ten frame times (about 0.17 s at 60 fps) and the first delayed by 0.3 s.
        LeanTween.scale(screens[0].transform.GetChild(0).GetComponent<RectTransform>(), Vector3.one, 10 * Time.deltaTime).setDelay(0.3f).setOnComplete(() => {

            LeanTween.scale(screens[0].transform.GetChild(1).GetComponent<RectTransform>(), Vector3.one, 10 * Time.deltaTime).setOnComplete(() => {
                LeanTween.scale(screens[0].transform.GetChild(2).GetComponent<RectTransform>(), Vector3.one, 10 * Time.deltaTime);
            });
        });

        moneyText.text = string.Empty + PlayerPrefs.GetInt("money");

        CheckMusicAndSound();

        CheckLevels();

        // After the seeding above, firstTime is always 1 here, so this only skips the refill when
        // no playDate string is stored.
        if(PlayerPrefs.GetInt("firstTime") == 1 && PlayerPrefs.GetString("playDate").Length > 0)
        {
            CheckMinutes();
        }
    }

    /// <summary>
    /// Adds at most one life per call, capped at 5, once 30 minutes have passed since playDate. For
    /// example, with playDate 10:00 and now 10:45 it sets playDate to 10:45 and raises 3 lives to
    /// 4; the 15 extra minutes are not carried over.
    /// </summary>
    void CheckMinutes()
    {
        var dateConvertString = PlayerPrefs.GetString("playDate");
        // Parses the string written by Convert.ToString, so both conversions use the same
        // current-culture date format.
        var dateConvert = System.Convert.ToDateTime(dateConvertString);
        var date = System.DateTime.Now;

        var result = date.Subtract(dateConvert);
        if (result.TotalMinutes >= 30)
        {
            var dateConvert2 = System.Convert.ToString(date);
            PlayerPrefs.SetString("playDate", dateConvert2);

            PlayerPrefs.Save();

            if (PlayerPrefs.GetInt("live") < 5)
            {
                PlayerPrefs.SetInt("live", PlayerPrefs.GetInt("live") + 1);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Public so Purchaser can refresh the label after crediting coins.
    /// </summary>
    public void UpdateMoney()
    {
        moneyText.text = string.Empty + PlayerPrefs.GetInt("money");
    }

    public void PlayBtn()
    {
        // Each pair of moves swaps two panels: the main panel slides 480 units sideways (or 800
        // vertically for the store) while the target panel moves to the origin.
        LeanTween.move(screens[0], new Vector2(-480, 0), 10 * Time.deltaTime);
        LeanTween.move(screens[1], new Vector2(0, 0), 10 * Time.deltaTime);
    }

    public void LevelsCloseBtn()
    {
        LeanTween.move(screens[0], new Vector2(0, 0), 10 * Time.deltaTime);
        LeanTween.move(screens[1], new Vector2(480, 0), 10 * Time.deltaTime);
    }

    public void SettingsBtn()
    {
        LeanTween.move(screens[0], new Vector2(480, 0), 10 * Time.deltaTime);
        LeanTween.move(screens[3], new Vector2(0, 0), 10 * Time.deltaTime);
        CheckMusicAndSound();
    }

    /// <summary>
    /// Toggles the stored flag between 0 and 1. A missing key reads as 0, which CheckMusicAndSound
    /// treats as on.
    /// </summary>
    public void MusicBtn()
    {
        if (PlayerPrefs.GetInt("music") == 0)
        {
            PlayerPrefs.SetInt("music", 1);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt("music", 0);
            PlayerPrefs.Save();
        }

        CheckMusicAndSound();
    }

    public void SoundBtn()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt("sound", 0);
            PlayerPrefs.Save();
        }

        CheckMusicAndSound();
    }

    /// <summary>
    /// Maps flag 0 to on and anything else to off. Only music changes audio, by muting the BgMusic
    /// source; the sound flag just swaps the icon on child 4 of the settings panel.
    /// </summary>
    void CheckMusicAndSound()
    {
        if(PlayerPrefs.GetInt("music") == 0)
        {
            screens[3].transform.GetChild(3).GetComponent<Image>().sprite = musicOn;

            bgMusic.GetComponent<AudioSource>().mute = false;
        }else
        {
            screens[3].transform.GetChild(3).GetComponent<Image>().sprite = musicOff;

            bgMusic.GetComponent<AudioSource>().mute = true;
        }

        if (PlayerPrefs.GetInt("sound") == 0)
        {
            screens[3].transform.GetChild(4).GetComponent<Image>().sprite = soundOn;
        }
        else
        {
            screens[3].transform.GetChild(4).GetComponent<Image>().sprite = soundOff;
        }
    }

    public void SettingsCloseBtn()
    {
        LeanTween.move(screens[0], new Vector2(0, 0), 10 * Time.deltaTime);
        LeanTween.move(screens[3], new Vector2(-480, 0), 10 * Time.deltaTime);
    }

    public void StoreBtn()
    {
        LeanTween.move(screens[0], new Vector2(0, -800), 10 * Time.deltaTime);
        LeanTween.move(screens[2], new Vector2(0, 0), 10 * Time.deltaTime);
    }

    public void StoreCloseBtn()
    {
        LeanTween.move(screens[0], new Vector2(0, 0), 10 * Time.deltaTime);
        LeanTween.move(screens[2], new Vector2(0, 800), 10 * Time.deltaTime);
    }

    /// <summary>
    /// Stores the chosen level before loading the scene, presumably for the Game scene to read.
    /// </summary>
    public void LevelBtn(int id)
    {
        PlayerPrefs.SetInt("currentLevel", id);
        PlayerPrefs.Save();
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Walks the level buttons under the levels panel's nested child, using each button's index i
    /// as the "level" + i key and showing i + 1 as its label. State 0 disables the button and
    /// clears its label, 1 and 2 enable it with different sprites and black or white text, and any
    /// other value leaves the button as it is.
    /// </summary>
    void CheckLevels()
    {
        GameObject childObjects = screens[1].transform.GetChild(4).GetChild(0).GetChild(0).gameObject;

        for (int i = 0; i < childObjects.transform.childCount; i++)
        {
            if (PlayerPrefs.GetInt("level" + i) == 0)
            {
                childObjects.transform.GetChild(i).GetComponent<Button>().interactable = false;
                childObjects.transform.GetChild(i).GetComponent<Image>().sprite = levelSprites[0];
                childObjects.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = string.Empty;
            }else if (PlayerPrefs.GetInt("level" + i) == 1)
            {
                childObjects.transform.GetChild(i).GetComponent<Button>().interactable = true;
                childObjects.transform.GetChild(i).GetComponent<Image>().sprite = levelSprites[1];
                childObjects.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = string.Empty + (i + 1);
                childObjects.transform.GetChild(i).GetChild(0).GetComponent<Text>().color = Color.black;
            }
            else if (PlayerPrefs.GetInt("level" + i) == 2)
            {
                childObjects.transform.GetChild(i).GetComponent<Button>().interactable = true;
                childObjects.transform.GetChild(i).GetComponent<Image>().sprite = levelSprites[2];
                childObjects.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = string.Empty + (i + 1);
                childObjects.transform.GetChild(i).GetChild(0).GetComponent<Text>().color = Color.white;
            }
        }
    }

    public void WatchVideoBtn()
    {
        adsController.GetComponent<AdsController>().WatchVideo();
    }

    /// <summary>
    /// Spends 100 money to set lives to 5, not to add 5. With 150 money and 2 lives the result is
    /// 50 money and 5 lives; with under 100 money nothing happens.
    /// </summary>
    public void Buy5xLive()
    {
        if (PlayerPrefs.GetInt("money") >= 100)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 100);
            PlayerPrefs.SetInt("live", 5);
            PlayerPrefs.Save();
            UpdateMoney();
        }
    }
}
