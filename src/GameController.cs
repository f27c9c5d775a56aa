/*
 * Runs one level scene of a puzzle game. It makes sure the persistent language, music and ads
 * objects exist, then Start reads the saved level and lives from PlayerPrefs, activates that
 * level's child under levelParent and starts the matching LevelController coroutine. Wrong answers
 * go through ReduceLife and right ones through Completed; both set statu to Wait, animate result
 * panels with LeanTween and write progress back to PlayerPrefs. The pause, clue and solution
 * buttons open their panels only while statu is Ready. Any change of level or lives takes effect
 * by reloading the "Game" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

    /// <summary>
    /// Ready lets the pause, clue and solution buttons open their panels; Wait blocks them while a
    /// panel or a result sequence is on screen.
    /// </summary>
    public enum Statu {
        Ready,
        Wait
    }

    public static GameController Instance;
    public Statu statu;
    public Transform levelParent;
    /// <summary>
    /// Panels are addressed by index: 0 and 2 are flashed on a right and a wrong answer, 1 gets the
    /// completion text, 3 is the clue panel, 4 the pause panel, 5 the solution panel and 6 the
    /// out-of-lives panel, which shows the money count at child 8.
    /// </summary>
    public RectTransform[] screens;
    public Transform heartParent;
    /// <summary>
    /// Zero-based, so level 0 activates child 0 of levelParent and runs Level1.
    /// </summary>
    public int currentLevel;
    /// <summary>
    /// Loaded from the "live" key; it is also the number of hearts under heartParent left in their
    /// own colour.
    /// </summary>
    public int lifeCount;

    public AudioClip wrongClip;
    public AudioClip correctClip;


    private LevelController levelController;

    public GameObject languageControllerPrefab;
    public GameObject bgMusicPrefab;
    public GameObject adsControllerPrefab;

    private GameObject languageController;
    private GameObject bgMusic;
    private GameObject adsController;

    /// <summary>
    /// OnEnable runs before Start, so bgMusic is set by the time CheckMusicAndSound uses it. Each
    /// helper object is looked up by name and only created when absent. The clone is given that
    /// name so the next load of this scene finds it instead of making a second copy.
    /// </summary>
    private void OnEnable() {
        languageController = GameObject.Find("LanguagesController");
        if (languageController == null) {
            languageController = Instantiate(languageControllerPrefab, Vector2.zero, Quaternion.identity);
            languageController.name = "LanguagesController";
        }

        bgMusic = GameObject.Find("BgMusic");
        if (bgMusic == null) {
            bgMusic = Instantiate(bgMusicPrefab, Vector2.zero, Quaternion.identity);
            bgMusic.name = "BgMusic";
        }
        adsController = GameObject.Find("AdsController");
        if (adsController == null) {
            adsController = Instantiate(adsControllerPrefab, Vector2.zero, Quaternion.identity);
            adsController.name = "AdsController";
        }
        // DontDestroyOnLoad keeps the three objects alive across the scene reloads this class
        // triggers, which is what lets the lookups above find them.
        DontDestroyOnLoad(bgMusic);
        DontDestroyOnLoad(languageController);
        DontDestroyOnLoad(adsController);
    }

    void Start() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with nothing saved this starts on
        // level 0 with 0 lives.
        lifeCount = PlayerPrefs.GetInt("live");
        currentLevel = PlayerPrefs.GetInt("currentLevel");

        levelController = GetComponent<LevelController>();

        // Precondition: levelParent must have a child at index currentLevel, or GetChild throws.
        levelParent.GetChild(currentLevel).gameObject.SetActive(true);

        // CheckLives may already show the out-of-lives panel and set Wait, but its return only
        // leaves CheckLives, so the level coroutine below is still started.
        CheckMusicAndSound();
        CheckLives();
        // Maps the zero-based saved level to the one-based coroutine, e.g. currentLevel 12 starts
        // Level13. A value outside 0 to 49 starts no coroutine. Each coroutine runs on
        // levelController rather than on this component.
        switch (currentLevel) {
            case 0:
                levelController.StartCoroutine(levelController.Level1());
                break;
            case 1:
                levelController.StartCoroutine(levelController.Level2());
                break;
            case 2:
                levelController.StartCoroutine(levelController.Level3());
                break;
            case 3:
                levelController.StartCoroutine(levelController.Level4());
                break;
            case 4:
                levelController.StartCoroutine(levelController.Level5());
                break;
            case 5:
                levelController.StartCoroutine(levelController.Level6());
                break;
            case 6:
                levelController.StartCoroutine(levelController.Level7());
                break;
            case 7:
                levelController.StartCoroutine(levelController.Level8());
                break;
            case 8:
                levelController.StartCoroutine(levelController.Level9());
                break;
            case 9:
                levelController.StartCoroutine(levelController.Level10());
                break;
            case 10:
                levelController.StartCoroutine(levelController.Level11());
                break;
            case 11:
                levelController.StartCoroutine(levelController.Level12());
                break;
            case 12:
                levelController.StartCoroutine(levelController.Level13());
                break;
            case 13:
                levelController.StartCoroutine(levelController.Level14());
                break;
            case 14:
                levelController.StartCoroutine(levelController.Level15());
                break;
            case 15:
                levelController.StartCoroutine(levelController.Level16());
                break;
            case 16:
                levelController.StartCoroutine(levelController.Level17());
                break;
            case 17:
                levelController.StartCoroutine(levelController.Level18());
                break;
            case 18:
                levelController.StartCoroutine(levelController.Level19());
                break;
            case 19:
                levelController.StartCoroutine(levelController.Level20());
                break;
            case 20:
                levelController.StartCoroutine(levelController.Level21());
                break;
            case 21:
                levelController.StartCoroutine(levelController.Level22());
                break;
            case 22:
                levelController.StartCoroutine(levelController.Level23());
                break;
            case 23:
                levelController.StartCoroutine(levelController.Level24());
                break;
            case 24:
                levelController.StartCoroutine(levelController.Level25());
                break;
            case 25:
                levelController.StartCoroutine(levelController.Level26());
                break;
            case 26:
                levelController.StartCoroutine(levelController.Level27());
                break;
            case 27:
                levelController.StartCoroutine(levelController.Level28());
                break;
            case 28:
                levelController.StartCoroutine(levelController.Level29());
                break;
            case 29:
                levelController.StartCoroutine(levelController.Level30());
                break;
            case 30:
                levelController.StartCoroutine(levelController.Level31());
                break;
            case 31:
                levelController.StartCoroutine(levelController.Level32());
                break;
            case 32:
                levelController.StartCoroutine(levelController.Level33());
                break;
            case 33:
                levelController.StartCoroutine(levelController.Level34());
                break;
            case 34:
                levelController.StartCoroutine(levelController.Level35());
                break;
            case 35:
                levelController.StartCoroutine(levelController.Level36());
                break;
            case 36:
                levelController.StartCoroutine(levelController.Level37());
                break;
            case 37:
                levelController.StartCoroutine(levelController.Level38());
                break;
            case 38:
                levelController.StartCoroutine(levelController.Level39());
                break;
            case 39:
                levelController.StartCoroutine(levelController.Level40());
                break;
            case 40:
                levelController.StartCoroutine(levelController.Level41());
                break;
            case 41:
                levelController.StartCoroutine(levelController.Level42());
                break;
            case 42:
                levelController.StartCoroutine(levelController.Level43());
                break;
            case 43:
                levelController.StartCoroutine(levelController.Level44());
                break;
            case 44:
                levelController.StartCoroutine(levelController.Level45());
                break;
            case 45:
                levelController.StartCoroutine(levelController.Level46());
                break;
            case 46:
                levelController.StartCoroutine(levelController.Level47());
                break;
            case 47:
                levelController.StartCoroutine(levelController.Level48());
                break;
            case 48:
                levelController.StartCoroutine(levelController.Level49());
                break;
            case 49:
                levelController.StartCoroutine(levelController.Level50());
                break;
        }
    }
    /// <summary>
    /// Blackens every heart whose index is at least lifeCount: with 5 hearts and 3 lives, children
    /// 3 and 4 turn black.
    /// </summary>
    void CheckLives() {
        for (int i = 0; i < heartParent.childCount; i++) {
            if (i > lifeCount - 1) {
                heartParent.GetChild(i).GetComponent<Image>().color = Color.black;
            }
        }
        // With no lives left, input is blocked, the wrong-answer flash is hidden and the
        // out-of-lives panel slides to the centre showing the saved money.
        if(lifeCount == 0) {
            statu = Statu.Wait;
            screens[2].gameObject.SetActive(false);
            screens[6].gameObject.SetActive(true);
            screens[6].GetChild(8).GetComponent<Text>().text = "" + PlayerPrefs.GetInt("money");
            LeanTween.move(screens[6], new Vector2(0, 0), 1.4f).setEase(LeanTweenType.easeOutBack);
            return;
        }
    }

    /// <summary>
    /// A saved value of 0 means audible and any other value mutes. The background music follows
    /// "music" and every other AudioSource found follows "sound".
    /// </summary>
    void CheckMusicAndSound() {
        if (PlayerPrefs.GetInt("music") == 0) {
            bgMusic.GetComponent<AudioSource>().mute = false;
        }
        else {
            bgMusic.GetComponent<AudioSource>().mute = true;
        }
        // FindObjectsOfType returns only active objects, so sources activated later keep their own
        // mute state.
        AudioSource[] audios = FindObjectsOfType<AudioSource>();
        if (PlayerPrefs.GetInt("sound") == 0) {
            for (int i = 0; i < audios.Length; i++) {
                // The music object is skipped by name, the name OnEnable gives it, so it keeps the
                // "music" setting chosen above.
                if (audios[i].name != "BgMusic") {
                    audios[i].mute = false;
                }
            }
        }
        else {
            for (int i = 0; i < audios.Length; i++) {
                if (audios[i].name != "BgMusic") {
                    audios[i].mute = true;
                }
            }
        }
    }
    /// <summary>
    /// After the decrement lifeCount is the index of the heart just lost: going from 3 to 2 darkens
    /// child 2, the third heart.
    /// </summary>
    public void ReduceLife() {
        statu = Statu.Wait;
        lifeCount -= 1;
        // Written back at once so the next load of the scene reads the reduced count in Start.
        PlayerPrefs.SetInt("live", lifeCount);
        LeanTween.color(heartParent.GetChild(lifeCount).GetComponent<RectTransform>(), Color.black, 0.4f);
        StartCoroutine(ShowWrong());
    }
    
    /// <summary>
    /// Flashes panel 2 with the wrong sound for half a second. It then either shows the
    /// out-of-lives panel, with the same steps as CheckLives, or hides every panel and hands
    /// control back by setting Ready.
    /// </summary>
    IEnumerator ShowWrong() {
        OpenScreen(2);
        GetComponent<AudioSource>().PlayOneShot(wrongClip);
        yield return new WaitForSeconds(0.5f);
        if (lifeCount == 0) {
            statu = Statu.Wait;
            screens[2].gameObject.SetActive(false);
            screens[6].gameObject.SetActive(true);
            screens[6].GetChild(8).GetComponent<Text>().text = "" + PlayerPrefs.GetInt("money");
            LeanTween.move(screens[6], new Vector2(0, 0), 1.4f).setEase(LeanTweenType.easeOutBack);
        }
        else {
            OpenScreen(-1);
            statu = Statu.Ready;
        }
    }
    /// <summary>
    /// Finishing level 4, for example, writes "level4" = 2 and "level5" = 1, and saves before the
    /// completion sequence runs. ShowCompleted never sets statu back to Ready, so pause, clue and
    /// solution stay closed over the completion panel.
    /// </summary>
    public void Completed(string getTime) {
        statu = Statu.Wait;
        PlayerPrefs.SetInt("level" + currentLevel, 2);
        PlayerPrefs.SetInt("level" + (currentLevel + 1), 1);
        PlayerPrefs.Save();
        StartCoroutine(ShowCompleted(getTime));
    }

    /// <summary>
    /// Refreshes the money on the out-of-lives panel from the saved value.
    /// </summary>
    public void UpdateMoney() {
        screens[6].GetChild(8).GetComponent<Text>().text = "" + PlayerPrefs.GetInt("money");
    }

    /// <summary>
    /// Forwards to the AdsController component on the persistent ads object from OnEnable.
    /// </summary>
    public void WatchVideoBtn() {
        adsController.GetComponent<AdsController>().WatchVideo();
    }

    /// <summary>
    /// Costs 100 money and refills lives to 5; with less money nothing happens. Reloading the Game
    /// scene lets Start read the new "live" value and repaint the hearts.
    /// </summary>
    public void BuyLiveBtn() {
        if(PlayerPrefs.GetInt("money") >= 100) {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 100);
            PlayerPrefs.SetInt("live", 5);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Game");
        }
    }

    /// <summary>
    /// Shows panel 0 with the correct sound and waits 0.7 seconds. It then slides in panel 1 with
    /// the heading and the time string passed to Completed. The heading uses currentLevel + 1, so
    /// zero-based level 4 reads as level 5.
    /// </summary>
    IEnumerator ShowCompleted(string getTime) {
        OpenScreen(0);
        GetComponent<AudioSource>().PlayOneShot(correctClip);
        yield return new WaitForSeconds(0.7f);
        OpenScreen(1);
        LeanTween.move(screens[1], new Vector2(0, 0), 1.4f).setEase(LeanTweenType.easeOutBack);
        screens[1].transform.GetChild(2).GetComponent<Text>().text = LanguagesController.Instance.GetWord("level") + " " + (currentLevel + 1) + " " + LanguagesController.Instance.GetWord("completed");
        screens[1].transform.GetChild(5).GetComponent<Text>().text = getTime;
        // Compares the saved level, not the field. Below the last index 49 it advances the saved
        // level so NextBtn's reload starts the next one. On level 49 the saved level stays put and
        // the button at child 8 is made non-interactable instead.
        if (PlayerPrefs.GetInt("currentLevel") < 49) {
            PlayerPrefs.SetInt("currentLevel", currentLevel + 1);
        } else {
            screens[1].transform.GetChild(8).GetComponent<Button>().interactable = false;
        }
    }


    /// <summary>
    /// An id of -1 hides every panel. Any other id shows just that panel and hides the rest; an id
    /// with no panel hides them all.
    /// </summary>
    void OpenScreen(int id) {
        if(id == -1) {
            for (int i = 0; i < screens.Length; i++) {
                screens[i].gameObject.SetActive(false);
            }
            return;
        }
        for (int i = 0; i < screens.Length; i++) {
            if (id == i) {
                screens[i].gameObject.SetActive(true);
            } else {
                screens[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Acts only while Ready, so the pause panel cannot open over a clue or solution panel or
    /// during a result sequence.
    /// </summary>
    public void PauseBtn() {
        if (statu == Statu.Ready) {
            statu = Statu.Wait;
            OpenScreen(4);
            LeanTween.move(screens[4], new Vector2(0, 0), 1.4f).setEase(LeanTweenType.easeOutBack);
        }
    }
    /// <summary>
    /// Sets Ready at once and again when the slide back to y 800 completes. OpenScreen(-1) has
    /// already deactivated the pause panel by then.
    /// </summary>
    public void ContinueBtn() {
        statu = Statu.Ready;
        OpenScreen(-1);
        LeanTween.move(screens[4], new Vector2(0, 800), 1.4f).setEase(LeanTweenType.easeOutBack).setOnComplete(()=> {
            statu = Statu.Ready;
        });
    }

    public void ClueBtn() {
        if(statu == Statu.Ready) {
            statu = Statu.Wait;
            OpenScreen(3);
            LeanTween.move(screens[3], new Vector2(0, 0), 1.4f).setEase(LeanTweenType.easeOutBack);
            // Purchase state is kept per zero-based level, e.g. "level3clue"; a value of 1 means
            // bought and the default 0 means not.
            string clueStr = "level" + currentLevel + "clue";
            // For a bought clue, child 5 shows the text for "clues-N", children 4, 6 and 7 are
            // hidden and child 8 is shown. Otherwise child 4 lists the price and the current
            // money, and children 6 and 7 are shown in place of 8.
            if (PlayerPrefs.GetInt(clueStr) == 1) {

                screens[3].transform.GetChild(4).gameObject.SetActive(false);
                screens[3].transform.GetChild(5).gameObject.SetActive(true);
                screens[3].transform.GetChild(5).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.GetWord("clues-" + (currentLevel));

                screens[3].transform.GetChild(6).gameObject.SetActive(false);
                screens[3].transform.GetChild(7).gameObject.SetActive(false);
                screens[3].transform.GetChild(8).gameObject.SetActive(true);
            } else {
                screens[3].transform.GetChild(4).gameObject.SetActive(true);
                screens[3].transform.GetChild(5).gameObject.SetActive(false);
                screens[3].transform.GetChild(4).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.GetWord("clueInfo");
                screens[3].transform.GetChild(4).GetChild(1).GetComponent<Text>().text = LanguagesController.Instance.GetWord("price") + ": ";
                screens[3].transform.GetChild(4).GetChild(2).GetComponent<Text>().text = LanguagesController.Instance.GetWord("totalMoney") + ": ";
                screens[3].transform.GetChild(4).GetChild(5).GetComponent<Text>().text = "" + Constants.CLUE_PRICE;
                screens[3].transform.GetChild(4).GetChild(6).GetComponent<Text>().text = "" + PlayerPrefs.GetInt("money");

                screens[3].transform.GetChild(6).gameObject.SetActive(true);
                screens[3].transform.GetChild(7).gameObject.SetActive(true);
                screens[3].transform.GetChild(8).gameObject.SetActive(false);
            }
        }
    }
        
    /// <summary>
    /// Charges 25 money and marks this level's clue as bought; with less money the panel stays as
    /// it is. It then switches the panel to the same layout ClueBtn uses for a bought clue.
    /// </summary>
    public void ClueYesBtn() {
        if (PlayerPrefs.GetInt("money") >= 25) {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 25);
            PlayerPrefs.SetInt("level" + currentLevel + "clue", 1);
            PlayerPrefs.Save();

            screens[3].transform.GetChild(4).gameObject.SetActive(false);
            screens[3].transform.GetChild(5).gameObject.SetActive(true);
            screens[3].transform.GetChild(5).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.GetWord("clues-" + (currentLevel));

            screens[3].transform.GetChild(6).gameObject.SetActive(false);
            screens[3].transform.GetChild(7).gameObject.SetActive(false);
            screens[3].transform.GetChild(8).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Hides the panels and slides the clue panel off to y 800. statu becomes Ready only when that
    /// tween completes, so the buttons stay blocked during the slide.
    /// </summary>
    public void ClueNoBtn() {
        OpenScreen(-1);
        LeanTween.move(screens[3], new Vector2(0, 800), 1.4f).setEase(LeanTweenType.easeOutBack).setOnComplete(()=> {
            statu = Statu.Ready;
        });
    }
    /// <summary>
    /// Same closing steps as ClueNoBtn.
    /// </summary>
    public void ClueOkeyBtn() {
        OpenScreen(-1);
        LeanTween.move(screens[3], new Vector2(0, 800), 1.4f).setEase(LeanTweenType.easeOutBack).setOnComplete(() => {
            statu = Statu.Ready;
        });
    }

    /// <summary>
    /// Same flow as ClueBtn, on panel 5 with the "level{N}solution" key, the "solutions-N" text and
    /// SOLUTION_PRICE.
    /// </summary>
    public void SolutionBtn() {
        if (statu == Statu.Ready) {
            statu = Statu.Wait;
            OpenScreen(5);
            LeanTween.move(screens[5], new Vector2(0, 0), 1.4f).setEase(LeanTweenType.easeOutBack);
            string solutionStr = "level" + currentLevel + "solution";
            if (PlayerPrefs.GetInt(solutionStr) == 1) {

                screens[5].transform.GetChild(4).gameObject.SetActive(false);
                screens[5].transform.GetChild(5).gameObject.SetActive(true);
                screens[5].transform.GetChild(5).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.GetWord("solutions-" + (currentLevel));

                screens[5].transform.GetChild(6).gameObject.SetActive(false);
                screens[5].transform.GetChild(7).gameObject.SetActive(false);
                screens[5].transform.GetChild(8).gameObject.SetActive(true);
            } else {
                screens[5].transform.GetChild(4).gameObject.SetActive(true);
                screens[5].transform.GetChild(5).gameObject.SetActive(false);
                screens[5].transform.GetChild(4).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.GetWord("solutionInfo");
                screens[5].transform.GetChild(4).GetChild(1).GetComponent<Text>().text = LanguagesController.Instance.GetWord("price") + ": ";
                screens[5].transform.GetChild(4).GetChild(2).GetComponent<Text>().text = LanguagesController.Instance.GetWord("totalMoney") + ": ";
                screens[5].transform.GetChild(4).GetChild(5).GetComponent<Text>().text = "" + Constants.SOLUTION_PRICE;
                screens[5].transform.GetChild(4).GetChild(6).GetComponent<Text>().text = "" + PlayerPrefs.GetInt("money");

                screens[5].transform.GetChild(6).gameObject.SetActive(true);
                screens[5].transform.GetChild(7).gameObject.SetActive(true);
                screens[5].transform.GetChild(8).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Charges 50 money and marks this level's solution as bought; with less money nothing changes.
    /// It then shows the solution text in the same layout SolutionBtn uses for a bought solution.
    /// </summary>
    public void SolutionYesBtn() {
        if (PlayerPrefs.GetInt("money") >= 50) {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 50);
            PlayerPrefs.SetInt("level" + currentLevel + "solution", 1);
            PlayerPrefs.Save();

            screens[5].transform.GetChild(4).gameObject.SetActive(false);
            screens[5].transform.GetChild(5).gameObject.SetActive(true);
            screens[5].transform.GetChild(5).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.GetWord("solutions-" + (currentLevel));

            screens[5].transform.GetChild(6).gameObject.SetActive(false);
            screens[5].transform.GetChild(7).gameObject.SetActive(false);
            screens[5].transform.GetChild(8).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same closing steps as ClueNoBtn, for panel 5.
    /// </summary>
    public void SolutionNoBtn() {
        OpenScreen(-1);
        LeanTween.move(screens[5], new Vector2(0, 800), 1.4f).setEase(LeanTweenType.easeOutBack).setOnComplete(() => {
            statu = Statu.Ready;
        });
    }
    /// <summary>
    /// Same closing steps as SolutionNoBtn.
    /// </summary>
    public void SolutionOkeyBtn() {
        OpenScreen(-1);
        LeanTween.move(screens[5], new Vector2(0, 800), 1.4f).setEase(LeanTweenType.easeOutBack).setOnComplete(() => {
            statu = Statu.Ready;
        });
    }

    /// <summary>
    /// Leaves for the "Menu" scene; the three objects kept by DontDestroyOnLoad survive the switch.
    /// </summary>
    public void HomeBtn() {
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Stores the level just played again, since ShowCompleted has already moved it forward on
    /// completion (except on the last level), so the reload replays the same level.
    /// </summary>
    public void RestartBtn() {
        PlayerPrefs.SetInt("currentLevel", currentLevel);
        PlayerPrefs.Save();
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Reloads the Game scene. After a completion, ShowCompleted has already advanced the saved
    /// level, so this starts the next one.
    /// </summary>
    public void NextBtn() {
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Steps the saved level up by one, keeping it within 0 to 49, and reloads. At 49 nothing
    /// happens.
    /// </summary>
    public void NextLevel() {
        if(PlayerPrefs.GetInt("currentLevel") < 49) {
            PlayerPrefs.SetInt("currentLevel", PlayerPrefs.GetInt("currentLevel") + 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Game");
        }
    }
    /// <summary>
    /// Steps the saved level down by one, stopping at 0, and reloads. At 0 nothing happens.
    /// </summary>
    public void PrevLevel() {
        if(PlayerPrefs.GetInt("currentLevel") > 0) {
            PlayerPrefs.SetInt("currentLevel", PlayerPrefs.GetInt("currentLevel") - 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Game");
        }
    }
}
