/*
 * Builds the Menu and Game scenes in code for Engine to load by name. BuildMenu and BuildGame each
 * make a camera and a controller object, then make UI panels and wire them into the controller's
 * fields. The child order of each panel fixes the indexes the scripts reach. Panels are placed at
 * the root, and those not in use are parked away from the origin or left inactive. BuildGame reads
 * currentLevel from PlayerPrefs and builds only that level, through BuildLevel.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Menu and Game scenes in code, in place of the scene files the engine loads on a
/// phone: only the objects, indexes and components the scripts reach.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Menu", BuildMenu);
        Engine.RegisterScene("Game", BuildGame);
    }

    /// <summary>
    /// Components are added when the object is constructed. A null parent leaves the object at the
    /// scene root.
    /// </summary>
    public static GameObject Node(string name, Transform parent, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        go.transform.SetParent(parent);
        return go;
    }

    /// <summary>
    /// RectTransform comes first so that UI nodes get one, followed by the listed components.
    /// </summary>
    public static GameObject Ui(string name, Transform parent, params Type[] components)
    {
        return Node(name, parent, new[] { typeof(RectTransform) }.Concat(components).ToArray());
    }

    /// <summary>A UI Text that the language file fills at Start.</summary>
    static Text Label(string name, Transform parent, string word)
    {
        // Only the LanguageWord key is set here, and the Text stays empty.
        GameObject go = Ui(name, parent, typeof(Text), typeof(LanguageWord));
        go.GetComponent<LanguageWord>().word = word;
        return go.GetComponent<Text>();
    }

    /// <summary>
    /// Screens sit at the root. Player.Show treats anchored positions at |x| ≥ 480 or |y| ≥ 800 as
    /// off the screen.
    /// </summary>
    static RectTransform Screen(string name, float x, float y, bool active = true)
    {
        GameObject go = Ui(name, null);
        go.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
        go.SetActive(active);
        return go.GetComponent<RectTransform>();
    }

    static void Camera()
    {
        // The camera sits at z = -10, in front of level objects at z = 0 and z = 1.
        new GameObject("Main Camera", typeof(Camera)).transform.position = new Vector3(0, 0, -10);
    }

    static GameObject Prefab(string name, Type component) => Engine.Prefab(new GameObject(name, component));

    /// <summary>
    /// A sprite with only a name, which Player.Show prints.
    /// </summary>
    static Sprite Sprite(string name) => new Sprite { name = name };

    static void BuildMenu()
    {
        Camera();
        GameObject controller = new GameObject("MenuController", typeof(Menu), typeof(Purchaser));
        Menu menu = controller.GetComponent<Menu>();

        RectTransform main = Screen("Main", 0, 0);
        // All three are scaled to zero. Buttons is child 2 and holds the settings and store
        // labels.
        foreach (string part in new[] { "Title", "PlayButton", "Buttons" }) Ui(part, main).transform.localScale = Vector3.zero;
        Label("SettingsLabel", main.GetChild(2), "settings");
        Label("StoreLabel", main.GetChild(2), "store");

        // Levels is parked at x = 480, Store at y = 800 and Settings at x = -480, so only Main
        // starts at the origin.
        RectTransform levels = Screen("Levels", 480, 0);
        Label("Title", levels, "levels");
        Ui("CloseButton", levels);
        Ui("Background", levels);
        Ui("Frame", levels);
        Transform content = Ui("Content", Ui("Viewport", Ui("ScrollView", levels).transform).transform).transform;
        // Each of LevelButton1 to LevelButton50 has a Button, an Image and a child Text, inside
        // ScrollView/Viewport/Content.
        for (int i = 0; i < 50; i++) Ui("Text", Ui("LevelButton" + (i + 1), content, typeof(Button), typeof(Image)).transform, typeof(Text));

        RectTransform store = Screen("Store", 0, 800);
        Label("Title", store, "store");
        Label("LivesButton", store, "fulllive");
        Label("VideoButton", store, "watchvideo");
        Label("CloseButton", store, "close");

        RectTransform settings = Screen("Settings", -480, 0);
        Label("Title", settings, "settings");
        Label("MusicLabel", settings, "music");
        Label("SoundLabel", settings, "sound");
        Ui("MusicButton", settings, typeof(Image));
        Ui("SoundButton", settings, typeof(Image));
        Label("CloseButton", settings, "close");

        // The order of this array is the order in which Player.Show lists the panels.
        menu.screens = new[] { main, levels, store, settings };
        // Coins is a root object, outside every panel.
        menu.moneyText = Ui("Coins", null, typeof(Text)).GetComponent<Text>();
        // The three level sprites go in the order locked, open, solved.
        menu.levelSprites = new[] { Sprite("levelLocked"), Sprite("levelOpen"), Sprite("levelSolved") };
        menu.musicOn = Sprite("musicOn");
        menu.musicOff = Sprite("musicOff");
        menu.soundOn = Sprite("soundOn");
        menu.soundOff = Sprite("soundOff");
        menu.languageControllerPrefab = Prefab("LanguagesController", typeof(LanguagesController));
        menu.bgMusicPrefab = Prefab("BgMusic", typeof(AudioSource));
        menu.adsControllerPrefab = Prefab("AdsController", typeof(AdsController));
    }

    /// <summary>The clue and solution panels: child 4 the offer, 5 the answer, 6 to 8 the buttons.</summary>
    static RectTransform OfferPanel(string name, string title)
    {
        // The panel starts inactive and parked at y = 800. Adding or removing a child before Offer
        // shifts every documented index.
        RectTransform panel = Screen(name, 0, 800, false);
        Label("Title", panel, title);
        Ui("Background", panel);
        Ui("Icon", panel);
        Ui("Frame", panel);
        Transform offer = Ui("Offer", panel).transform;
        // Info, PriceLabel and CoinsLabel are offer children 0 to 2, and PriceIcon, CoinsIcon,
        // Price and Coins follow at 3 to 6.
        foreach (string part in new[] { "Info", "PriceLabel", "CoinsLabel" }) Ui(part, offer, typeof(Text));
        Ui("PriceIcon", offer);
        Ui("CoinsIcon", offer);
        Ui("Price", offer, typeof(Text));
        Ui("Coins", offer, typeof(Text));
        Ui("Text", Ui("Answer", panel).transform, typeof(Text));
        Label("YesButton", panel, "yes");
        Label("NoButton", panel, "no");
        Label("OkeyButton", panel, "okey");
        return panel;
    }

    static void BuildGame()
    {
        Camera();
        // BuildLevel receives the LevelController from this same object.
        GameObject controller = new GameObject("GameController", typeof(LevelController), typeof(GameController), typeof(AudioSource));
        GameController game = controller.GetComponent<GameController>();

        // Correct and Wrong are centred but inactive. Completed, Pause and NoLives are inactive
        // and parked at y = 800.
        RectTransform correct = Screen("Correct", 0, 0, false);
        RectTransform completed = Screen("Completed", 0, 800, false);
        Ui("Background", completed);
        Ui("Icon", completed);
        Ui("LevelText", completed, typeof(Text));
        Label("TimeLabel", completed, "time");
        Ui("Clock", completed);
        Ui("TimeText", completed, typeof(Text));
        Label("MenuButton", completed, "menu");
        Ui("RestartButton", completed);
        Ui("NextButton", completed, typeof(Button));
        RectTransform wrong = Screen("Wrong", 0, 0, false);
        RectTransform pause = Screen("Pause", 0, 800, false);
        Label("Title", pause, "pause");
        Label("ContinueButton", pause, "continueText");
        Label("MenuButton", pause, "menu");
        RectTransform noLives = Screen("NoLives", 0, 800, false);
        Label("Title", noLives, "nolive");
        Label("LivesButton", noLives, "fulllive");
        Label("VideoButton", noLives, "watchvideo");
        Label("MenuButton", noLives, "menu");
        // Decor4 to Decor7 fill children 4 to 7, so Coins lands at 8.
        for (int i = 4; i < 8; i++) Ui("Decor" + i, noLives);
        Ui("Coins", noLives, typeof(Text));
        // In this array Clue sits at index 3 and Solution at index 5.
        game.screens = new[] { correct, completed, wrong, OfferPanel("Clue", "clue"), pause, OfferPanel("Solution", "solution"), noLives };

        game.heartParent = Ui("Hearts", null).transform;
        // Five white hearts, each of which Player.Show prints as "#".
        for (int i = 0; i < 5; i++) Ui("Heart", game.heartParent, typeof(Image)).GetComponent<Image>().color = Color.white;

        game.levelParent = new GameObject("Levels").transform;
        for (int i = 0; i < 50; i++)
        {
            // All 50 levels start inactive. Each has a Text and a LanguageWord with the key
            // "requests-" plus its 0-based index.
            GameObject level = Node("Level" + (i + 1), game.levelParent, typeof(Text), typeof(LanguageWord));
            level.GetComponent<LanguageWord>().word = "requests-" + i;
            level.SetActive(false);
        }
        // GetInt gives 0 when the key is unset. Only this one level is built, and an index outside
        // 0 to 49 builds none.
        int current = PlayerPrefs.GetInt("currentLevel");
        if (current >= 0 && current < 50) BuildLevel(current + 1, game.levelParent.GetChild(current), controller.GetComponent<LevelController>());

        // The clips carry only a name.
        game.wrongClip = new AudioClip { name = "wrong" };
        game.correctClip = new AudioClip { name = "correct" };
        game.languageControllerPrefab = Prefab("LanguagesController", typeof(LanguagesController));
        game.bgMusicPrefab = Prefab("BgMusic", typeof(AudioSource));
        game.adsControllerPrefab = Prefab("AdsController", typeof(AdsController));
    }
}
