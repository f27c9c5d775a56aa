/*
 * Builds, in code, the object tree of the one level the Game scene opens. BuildLevel chooses a
 * case by the 1-based level number and calls small helpers: Box makes colliders, Sprite makes
 * sprite holders, Parts adds placeholders, Hidden deactivates, and Board, Counter, Keypad and
 * TrueOrWrong build shared layouts. The order of creation sets every child index, so Parts fills
 * the gaps before an object that the level code reaches by index. Positions are world coordinates,
 * set after parenting.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The trees of the levels: under the level object L, only the named and indexed objects,
/// colliders and components its coroutine reaches (see shared levels.md), placed so the puzzle can
/// be won as the code decides. No art.
/// </summary>
public static partial class Scenes
{
    /// <summary>A world object with a box collider of w x h units centred on (x, y).</summary>
    public static GameObject Box(string name, Transform parent, float x, float y, float w = 1, float h = 1)
    {
        // The object is parented first and then placed, so (x, y) is a world position whatever the
        // parent's own position is.
        GameObject go = Node(name, parent, typeof(BoxCollider2D));
        go.transform.position = new Vector3(x, y, 0);
        // The size is in collider units: the defaults give a 1 x 1 box and Keypad's 0.9 leaves a
        // gap between keys one unit apart.
        go.GetComponent<BoxCollider2D>().size = new Vector2(w, h);
        return go;
    }

    /// <summary>
    /// Only a SpriteRenderer and the listed components are added, with no collider.
    /// </summary>
    static GameObject Sprite(string name, Transform parent, params System.Type[] components)
    {
        GameObject go = Node(name, parent, typeof(SpriteRenderer));
        foreach (System.Type t in components) go.AddComponent(t);
        return go;
    }

    /// <summary>Children that only hold a place, so the ones the code reaches sit at their indexes.</summary>
    static void Parts(Transform parent, int count)
    {
        // Each placeholder is an empty object named "Part". A count of 0 adds nothing.
        for (int i = 0; i < count; i++) Node("Part", parent);
    }

    /// <summary>
    /// Returns the same object, so a creation call can be wrapped inline. An inactive object also
    /// hides its children in the hierarchy.
    /// </summary>
    static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>L/0 with a Text at child textIndex, the children before it placeholders.</summary>
    static Transform Board(Transform level, int textIndex, string text = "")
    {
        // Board is L/0 only because every caller creates it before any other child of the level.
        Transform board = Node("Board", level).transform;
        // For example, textIndex 3 adds placeholders 0, 1 and 2, so Count lands at child 3.
        Parts(board, textIndex);
        // The default "" leaves the Keypad entry blank.
        Node("Count", board, typeof(Text)).GetComponent<Text>().text = text;
        return board;
    }

    /// <summary>Minus, Plus and Okey under a count shown at L/0/textIndex.</summary>
    static void Counter(Transform level, int textIndex)
    {
        // The count starts at "0"; Minus, Okey and Plus become level children 1 to 3.
        Board(level, textIndex, "0");
        Box("Minus", level, -1.5f, -3);
        Box("Okey", level, 0, -3);
        Box("Plus", level, 1.5f, -3);
    }

    /// <summary>Keys "1".."9" in rows from (-1, 1), "Remove", "0" and "OK" below; the entry at L/0/2.</summary>
    static void Keypad(Transform level)
    {
        Board(level, 2);
        // (d - 1) % 3 gives the column and the integer (d - 1) / 3 gives the row. d = 1 lands at
        // (-1, 1), d = 5 at (0, 0) and d = 9 at (1, -1).
        for (int d = 1; d <= 9; d++) Box("" + d, level, (d - 1) % 3 - 1, 1 - (d - 1) / 3, 0.9f, 0.9f);
        // This row sits at y = -2, one unit under the 7-8-9 row.
        Box("Remove", level, -1, -2, 0.9f, 0.9f);
        Box("0", level, 0, -2, 0.9f, 0.9f);
        Box("OK", level, 1, -2, 0.9f, 0.9f);
    }

    /// <summary>Colliders "True" and "Wrong": a tap on True wins, on Wrong costs a life.</summary>
    static GameObject TrueOrWrong(Transform level)
    {
        // True is returned so that a caller can add to it, as level 27 adds a Text.
        Box("Wrong", level, -1, -3);
        return Box("True", level, 1, 0);
    }

    /// <summary>
    /// Level numbers 1 to 50 all have a case. Any other number matches none and leaves the level
    /// empty.
    /// </summary>
    static void BuildLevel(int number, Transform level, LevelController levelController)
    {
        switch (number)
        {
            case 1:
                // Children are tears 0, Mask 1 and Wrong 2. Mask has no collider, only a position.
                Sprite("tears", level);
                Node("Mask", level).transform.position = new Vector3(0, -2, 0);
                Box("Wrong", level, 0, -4);
                break;
            case 2:
                Transform pig = Node("Pig", level).transform;
                // pigSleep is a 2 x 2 collider under Pig. PigAwake is a hidden sibling of Pig.
                Box("pigSleep", pig, 0, 0, 2, 2);
                Node("Mask", pig).transform.position = new Vector3(0, -2.6f, 0);
                Hidden(Node("PigAwake", level));
                break;
            case 3:
                // Board is made directly here, not by Board(), so Hole is its child 0 and Count
                // its child 1.
                Transform hole = Node("Hole", Node("Board", level).transform).transform;
                Box("Mousee", hole, 0, 4.3f, 0.8f, 0.8f);
                // hole.parent is the Board, and its count starts at "5".
                Node("Count", hole.parent, typeof(Text)).GetComponent<Text>().text = "5";
                Box("Wrong", level, 2, -4.3f, 0.8f, 0.8f);
                // Mouse has a null parent, so it sits at the scene root, not under the level. It
                // is passed to Engine.Prefab, and what that returns becomes mousePrefab.
                GameObject mouse = Box("Mouse", null, 0, 0, 1.5f, 1.5f);
                mouse.AddComponent<SpriteRenderer>();
                levelController.mousePrefab = Engine.Prefab(mouse);
                break;
            case 4:
            case 23:
            case 26:
                Keypad(level);
                break;
            case 5:
            case 30:
                // Level 30 first adds one placeholder, so its heads sit at indexes 1 and 2. Level
                // 5's heads sit at 0 and 1, and each head gets a ParticleSystem.
                string[] heads = number == 5 ? new[] { "catHead", "dogHead" } : new[] { "Cloud", "Cloud1" };
                if (number == 30) Parts(level, 1);
                Box(heads[0], level, -1, 0).AddComponent<ParticleSystem>();
                Box(heads[1], level, 1, 0).AddComponent<ParticleSystem>();
                if (number == 5)
                {
                    // Only level 5 adds Cat1 and Dog1, hidden, at 2 and 3, and Fence at 4.
                    Hidden(Node("Cat1", level));
                    Hidden(Node("Dog1", level));
                    Node("Fence", level);
                }
                break;
            case 6:
            case 21:
            case 32:
                // The placeholder at 0 is shared. Level 6 puts a hidden Awake at 1 and level 21 a
                // Glass at 1, while 32 adds a second placeholder and Cards at 2. Wrong comes last.
                Parts(level, 1);
                if (number == 6) Hidden(Node("Awake", level));
                if (number == 21) Sprite("Glass", level);
                if (number == 32)
                {
                    Parts(level, 1);
                    Transform cards = Node("Cards", level).transform;
                    // Sorting orders 1, 2 and 3 draw each later card over the earlier ones.
                    for (int i = 0; i < 3; i++) Sprite("Card", cards).GetComponent<SpriteRenderer>().sortingOrder = i + 1;
                }
                Box("Wrong", level, 0, -3);
                break;
            case 7:
                // Counter(level, 3) places the count at L/0/3.
                Counter(level, 3);
                break;
            case 8:
                Counter(level, 2);
                // The two Apples get a Rigidbody2D with no gravity and no collider.
                for (int i = 0; i < 2; i++) Node("Apple", level, typeof(Rigidbody2D)).GetComponent<Rigidbody2D>().gravityScale = 0;
                break;
            case 9:
                Box("mosquito1", level, 2.5f, -2.5f, 0.6f, 0.6f).AddComponent<Rigidbody2D>().gravityScale = 0;
                GameObject background = Box("Bg", level, 0, 0.7f, 2, 2);
                // This overrides Box's z of 0 and puts Bg one unit further along z than the other
                // objects of this level.
                background.transform.position = new Vector3(0, 0.7f, 1);
                Box("electric", level, -2, 3);
                break;
            case 10:
                // Balloons go at x = -2, 0 and 2 as children 0 to 2. Placeholders fill 3 and 4,
                // then the four Pins, which have no colliders, are 5 to 8.
                for (int i = 0; i < 3; i++) Box("Balloon", level, 2 * i - 2, -3);
                Parts(level, 2);
                foreach (float x in new[] { -2, -0.7f, 0.7f, 2 }) Node("Pin", level).transform.position = new Vector3(x, 3, 0);
                break;
            case 11:
            case 19:
            case 43:
            case 45:
            case 50:
                TrueOrWrong(level);
                break;
            case 12:
                // Behind the window: the Raycast takes the smallest z first.
                Box("True", level, 0, 1).transform.position += new Vector3(0, 0, 1);
                // The 2 x 1 WindowPart, at the same x and y, covers the whole 1 x 1 True box in
                // front of it.
                Box("WindowPart", level, 0, 1, 2, 1);
                break;
            case 13:
                // Only the first Door has a collider. The two Door sprites after it have none, and
                // True starts hidden.
                Box("Door", level, -2, 0).AddComponent<SpriteRenderer>();
                Sprite("Door", level);
                Sprite("Door", level);
                Hidden(Box("True", level, 0, -3));
                break;
            case 14:
                Box("True", level, 0, 0);
                break;
            case 15:
                Parts(level, 1);
                // Box here is a plain object with no collider. Elephant's 2 x 2 collider spans x
                // from -0.5 to 1.5.
                Node("Box", level).transform.position = new Vector3(-0.5f, 0, 0);
                Box("Elephant", level, 0.5f, 0, 2, 2);
                break;
            case 16:
            case 22:
            case 25:
            case 28:
            case 47:
                // These counters show their count at L/0/2.
                Counter(level, 2);
                break;
            case 17:
                Parts(level, 2);
                // Sky and Sea sit at 2 and 3 and have no collider, and True comes at 4.
                Sprite("Sky", level);
                Sprite("Sea", level);
                Box("True", level, 0, 0);
                break;
            case 18:
                Box("True", level, 0, -2);
                Box("A", level, -2, 2);
                Box("C", level, 2, 2);
                break;
            case 20:
                // Lambs go at x = -2, 0 and 2 along y = 3. True is a hidden child of LambLast at
                // world (0, -3).
                for (int i = 0; i < 3; i++) Box("Lamb", level, 2 * i - 2, 3);
                Hidden(Box("True", Box("LambLast", level, 0, 0, 1.5f, 1.5f).transform, 0, -3));
                Box("Wrong", level, 2, -3);
                break;
            case 24:
                Counter(level, 2);
                // Check is a hidden child of a True that sits above the counter row.
                Hidden(Node("Check", Box("True", level, 0, 2).transform));
                break;
            case 27:
                TrueOrWrong(level).AddComponent<Text>();
                break;
            case 29:
                // Board(level, 0) puts Count at L/0/0, and Numbers becomes the Board's child 1.
                Transform numbers = Node("Numbers", Board(level, 0)).transform;
                Box("One", numbers, -1, 0);
                Box("Two", numbers, 0, 0);
                Box("Three", numbers, 1, 0);
                break;
            case 31:
                // Cube is a gravity-free Rigidbody2D with no collider, under the True box.
                Node("Cube", Box("True", level, 0, 0).transform, typeof(Rigidbody2D)).GetComponent<Rigidbody2D>().gravityScale = 0;
                Box("New Sprite", level, 0, 3);
                Box("Wrong", level, 2, -3);
                break;
            case 33:
                Parts(level, 2);
                Box("True", level, 0, 0).AddComponent<SpriteRenderer>();
                Box("Wrong", level, 0, -3);
                break;
            case 34:
                Box("Wrong", level, 0, -3);
                break;
            case 35:
                Parts(level, 2);
                // Two objects are both named True, at indexes 2 and 4, on either side of Tomato.
                // Wrong is at the top.
                Box("True", level, 1, -3);
                Box("Tomato", level, 0, -3);
                Box("True", level, 2, -3);
                Box("Wrong", level, 0, 3);
                break;
            case 36:
                // Five placeholders push the two Trues to 5 and 6, and Wrong to 7.
                Parts(level, 5);
                Box("True", level, -1, 0);
                Box("True", level, 1, 0);
                Box("Wrong", level, 0, -3);
                break;
            case 37:
                Box("True", level, 1, 0);
                Box("Wrong", level, 0, -3);
                break;
            case 38:
                Parts(level, 2);
                Transform stars = Node("Stars", level).transform;
                // The three Trues under Stars go at x = -1, 0 and 1. Stars itself is level child
                // 2.
                for (int i = 0; i < 3; i++) Box("True", stars, i - 1, 0);
                break;
            case 39:
                Board(level, 0);
                Box("Small", level, -1, -2, 0.5f, 0.5f);
                Box("Small", level, 1, -2, 0.5f, 0.5f);
                // i - 1.5 gives x = -1.5, -0.5, 0.5 and 1.5 for the four Big keys.
                for (int i = 0; i < 4; i++) Box("Big", level, i - 1.5f, 1, 0.9f, 0.9f);
                break;
            case 40:
                Transform boxes = Node("Boxes", level).transform;
                Parts(boxes, 1);
                // Boxes holds a placeholder at 0, then Box1, True and Box3 at 1 to 3. Each of
                // those has its own placeholder at 0 and a Text at 1.
                foreach ((string name, float x) in new[] { ("Box1", -1.5f), ("True", 0f), ("Box3", 1.5f) })
                {
                    Transform box = Box(name, boxes, x, 0).transform;
                    Parts(box, 1);
                    Node("Text", box, typeof(Text));
                }
                // Child 2 is the box named True, which gets the Image.
                boxes.GetChild(2).gameObject.AddComponent<Image>();
                break;
            case 41:
                Parts(level, 2);
                Box("Yellow", level, -1, -2).AddComponent<SpriteRenderer>();
                Box("Blue", level, 1, -2).AddComponent<SpriteRenderer>();
                Box("Wrong", level, 0, 2);
                break;
            case 42:
                Box("True1", level, -1, 0);
                Box("True2", level, 1, 0);
                break;
            case 44:
                // The first Count is at L/0/1. The next two lines add two more Texts, also named
                // Count, at L/0/2 and L/0/3.
                Board(level, 1);
                Node("Count", level.GetChild(0), typeof(Text));
                Node("Count", level.GetChild(0), typeof(Text));
                TrueOrWrong(level);
                break;
            case 46:
                // Note holds Question at 0, placeholders at 1 and 2, and a hidden Order at 3. Okey
                // is a level child, outside Note.
                Transform note = Node("Note", level).transform;
                Node("Question", note, typeof(Text));
                Parts(note, 2);
                Transform order = Hidden(Node("Order", note)).transform;
                Box("One", order, -1, 0);
                Box("Two", order, 0, 0);
                Box("Three", order, 1, 0);
                Box("Okey", level, 0, -3);
                break;
            case 48:
                // Turtle at 2 is a sprite with no collider, Invisible at 3 is a collider only, and
                // Wrong is at 4.
                Parts(level, 2);
                Sprite("Turtle", level);
                Box("Invisible", level, 0, 0);
                Box("Wrong", level, 0, -3);
                break;
            case 49:
                // This gives Part 0, a hidden Sun at 1, Clouds at 2 with no collider, and
                // placeholders at 3 to 5. Cloud1 and Cloud2 are 6 and 7, and Wrong is 8.
                Parts(level, 1);
                Hidden(Node("Sun", level));
                Node("Clouds", level);
                Parts(level, 3);
                Box("Cloud1", level, -2, 1);
                Box("Cloud2", level, 2, 2);
                Box("Wrong", level, 0, -3);
                break;
        }
    }
}
