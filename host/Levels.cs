using UnityEngine;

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
        GameObject go = Node(name, parent, typeof(BoxCollider2D));
        go.transform.position = new Vector3(x, y, 0);
        go.GetComponent<BoxCollider2D>().size = new Vector2(w, h);
        return go;
    }

    /// <summary>Colliders "True" and "Wrong": a tap on True wins, on Wrong costs a life.</summary>
    static void TrueOrWrong(Transform level)
    {
        Box("True", level, 1, 0);
        Box("Wrong", level, -1, 0);
    }

    static void BuildLevel(int number, Transform level, LevelController levelController)
    {
        switch (number)
        {
            case 11:
            case 19:
            case 45:
            case 50:
                TrueOrWrong(level);
                break;
        }
    }
}
