/*
 * Runs the puzzle logic for each level of a touch game. Each public LevelN method is a Unity
 * coroutine that loops once per frame until its puzzle is solved, reading mouse, multi-touch and
 * accelerometer input and reacting to what lies under the pointer. Every loop adds frame time to
 * timer, hit-tests the pointer with a zero-length 2D raycast into the shared hit2D field, and acts
 * on input only while GameController reports the Ready state. A wrong move calls
 * GameController.ReduceLife. A solved puzzle sets the shared completed flag and passes the MM:SS
 * string from totalTime to GameController.Completed. Most level objects are found by fixed child
 * indices under levelParent.GetChild(currentLevel), so the order of the scene hierarchy is part of
 * the contract.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class LevelController : MonoBehaviour
{
    /// <summary>
    /// Prefab that Level3 clones for each running mouse; it needs a SpriteRenderer, because mice
    /// spawned on the left are flipped through it.
    /// </summary>
    public GameObject mousePrefab;
    /// <summary>
    /// Set in Start from the same GameObject; every Level coroutine dereferences it, so none of
    /// them may start before Start has run.
    /// </summary>
    private GameController gameController;
    /// <summary>
    /// Last pointer hit-test result, shared by all coroutines; each loop overwrites it, and
    /// multi-touch levels overwrite it once per new touch, so it only ever describes the most
    /// recent raycast.
    /// </summary>
    private RaycastHit2D hit2D;
    /// <summary>
    /// Private and only ever set to true in this class: once a level succeeds its loop exits, and
    /// any other LevelN started later on the same component would skip its loop entirely.
    /// </summary>
    private bool completed;
    /// <summary>
    /// Intermediate flag used by Level1, Level2 and Level13 to mark that the solving action has
    /// happened; Level1 and Level2 clear it again when they finish, Level13 leaves it set.
    /// </summary>
    private bool preCompleted;
    /// <summary>
    /// Seconds spent in the current level, accumulated from Time.deltaTime on each loop frame
    /// whether or not the state is Ready; it is public and no method of this class resets it.
    /// </summary>
    public float timer = 0;
    private void Start()
    {
        // GetComponent only searches this GameObject, so the GameController must sit on the same
        // object; if it does not, gameController stays null and every level throws on its first
        // access.
        gameController = GetComponent<GameController>();
    }

    /// <summary>
    /// Formats `timer` as "MM:SS". Minutes and the seconds within the minute are floored. For
    /// example, 125.2 gives "02:05".
    /// </summary>
    private string totalTime()
    {
        // Floor, then format with at least two digits; ToString("00") does not cap the value, so
        // 6000 seconds prints as "100:00".
        string minutes = Mathf.Floor(timer / 60).ToString("00");
        string seconds = Mathf.Floor(timer % 60).ToString("00");
        return minutes + ":" + seconds;
    }

    /// <summary>
    /// Input only counts while the game is in the Ready state. This keeps taps during pauses or
    /// other states from costing lives.
    /// </summary>
    private bool IsReady()
    {
        // Read fresh on every call, so a state change made elsewhere takes effect on the very next
        // frame of any level loop.
        if (gameController.statu == GameController.Statu.Ready)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Level 1: tilting the device to acceleration y of 0.9 or more raises the Mask object until it
    /// reaches y = 0, which completes the level. Any release over a collider in Ready state costs a
    /// life, and the tears texture scrolls with the tilt meanwhile.
    /// </summary>
    public IEnumerator Level1()
    {
        // Both objects are looked up by name across the whole scene; if either is missing, the
        // next lines throw before the loop starts.
        GameObject tears = GameObject.Find("tears");
        Transform mask = GameObject.Find("Mask").transform;
        SpriteRenderer sRenderer = tears.GetComponent<SpriteRenderer>();
        // Reading .material gives this renderer its own material instance, so the offset changes
        // below leave the shared material asset untouched.
        Material tearMaterial = sRenderer.material;

        // Integrated scroll distance: it grows by the y acceleration times frame time and is never
        // clamped; e.g. y = 0.5 at 0.02 s per frame adds 0.01 per frame.
        float currentscroll = 0f;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            // A ray of zero length returns whichever collider overlaps the point under the
            // pointer, which is how every level tests what was touched.
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            currentscroll += Input.acceleration.y * Time.deltaTime;
            // The offset is the negated running total, e.g. a total of 0.25 gives an offset of (0,
            // -0.25).
            tearMaterial.mainTextureOffset = new Vector2(0, -currentscroll);
            // Releasing the button over any collider at all counts as a wrong tap; the hit comes
            // from this frame's pointer position.
            if (Input.GetMouseButtonUp(0) && IsReady() && hit2D.collider != null)
            {
                gameController.ReduceLife();
            }
            //Shake
            if (Input.acceleration.y >= 0.9f && preCompleted == false)
            {
                // Latched once, so further tilts are ignored while the mask animation runs.
                preCompleted = true;
            }
            // This inner loop takes over from the frame loop: it yields every frame, so timer
            // stops growing and taps are not checked until the mask has risen.
            while (preCompleted)
            {             
                if (mask.position.y < 0)
                {
                    // The mask's x snaps to 0 and its y rises 0.1 per frame, regardless of frame
                    // time; e.g. from y = -3 it needs about 30 frames.
                    mask.position = new Vector2(0, mask.position.y + 0.1f);
                }
                else
                {
                    // Clearing preCompleted ends the inner loop after this frame's yield, and
                    // completed then ends the outer loop at its next check.
                    preCompleted = false;
                    completed = true;
                    gameController.Completed(totalTime());
                }
                yield return null;
            }
            //Shake

            yield return null;
        }
    }

    /// <summary>
    /// Level 2: holding the pointer on pigSleep lifts the mask 0.02 per frame. Once it reaches y ≥
    /// 0, the first scene group is hidden, the second is shown, and the level completes one second
    /// later. Releasing earlier resets the mask and costs a life.
    /// </summary>
    public IEnumerator Level2()
    {
        // Child 1 of child 0 of the current level root; the scene hierarchy must keep that order.
        Transform maskObj = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(1);
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            // GetMouseButton is true on every held frame, so the mask climbs continuously while
            // the pointer stays on pigSleep; e.g. from -2.6 it needs about 130 frames to reach 0.
            if (Input.GetMouseButton(0) && IsReady() && hit2D.collider != null)
            {
                if (hit2D.collider.name == "pigSleep")
                {
                    maskObj.transform.position = new Vector2(maskObj.transform.position.x, maskObj.transform.position.y + 0.02f);

                    // The preCompleted guard makes the swap happen only once, even if the button
                    // stays down.
                    if (maskObj.position.y >= 0 && preCompleted == false)
                    {
                        preCompleted = true;
                        maskObj.gameObject.SetActive(false);
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).gameObject.SetActive(false);
                        // Hides child 0, which holds the mask, and shows child 1 of the level
                        // root.
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1).gameObject.SetActive(true);
                    }
                }
            }

            // Every release in Ready state puts the mask back to y = -2.6, whether or not it was
            // over pigSleep; the life is only spared once the mask has reached the top.
            if (Input.GetMouseButtonUp(0) && IsReady())
            {
                maskObj.transform.position = new Vector2(maskObj.transform.position.x, -2.6f);
                if (preCompleted == false)
                {
                    gameController.ReduceLife();
                }
            }

            // Runs at most once: it waits one second, then clears preCompleted, so the loop ends
            // right after completing.
            while (preCompleted)
            {
                yield return new WaitForSeconds(1.0f);
                preCompleted = false;
                completed = true;
                gameController.Completed(totalTime());
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 3: mice cross the screen one at a time from a random side. Five hits on Mouse or
    /// Mousee complete the level, while tapping any other collider costs a life. Whatever was
    /// tapped is destroyed.
    /// </summary>
    public IEnumerator Level3()
    {
        // Picks up a pre-placed object named Mouse, if there is one; with side 0 and speed 0 it
        // stays still until it is tapped.
        GameObject mouseObj = GameObject.Find("Mouse");
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(1).GetComponent<Text>();
        // Direction of the current mouse: 0 spawns at x = 4 and moves left, 1 spawns flipped at x
        // = -4 and moves right.
        int side = 0;
        // Hits still needed; it is shown in countText and decremented only by correct taps.
        int mouseCount = 5;
        // World units moved per frame, not per second, so the mouse's speed on screen depends on
        // the frame rate.
        float speed = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            //Move

            if (mouseObj == null && mouseCount > 0)
            {
                // A new mouse is made only when none exists; a destroyed mouse compares equal to
                // null through Unity's object equality, which is what triggers the next spawn.
                float randomScale = Random.Range(0.3f, 0.65f);
                // With integer bounds, Random.Range excludes the upper bound, so side is 0 or 1.
                side = Random.Range(0, 2);
                // When one hit is left and the container at child 0 of child 0 still has children,
                // no mouse is spawned this frame.
                if (mouseCount == 1 && gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(0).childCount > 0)
                {
                }
                else
                {
                    if (side == 0)
                    {
                        // Spawns on the right, at a random height between -3 and 3.
                        mouseObj = Instantiate(mousePrefab, new Vector2(4, Random.Range(-3f, 3f)), Quaternion.identity);
                        mouseObj.name = "Mouse";
                    }
                    else
                    {
                        mouseObj = Instantiate(mousePrefab, new Vector2(-4, Random.Range(-3f, 3f)), Quaternion.identity);
                        mouseObj.name = "Mouse";
                        mouseObj.GetComponent<SpriteRenderer>().flipX = true;
                    }

                    // Picked per mouse; e.g. 0.15 per frame crosses from x = 4 to -4.7 in 58
                    // frames.
                    speed = Random.Range(0.1f, 0.17f);
                    // Uniform scale between 0.3 and 0.65 on both axes, so mice differ in size.
                    mouseObj.transform.localScale = new Vector2(randomScale, randomScale);
                }

            }

            if (mouseObj != null)
            {
                if (side == 0)
                {
                    mouseObj.transform.position = new Vector2(mouseObj.transform.position.x - speed, mouseObj.transform.position.y);
                    // A mouse is destroyed at x = -4.7 or 4.7; once destruction completes, the
                    // null test above spawns a replacement.
                    if (mouseObj.transform.position.x <= -4.7f)
                    {
                        Destroy(mouseObj);
                    }
                }
                else
                {
                    mouseObj.transform.position = new Vector2(mouseObj.transform.position.x + speed, mouseObj.transform.position.y);
                    if (mouseObj.transform.position.x >= 4.7f)
                    {
                        Destroy(mouseObj);
                    }
                }
            }

            //Move
            if (Input.GetMouseButtonDown(0) && IsReady() && hit2D.collider != null)
            {
                // Both names count as a mouse hit.
                if (hit2D.collider.name == "Mouse" || hit2D.collider.name == "Mousee")
                {
                    mouseCount--;
                    // Concatenating with an empty string turns the int into its text, e.g. 3
                    // becomes "3".
                    countText.text = "" + mouseCount;
                    if (mouseCount == 0)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                else
                {
                    gameController.ReduceLife();
                }

                // Destroy runs for right and wrong targets alike, so a wrong tap also removes the
                // object tapped; after a mouse is hit, mouseObj becomes null and a new mouse
                // spawns.
                Destroy(hit2D.collider.gameObject);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 4: a keypad built from colliders named 0 to 9, Remove and OK. Pressing OK with exactly
    /// 51181 entered completes the level; OK with any other entry costs a life.
    /// </summary>
    public IEnumerator Level4()
    {
        // The display text at child 2 of child 0 doubles as the input buffer.
        Text numberText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                // Each digit collider appends its own name to the entry.
                if (hit2D.collider.name == "0" || hit2D.collider.name == "1" || hit2D.collider.name == "2" || hit2D.collider.name == "3" || hit2D.collider.name == "4" || hit2D.collider.name == "5" || hit2D.collider.name == "6" || hit2D.collider.name == "7" || hit2D.collider.name == "8" || hit2D.collider.name == "9")
                {
                    // Entry stops at seven characters; further digit taps are ignored rather than
                    // penalised.
                    if (numberText.text.Length < 7)
                    {
                        numberText.text = numberText.text + hit2D.collider.name;
                    }
                }
                else if (hit2D.collider.name == "Remove")
                {
                    // Remove clears the whole entry, not just the last digit.
                    numberText.text = string.Empty;
                }
                else if (hit2D.collider.name == "OK")
                {
                    // This is a string comparison, so leading zeros matter and an empty entry
                    // fails.
                    if (numberText.text == "51181")
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 5: two fingers, one on catHead and one on dogHead, spread apart to push the cat to x ≤
    /// -1.45 while the dog mirrors it. The level then swaps in the alternate cat and dog sprites. A
    /// single touch that ends resets both animals and costs a life.
    /// </summary>
    public IEnumerator Level5()
    {
        // Each flag latches when a touch begins on the matching head; both clear only when every
        // finger is lifted.
        bool catPressed = false, dogPressed = false;
        // newPos keeps the cat's target x across frames; catPos is the start position used for
        // resets.
        Vector2 newPos = Vector2.zero, catPos = Vector2.zero;

        // Children 0 to 3 of the level root are the cat, the dog and their replacements; child 4
        // is hidden on success.
        Transform cat = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0);
        Transform dog = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1);
        Transform cat1 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2);
        Transform dog1 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(3);
        newPos = cat.position;
        catPos = cat.position;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            if (IsReady())
            {
                // Only exactly two touches drive the spread; three or more fall through every
                // branch and are ignored.
                if (Input.touchCount == 2)
                {
                    Touch firstTouch = Input.GetTouch(0);
                    Touch secondTouch = Input.GetTouch(1);
                    if (firstTouch.phase == TouchPhase.Began)
                    {
                        // Each touch is hit-tested only on the frame it begins.
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(firstTouch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "catHead")
                            {
                                catPressed = true;
                            }
                            else if (hit2D.collider.name == "dogHead")
                            {
                                dogPressed = true;
                            }
                        }
                    }
                    if (secondTouch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(secondTouch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "catHead")
                            {
                                catPressed = true;
                            }
                            else if (hit2D.collider.name == "dogHead")
                            {
                                dogPressed = true;
                            }
                        }
                    }
                    // Movement counts only when both heads have been pressed at some point since
                    // all fingers were last lifted.
                    if (firstTouch.phase == TouchPhase.Moved || secondTouch.phase == TouchPhase.Moved)
                    {
                        if (catPressed && dogPressed)
                        {
                            Vector2 firstTouchPrevPos = firstTouch.position - firstTouch.deltaPosition;
                            Vector2 secondTouchPrevPos = secondTouch.position - secondTouch.deltaPosition;
                            float prevMagnitude = (firstTouchPrevPos - secondTouchPrevPos).magnitude;
                            float currentMagnitude = (firstTouch.position - secondTouch.position).magnitude;
                            // The difference is positive when the fingers move closer together and
                            // negative when they spread apart.
                            float difference = prevMagnitude - currentMagnitude;
                            // Scaled by a quarter of frame time; e.g. spreading by 40 px in a 0.02
                            // s frame gives -40 × 0.005 = -0.2, moving the cat 0.2 to the left.
                            newPos.x += difference * (Time.deltaTime / 4);
                            // The cat is held between -1.5 and -0.5, so the -1.45 goal lies inside
                            // the range.
                            newPos.x = Mathf.Clamp(newPos.x, -1.5f, -0.5f);
                            cat.position = new Vector2(newPos.x, cat.position.y);
                            // The dog is placed at the mirror of the cat's x, so spreading the
                            // fingers moves the two apart symmetrically.
                            dog.position = new Vector2(-cat.position.x, dog.position.y);
                        }
                    }
                    // Checked on every two-finger frame, even when nothing moved.
                    if (cat.position.x <= -1.45f)
                    {
                        cat.gameObject.SetActive(false);
                        dog.gameObject.SetActive(false);
                        cat1.gameObject.SetActive(true);
                        dog1.gameObject.SetActive(true);
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(4).gameObject.SetActive(false);
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                else if (Input.touchCount == 1)
                {
                    Touch touch = Input.GetTouch(0);
                    if (touch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "catHead")
                            {
                                catPressed = true;
                            }
                            else if (hit2D.collider.name == "dogHead")
                            {
                                dogPressed = true;
                            }
                        }

                    }
                    else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        // When a lone touch ends in Ready state, both animals return to their
                        // start and a life is lost, whatever the touch hit; e.g. this happens
                        // after a spread that stopped short.
                        cat.position = catPos;
                        dog.position = new Vector2(-catPos.x, dog.position.y);
                        gameController.ReduceLife();
                    }
                }
                else if (Input.touchCount == 0)
                {
                    // Clearing here means a fresh pair of touches must land on both heads again.
                    catPressed = false;
                    dogPressed = false;
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 6: 0.3 s of shaking above the threshold shows child 1 and completes the level; tapping
    /// any collider in Ready state costs a life.
    /// </summary>
    public IEnumerator Level6()
    {
        // The filter constants assume 60 updates per second and a one-second window, which gives a
        // Lerp factor of 1/60 ≈ 0.0167 per frame.
        float accelerometerUpdateInterval = 1.0f / 60.0f;
        float lowPassKernelWidthInSeconds = 1.0f;
        float shakeDetectionThreshold = 2.0f;
        float shakeTime = 0;

        float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        // Squared once so it can be compared with sqrMagnitude without a square root: 2 becomes 4.
        shakeDetectionThreshold *= shakeDetectionThreshold;
        // Seeding the average with the current reading keeps the first frame from counting as a
        // shake.
        Vector3 lowPassValue = Input.acceleration;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            //Shake
            Vector3 acceleration = Input.acceleration;
            // Low-pass filter: each frame moves the average about 1.7% toward the reading, so it
            // follows slow tilts but not sudden jolts.
            lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
            // Subtracting the average leaves the quick part of the motion; a jolt of magnitude 2
            // or more, in Input.acceleration units, counts as shaking.
            Vector3 deltaAcceleration = acceleration - lowPassValue;
            if (IsReady())
            {
                if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
                {
                    // Accumulates across separate shakes and is never reset, so several short
                    // shakes add up; at 0.02 s per frame, 15 shaking frames reach 0.3.
                    shakeTime += 1 * Time.deltaTime;
                    if (shakeTime >= 0.3f)
                    {
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1).gameObject.SetActive(true);
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }

                //Shake    
                if (Input.GetMouseButtonDown(0) && hit2D.collider != null)
                {
                    gameController.ReduceLife();
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 7: a counter with Minus, Plus and Okey buttons. Confirming with exactly 1 completes
    /// the level; any other value costs a life.
    /// </summary>
    public IEnumerator Level7()
    {
        //Count
        int count = 0;
        // Counter display at child 3 of child 0; it is only written when the value changes, so it
        // keeps its scene text until the first press.
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(3).GetComponent<Text>();
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady() && hit2D.collider != null)
            {
                if (hit2D.collider.name == "Minus")
                {
                    // The count stays between 0 and 50: Minus stops at 0 and Plus stops at 50.
                    if (count > 0)
                    {
                        count--;
                        countText.text = "" + count;
                    }
                }
                else if (hit2D.collider.name == "Plus")
                {
                    if (count < 50)
                    {
                        count++;
                        countText.text = "" + count;
                    }
                }
                else if (hit2D.collider.name == "Okey")
                {
                    if (count == 1)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            }

            //Count


            yield return null;
        }
    }

    /// <summary>
    /// Level 8: after 0.3 s of shaking, every Rigidbody2D under the level gets gravity scale 2, and
    /// the counter must then read 7 when Okey is pressed. Okey before the shake, or with a wrong
    /// count, costs a life.
    /// </summary>
    public IEnumerator Level8()
    {
        float accelerometerUpdateInterval = 1.0f / 60.0f;
        float lowPassKernelWidthInSeconds = 1.0f;
        float shakeDetectionThreshold = 2.0f;
        float shakeTime = 0;
        // Same counter as Level7, limited to 0 to 50.
        int count = 0;
        // Stays true once set, so the answer can be given long after the shake.
        bool shaked = false;
        float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        shakeDetectionThreshold *= shakeDetectionThreshold;
        Vector3 lowPassValue = Input.acceleration;
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            // Unlike Level6, the filter here updates only in Ready state, so the average can lag
            // after a pause.
            if (IsReady())
            {
                Vector3 acceleration = Input.acceleration;
                lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
                Vector3 deltaAcceleration = acceleration - lowPassValue;
                if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
                {
                    shakeTime += 1 * Time.deltaTime;
                    if (shakeTime >= 0.3f)
                    {
                        shaked = true;
                        // Re-collected and re-set on every shaking frame after the threshold;
                        // GetComponentsInChildren also includes a body on the level root itself.
                        Rigidbody2D[] objs = gameController.levelParent.GetChild(gameController.currentLevel).GetComponentsInChildren<Rigidbody2D>();
                        foreach (Rigidbody2D obj in objs)
                        {
                            obj.gravityScale = 2;
                        }
                    }
                }
                if (Input.GetMouseButtonDown(0) && hit2D.collider != null)
                {
                    if (hit2D.collider.name == "Minus")
                    {
                        if (count > 0)
                        {
                            count--;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Plus")
                    {
                        if (count < 50)
                        {
                            count++;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Okey")
                    {
                        if (shaked == true)
                        {
                            if (count == 7)
                            {
                                completed = true;
                                gameController.Completed(totalTime());
                            }
                            else
                            {
                                gameController.ReduceLife();
                            }
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 9: tapping a spot moves the mosquito toward it. Steering it into the box x in [-1.125,
    /// 1.125], y in [0, 1.482] turns on its gravity and completes the level 0.7 s later. Tapping
    /// electric or mosquito1 costs a life.
    /// </summary>
    public IEnumerator Level9()
    {
        // Child 0 of the level root; it must carry a Rigidbody2D for the success step.
        GameObject mosquito = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).gameObject;
        // Current destination; it starts at the mosquito's own position, so the mosquito does not
        // move before the first tap.
        Vector2 movePos = mosquito.transform.position;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "electric")
                    {
                        gameController.ReduceLife();
                    }
                    else if (hit2D.collider.name == "mosquito1")
                    {
                        gameController.ReduceLife();
                    }
                    else
                    {
                        // Only taps that hit some other collider set a destination; taps on empty
                        // space are ignored.
                        movePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    }
                }
            }

            // Compared in 2D, ignoring z.
            if ((Vector2)mosquito.transform.position != movePos)
            {
                // Moves at most 5 units per second, e.g. 0.1 per frame at 0.02 s, so a 2-unit trip
                // takes 20 frames.
                mosquito.transform.position = Vector2.MoveTowards(mosquito.transform.position, movePos, 5 * Time.deltaTime);
            }

            // Together, the nested checks form one rectangle test; they run every frame, so flying
            // through the box is enough to complete the level.
            if (mosquito.transform.position.x >= -1.125f)
            {
                if (mosquito.transform.position.x <= 1.125f)
                {
                    if (mosquito.transform.position.y >= 0f)
                    {
                        if (mosquito.transform.position.y <= 1.482f)
                        {
                            // Set before the wait so the loop stops after this pass; Completed is
                            // only called once 0.7 s have passed.
                            completed = true;
                            mosquito.GetComponent<Rigidbody2D>().gravityScale = 1;
                            yield return new WaitForSeconds(0.7f);
                            gameController.Completed(totalTime());
                        }
                    }
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 10: drag balloons onto four pins. A balloon that comes within 0.7 of any pin is
    /// destroyed, and three destroyed balloons complete the level. Releasing a balloon named
    /// exactly Balloon that did not pop costs a life.
    /// </summary>
    public IEnumerator Level10()
    {
        // The balloon being dragged, or null when nothing is held.
        GameObject balloonObj = null;
        // Whether the last grabbed balloon popped; it is reset when a new one is grabbed.
        bool destroyed = false;
        int count = 0;
        Transform[] pins = new Transform[4];
        // The pins are children 5 to 8 of the level root.
        pins[0] = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(5);
        pins[1] = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(6);
        pins[2] = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(7);
        pins[3] = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(8);

        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            // The three branches are exclusive in a frame: a press picks up, a hold drags and a
            // release drops.
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                // Any collider whose name starts with Balloon can be grabbed.
                if (hit2D.collider != null && hit2D.collider.name.StartsWith("Balloon"))
                {
                    destroyed = false;
                    balloonObj = hit2D.collider.gameObject;
                }
            }
            else if (Input.GetMouseButton(0) && IsReady())
            {
                if (balloonObj != null)
                {
                    // The balloon follows the pointer; the cast to Vector2 sets its z to 0.
                    balloonObj.transform.position = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    for (int i = 0; i < pins.Length; i++)
                    {
                        // Re-checked for each pin, because a pop inside this loop nulls
                        // balloonObj; without the check, the later pins would read a destroyed
                        // object.
                        if (balloonObj != null)
                        {
                            if (Vector2.Distance(pins[i].position, balloonObj.transform.position) <= 0.7f)
                            {
                                destroyed = true;
                                count++;
                                Destroy(balloonObj);
                                balloonObj = null;
                                // count only rises on pops, so the first two pops just remove
                                // balloons and the third completes the level.
                                if (count == 3)
                                {
                                    completed = true;
                                    gameController.Completed(totalTime());
                                }
                            }
                        }
                    }

                }
            }
            else if (Input.GetMouseButtonUp(0) && IsReady())
            {
                balloonObj = null;
                // Uses the hit under the pointer at release; a popped balloon is gone by then, so
                // a pop never costs a life here.
                if (!destroyed && hit2D.collider != null)
                {
                    // Exact name match, while pickup accepts any name starting with Balloon, so
                    // other Balloon-prefixed objects never cost a life on release.
                    if (hit2D.collider.name == "Balloon")
                    {
                        gameController.ReduceLife();
                    }
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 11: tapping the collider named True completes the level; tapping any other collider
    /// costs a life, and taps on empty space do nothing.
    /// </summary>
    public IEnumerator Level11()
    {

        //Draw
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady() && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    completed = true;
                    gameController.Completed(totalTime());
                }
                else
                {
                    gameController.ReduceLife();
                }
            }

            yield return null;
        }
    }
    /// <summary>
    /// Level 12: dragging a WindowPart slides it sideways. Releasing the pointer over True
    /// completes the level; releasing over any other collider costs a life.
    /// </summary>
    public IEnumerator Level12()
    {
        // Target for the dragged part; its y is copied from the part, so the part only moves in x.
        Vector2 newPos = Vector2.zero;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            if (Input.GetMouseButton(0) && IsReady())
            {
                if (hit2D.collider != null)
                {
                    // The part moves only while the pointer is over it, so a drag that leaves the
                    // part stops moving it.
                    if (hit2D.collider.name == "WindowPart")
                    {
                        newPos.y = hit2D.collider.transform.position.y;
                        // The Mouse X axis is this frame's pointer motion; it is added to the
                        // part's x and clamped to ±1.25, e.g. x = 1.0 plus 0.5 becomes 1.25.
                        newPos.x = Mathf.Clamp(hit2D.transform.position.x + Input.GetAxis("Mouse X"), -1.25f, 1.25f);
                        // Moves at most 6 units per second toward that target.
                        hit2D.collider.transform.position = Vector2.MoveTowards(hit2D.collider.transform.position, newPos, 6 * Time.deltaTime);
                    }
                }
            }
            else if (Input.GetMouseButtonUp(0) && IsReady())
            {
                // A release over empty space does nothing.
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "True")
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 13: tilting the device opens the doors; tapping True completes the level and tapping
    /// any other collider costs a life.
    /// </summary>
    public IEnumerator Level13()
    {
        // Loaded from a Resources folder; Resources.Load returns null if the asset is missing, and
        // the doors would then show no sprite.
        Sprite openedDoor = Resources.Load<Sprite>("Sprites/doorOpened");
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            // A z tilt of 0.35 or more swaps in the open-door sprite and enables child 3, once.
            if (IsReady() && Input.acceleration.z >= 0.35f && preCompleted == false)
            {
                gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetComponent<SpriteRenderer>().sprite = openedDoor;
                gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1).GetComponent<SpriteRenderer>().sprite = openedDoor;
                gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2).GetComponent<SpriteRenderer>().sprite = openedDoor;
                gameController.levelParent.GetChild(gameController.currentLevel).GetChild(3).gameObject.SetActive(true);
                preCompleted = true;
            }

            if (Input.GetMouseButtonDown(0) && IsReady() && hit2D.collider != null)
            {
                // This check does not read preCompleted, so True completes the level whether or
                // not the tilt has happened.
                if (hit2D.collider.name == "True")
                {
                    completed = true;
                    gameController.Completed(totalTime());
                }
                else
                {
                    gameController.ReduceLife();
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 14: holding the pointer on True for two seconds in total completes the level;
    /// releasing over any collider before that costs a life.
    /// </summary>
    public IEnumerator Level14()
    {
        // Seconds held on True; the value survives releases, so separate holds add up.
        float count = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady())
            {
                // GetMouseButton is false on the frame the button is released, which lets the else
                // branch below handle the release.
                if (Input.GetMouseButton(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "True")
                        {
                            // E.g. at 0.02 s per frame, 100 frames held on True reach 2.
                            count += 1 * Time.deltaTime;
                            if (count >= 2)
                            {
                                completed = true;
                                gameController.Completed(totalTime());
                            }
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0) && !completed && hit2D.collider != null)
                {
                    // Releasing on True itself also costs a life while the two seconds are not yet
                    // reached.
                    gameController.ReduceLife();
                }

            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 15: pinch the elephant down to scale 0.5 or less and drag it onto the target. Dropping
    /// it within 0.5 of the target while it is that small completes the level; any other drop
    /// returns it to its start and costs a life.
    /// </summary>
    public IEnumerator Level15()
    {
        Vector2 mousePos = Vector2.zero, newScale = Vector2.zero, tempPos = Vector2.zero;

        // The target and the elephant are children 1 and 2 of the level root.
        Transform target = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1);
        Transform elephant = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2);
        // Running scale, starting from the elephant's own scale.
        newScale = elephant.localScale;
        // Start position, restored after a failed drop.
        tempPos = elephant.position;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;

            if (IsReady())
            {
                //Single Touch 
                if (Input.touchCount == 1)
                {
                    Touch firstTouch = Input.GetTouch(0);
                    // The elephant follows only while the finger is over it and moving; a
                    // stationary touch leaves it in place.
                    if (firstTouch.phase == TouchPhase.Moved)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(firstTouch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "Elephant")
                            {
                                mousePos = Camera.main.ScreenToWorldPoint(firstTouch.position);
                                elephant.transform.position = new Vector2(mousePos.x, mousePos.y);
                            }
                        }

                    }
                    else if (firstTouch.phase == TouchPhase.Ended || firstTouch.phase == TouchPhase.Canceled)
                    {
                        // Every single touch that ends runs this check, even one that never
                        // touched the elephant, so a stray tap costs a life.
                        if (Vector2.Distance(target.position, elephant.position) <= 0.5f)
                        {
                            if (elephant.localScale.x <= 0.5f)
                            {
                                completed = true;
                                gameController.Completed(totalTime());
                            }
                            else
                            {
                                elephant.position = tempPos;
                                gameController.ReduceLife();
                            }
                        }
                        else
                        {
                            elephant.position = tempPos;
                            gameController.ReduceLife();
                        }
                    }
                    //Single Touch
                }
                else if (Input.touchCount == 2)
                {
                    // Scaling needs no hit on the elephant: any two-finger pinch resizes it.
                    Touch firstTouch = Input.GetTouch(0);
                    Touch secondTouch = Input.GetTouch(1);
                    Vector2 firstTouchPrevPos = firstTouch.position - firstTouch.deltaPosition;
                    Vector2 secondTouchPrevPos = secondTouch.position - secondTouch.deltaPosition;
                    float prevMagnitude = (firstTouchPrevPos - secondTouchPrevPos).magnitude;
                    float currentMagnitude = (firstTouch.position - secondTouch.position).magnitude;
                    float difference = prevMagnitude - currentMagnitude;

                    // Pinching in (a positive difference) shrinks the elephant and spreading grows
                    // it; e.g. pinching by 30 px in a 0.02 s frame lowers both axes by 0.6.
                    newScale.x -= difference * Time.deltaTime;
                    newScale.y -= difference * Time.deltaTime;
                    // Clamped to 0.4–1.3 on each axis, so the 0.5 goal can be reached.
                    newScale = new Vector2(Mathf.Clamp(newScale.x, 0.4f, 1.3f), Mathf.Clamp(newScale.y, 0.4f, 1.3f));
                    elephant.localScale = newScale;
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 16: the same counter as Level7, with Okey accepting only 3.
    /// </summary>
    public IEnumerator Level16()
    {
        // Counter display at child 2 of child 0.
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        int count = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "Minus")
                    {
                        if (count > 0)
                        {
                            count--;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Plus")
                    {
                        if (count < 50)
                        {
                            count++;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Okey")
                    {

                        if (count == 3)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 17: hold the pointer down on True and shake for 0.3 s above the threshold; this
    /// recolours children 2 and 3 and completes the level. Reaching 0.3 s of shaking without
    /// holding True costs a life and restarts the count.
    /// </summary>
    public IEnumerator Level17()
    {
        // The object held since the press; it is cleared on release.
        GameObject target = null;
        float accelerometerUpdateInterval = 1.0f / 60.0f;
        float lowPassKernelWidthInSeconds = 1.0f;
        float shakeDetectionThreshold = 2.0f;
        float shakeTime = 0;
        float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        shakeDetectionThreshold *= shakeDetectionThreshold;
        Vector3 lowPassValue = Input.acceleration;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            //Shake
            Vector3 acceleration = Input.acceleration;
            // The filter updates on every frame in any state, so the average is current when Ready
            // resumes.
            lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
            Vector3 deltaAcceleration = acceleration - lowPassValue;
            if (IsReady() && deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
            {
                shakeTime += 1 * Time.deltaTime;
            }

            // Press and release are tracked without IsReady, so a hold can start during another
            // state.
            if (Input.GetMouseButtonDown(0))
            {
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "True")
                    {
                        target = hit2D.collider.gameObject;
                    }
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                target = null;
            }

            //Shake
            if (shakeTime >= 0.3f)
            {
                // Checked every frame, so a long shake without holding costs a life for each 0.3 s
                // of shaking.
                if (target == null)
                {
                    gameController.ReduceLife();
                    shakeTime = 0;
                }
                else
                {
                    // Both children are tinted to RGB 81, 183, 255, fully opaque.
                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2).GetComponent<SpriteRenderer>().color = new Color32(81, 183, 255, 255);
                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(3).GetComponent<SpriteRenderer>().color = new Color32(81, 183, 255, 255);
                    completed = true;
                    gameController.Completed(totalTime());
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 18: drag to scroll the camera, then tap True while the camera is below y = 1.3. The
    /// tap completes the level only if the scroll target has reached 5 at least once; tapping True
    /// before that, or tapping A or C, costs a life.
    /// </summary>
    public IEnumerator Level18()
    {
        // The camera's target; z = -10 keeps the camera in front of the 2D scene, and x stays 0.
        Vector3 newPos = new Vector3(0, 0, -10);
        // Latched once the target y reaches 5; never cleared.
        bool scrolled = false;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            // The hit comes from Input.mousePosition, while the touch phases below come from touch
            // 0.
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady())
            {
                // Only touch 0 is read, whatever the number of fingers.
                if (Input.touchCount > 0)
                {
                    Touch touch = Input.GetTouch(0);
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "True")
                            {
                                // A True tap with the camera at y = 1.3 or higher does nothing.
                                if (Camera.main.transform.position.y < 1.3f)
                                {
                                    if (scrolled == false)
                                    {
                                        gameController.ReduceLife();
                                    }
                                    else
                                    {
                                        completed = true;
                                        gameController.Completed(totalTime());
                                    }
                                }
                            }
                            else if (hit2D.collider.name == "A" || hit2D.collider.name == "C")
                            {
                                gameController.ReduceLife();
                            }
                        }
                    }
                    else if (touch.phase == TouchPhase.Moved)
                    {
                        // The Mouse Y axis is this frame's vertical pointer motion; scaled by 30
                        // and subtracted, e.g. a camera at 2 with Mouse Y = 0.05 gives a target of
                        // 2 - 1.5 = 0.5, clamped to 0–6.
                        newPos.y = Mathf.Clamp(Camera.main.transform.position.y - (Input.GetAxis("Mouse Y") * 30), 0f, 6f);
                        // The camera moves at most 20 units per second toward the target.
                        Camera.main.transform.position = Vector3.MoveTowards(Camera.main.transform.position, newPos, 20 * Time.deltaTime);

                        // Tests the target, not the camera position, so one large enough drag sets
                        // the flag at once.
                        if (newPos.y >= 5f)
                        {
                            scrolled = true;
                        }
                    }
                }
            }

            yield return null;
        }
    }
    /// <summary>
    /// Level 19: tapping True completes the level; tapping any other collider costs a life.
    /// </summary>
    public IEnumerator Level19()
    {
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            // This if has no braces, so it guards only the tap check below.
            if (IsReady())
                if (Input.GetMouseButtonDown(0) && hit2D.collider != null)
                {
                    if (hit2D.collider.name == "True")
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            yield return null;
        }
    }
    /// <summary>
    /// Level 20: holding the pointer on LambLast for 1.4 s activates its first child. Touching True
    /// completes the level, but only while child 0 of child 3 of the level root is active.
    /// Releasing over other colliders costs a life.
    /// </summary>
    public IEnumerator Level20()
    {
        // Seconds held on LambLast during the current press; it is reset on every release.
        float tempTime = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady())
            {
                if (Input.GetMouseButton(0))
                {
                    if (hit2D.collider != null)
                    {
                        // Checked on every held frame, so sliding onto True completes the level
                        // without a fresh tap.
                        if (hit2D.collider.name == "True" && gameController.levelParent.GetChild(gameController.currentLevel).GetChild(3).GetChild(0).gameObject.activeInHierarchy == true)
                        {
                            gameController.Completed(totalTime());
                            completed = true;
                        }
                        else if (hit2D.collider.name == "LambLast")
                        {
                            tempTime += 1 * Time.deltaTime;
                            // E.g. 70 frames of 0.02 s on LambLast; frames held elsewhere do not
                            // count toward it, but do not reset it either.
                            if (tempTime >= 1.4f)
                            {
                                hit2D.collider.transform.GetChild(0).gameObject.SetActive(true);
                            }
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    tempTime = 0;
                    // Releases over Lamb or LambLast are free; a release on True is free only
                    // while that child is active.
                    if (hit2D.collider != null && hit2D.collider.name != "Lamb" && hit2D.collider.name != "LambLast")
                    {
                        if (hit2D.collider.name != "True" || gameController.levelParent.GetChild(gameController.currentLevel).GetChild(3).GetChild(0).gameObject.activeInHierarchy == false)
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
            }

            yield return null;
        }
    }
    /// <summary>
    /// Level 21: 0.3 s of shaking breaks the glass at child 1 and completes the level; every press
    /// in Ready state costs a life, whether or not it hit anything.
    /// </summary>
    public IEnumerator Level21()
    {
        float accelerometerUpdateInterval = 1.0f / 60.0f;
        float lowPassKernelWidthInSeconds = 1.0f;
        float shakeDetectionThreshold = 2.0f;
        float shakeTime = 0;
        float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        shakeDetectionThreshold *= shakeDetectionThreshold;
        Vector3 lowPassValue = Input.acceleration;
        Sprite brokenGlass = Resources.Load<Sprite>("Sprites/glassBroken");
        while (!completed)
        {
            timer += 1 * Time.deltaTime;

            //Shake
            Vector3 acceleration = Input.acceleration;
            lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
            Vector3 deltaAcceleration = acceleration - lowPassValue;
            // This shake level needs no pointer raycast, because any press counts as wrong.
            if (IsReady() && deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
            {
                shakeTime += 1 * Time.deltaTime;
                if (shakeTime >= 0.3f)
                {
                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1).GetComponent<SpriteRenderer>().sprite = brokenGlass;
                    completed = true;
                    gameController.Completed(totalTime());
                }
            }
            //Shake

            //Tap to it
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                gameController.ReduceLife();
            }
            //Tap to it
            yield return null;
        }
    }
    /// <summary>
    /// Level 22: counter level whose Okey accepts only 5; the display is at child 2 of child 0.
    /// </summary>
    public IEnumerator Level22()
    {
        // The display is written only when the value changes, so it keeps its scene text until the
        // first press.
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        int count = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "Minus")
                    {
                        if (count > 0)
                        {
                            count--;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Plus")
                    {
                        if (count < 50)
                        {
                            count++;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Okey")
                    {
                        if (count == 5)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
            }


            yield return null;
        }
    }
    /// <summary>
    /// Level 23: the same keypad as Level4, accepting the entry 909.
    /// </summary>
    public IEnumerator Level23()
    {
        // The display text at child 2 of child 0 holds the entry and allows up to seven digits.
        Text numberText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "0" || hit2D.collider.name == "1" || hit2D.collider.name == "2" || hit2D.collider.name == "3" || hit2D.collider.name == "4" || hit2D.collider.name == "5" || hit2D.collider.name == "6" || hit2D.collider.name == "7" || hit2D.collider.name == "8" || hit2D.collider.name == "9")
                {
                    if (numberText.text.Length < 7)
                    {
                        numberText.text = numberText.text + hit2D.collider.name;
                    }
                }
                else if (hit2D.collider.name == "Remove")
                {
                    numberText.text = string.Empty;
                }
                else if (hit2D.collider.name == "OK")
                {
                    if (numberText.text == "909")
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 24: Okey always costs a life whatever the count; tapping the collider named True
    /// reveals its first child and completes the level.
    /// </summary>
    public IEnumerator Level24()
    {
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        int count = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "Minus")
                    {
                        if (count > 0)
                        {
                            count--;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Plus")
                    {
                        if (count < 50)
                        {
                            count++;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Okey")
                    {

                        gameController.ReduceLife();
                    }
                    else if (hit2D.collider.name == "True")
                    {
                        // The True collider needs at least one child, or GetChild(0) throws.
                        hit2D.collider.transform.GetChild(0).gameObject.SetActive(true);
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 25: a counter whose lower bound is -1 rather than 0; Okey accepts only -1, e.g. one
    /// Minus press from the start.
    /// </summary>
    public IEnumerator Level25()
    {
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        int count = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "Minus")
                    {
                        // Allows one step below zero: from 0 the count goes to -1, and from -1 it
                        // stays put.
                        if (count > -1)
                        {
                            count--;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Plus")
                    {
                        if (count < 50)
                        {
                            count++;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Okey")
                    {

                        if (count == -1)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
            }

            yield return null;
        }
    }
    /// <summary>
    /// Level 26: a keypad like Level4. Pressing OK with 8 entered completes the level only while
    /// the device is tilted to acceleration x above 0.9; otherwise it costs a life.
    /// </summary>
    public IEnumerator Level26()
    {
        Text numberText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "0" || hit2D.collider.name == "1" || hit2D.collider.name == "2" || hit2D.collider.name == "3" || hit2D.collider.name == "4" || hit2D.collider.name == "5" || hit2D.collider.name == "6" || hit2D.collider.name == "7" || hit2D.collider.name == "8" || hit2D.collider.name == "9")
                {
                    if (numberText.text.Length < 7)
                    {
                        numberText.text = numberText.text + hit2D.collider.name;
                    }
                }
                else if (hit2D.collider.name == "Remove")
                {
                    numberText.text = string.Empty;
                }
                else if (hit2D.collider.name == "OK")
                {
                    if (numberText.text == "8")
                    {
                        //Check for AXIS x;
                        if (Input.acceleration.x > 0.9f)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }

                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 27: tapping True rewrites its own Text to "00 &lt; 1" and completes the level, so the
    /// True collider must carry a Text component.
    /// </summary>
    public IEnumerator Level27()
    {
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady() && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    hit2D.collider.gameObject.GetComponent<Text>().text = "00 < 1";
                    completed = true;
                    gameController.Completed(totalTime());
                }
                else
                {
                    gameController.ReduceLife();
                }
            }

            yield return null;
        }

    }

    /// <summary>
    /// Level 28: counter level whose Okey accepts only 14; the display is at child 2 of child 0.
    /// </summary>
    public IEnumerator Level28()
    {
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        int count = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady())
            {
                if (hit2D.collider != null)
                {
                    if (hit2D.collider.name == "Minus")
                    {
                        if (count > 0)
                        {
                            count--;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Plus")
                    {
                        if (count < 50)
                        {
                            count++;
                            countText.text = "" + count;
                        }
                    }
                    else if (hit2D.collider.name == "Okey")
                    {

                        if (count == 14)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 29: the children of child 1 of child 0 must be tapped in index order. Each correct tap
    /// hides its child, and the last one completes the level. A wrong tap on any collider shows
    /// them all again, restarts the order and costs a life.
    /// </summary>
    public IEnumerator Level29()
    {
        int count = 0;
        Transform getParent = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(1);

        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady() && hit2D.collider != null)
            {
                // Only child number count is accepted next; e.g. after two correct taps, only
                // child 2 counts.
                if (hit2D.collider.gameObject == getParent.GetChild(count).gameObject)
                {
                    count++;
                    hit2D.collider.gameObject.SetActive(false);
                    // Children are hidden, not destroyed, so childCount stays fixed.
                    if (count >= getParent.childCount)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                else
                {
                    for (int i = 0; i < getParent.childCount; i++)
                    {
                        getParent.GetChild(i).gameObject.SetActive(true);
                    }
                    count = 0;
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 30: Level5's two-finger spread applied to Cloud and Cloud1, children 1 and 2; reaching
    /// x ≤ -1.45 stops both particle systems and completes the level.
    /// </summary>
    public IEnumerator Level30()
    {
        bool cloudPressed = false, cloud1Pressed = false;
        Vector2 newPos = Vector2.zero, cloudPos = Vector2.zero;
        Transform cloud = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1);
        Transform cloud1 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2);
        newPos = cloud.position;
        cloudPos = cloud.position;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            if (IsReady())
            {
                if (Input.touchCount == 2)
                {
                    Touch firstTouch = Input.GetTouch(0);
                    Touch secondTouch = Input.GetTouch(1);
                    if (firstTouch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(firstTouch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "Cloud")
                            {
                                cloudPressed = true;
                            }
                            else if (hit2D.collider.name == "Cloud1")
                            {
                                cloud1Pressed = true;
                            }
                        }
                    }
                    if (secondTouch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(secondTouch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "Cloud")
                            {
                                cloudPressed = true;
                            }
                            else if (hit2D.collider.name == "Cloud1")
                            {
                                cloud1Pressed = true;
                            }
                        }
                    }
                    if (firstTouch.phase == TouchPhase.Moved || secondTouch.phase == TouchPhase.Moved)
                    {
                        if (cloudPressed && cloud1Pressed)
                        {
                            Vector2 firstTouchPrevPos = firstTouch.position - firstTouch.deltaPosition;
                            Vector2 secondTouchPrevPos = secondTouch.position - secondTouch.deltaPosition;
                            float prevMagnitude = (firstTouchPrevPos - secondTouchPrevPos).magnitude;
                            float currentMagnitude = (firstTouch.position - secondTouch.position).magnitude;
                            float difference = prevMagnitude - currentMagnitude;
                            newPos.x += difference * (Time.deltaTime / 4);
                            // Range -2.5 to -1, with the success point -1.45 inside it.
                            newPos.x = Mathf.Clamp(newPos.x, -2.5f, -1f);
                            cloud.position = new Vector2(newPos.x, cloud.position.y);
                            cloud1.position = new Vector2(-cloud.position.x, cloud1.position.y);
                        }
                    }
                    if (cloud.position.x <= -1.45f)
                    {
                        // A rate of 0 stops new particles from being emitted.
                        cloud.GetComponent<ParticleSystem>().emissionRate = 0;
                        cloud1.GetComponent<ParticleSystem>().emissionRate = 0;
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                else if (Input.touchCount == 1)
                {
                    Touch touch = Input.GetTouch(0);
                    if (touch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "Cloud")
                            {
                                cloudPressed = true;
                            }
                            else if (hit2D.collider.name == "Cloud1")
                            {
                                cloud1Pressed = true;
                            }
                        }
                    }
                    else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        // A lone touch ending restores both clouds and costs a life, as in Level5.
                        cloud.position = cloudPos;
                        cloud1.position = new Vector2(-cloudPos.x, cloud1.position.y);
                        gameController.ReduceLife();
                    }
                }
                else if (Input.touchCount == 0)
                {
                    cloudPressed = false;
                    cloud1Pressed = false;
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 31: drag True up from y = 0 to at least 1 to let its children fall; the level
    /// completes 1.5 s later. A drag that stops short resets it and costs a life, presses on
    /// anything other than True or New Sprite cost a life, and 1.3 s of shaking costs a life.
    /// </summary>
    public IEnumerator Level31()
    {
        Transform target = null;
        // Once this is true, input and shake checks stop and the completion wait runs.
        bool fallCube = false;
        float accelerometerUpdateInterval = 1.0f / 60.0f;
        float lowPassKernelWidthInSeconds = 1.0f;
        float shakeDetectionThreshold = 2.0f;
        float shakeTime = 0;
        // Position restored after a failed drag.
        Vector2 tempPos = Vector2.zero;
        float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        shakeDetectionThreshold *= shakeDetectionThreshold;
        Vector3 lowPassValue = Input.acceleration;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady() && fallCube == false)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "True")
                        {
                            // Exact float comparison: True can only be picked up while it sits
                            // exactly at y = 0, as it does at the start and after a reset.
                            if (hit2D.collider.transform.position.y == 0)
                            {
                                target = hit2D.collider.transform;
                                tempPos = target.position;
                            }
                        }
                        else if (hit2D.collider.name != "New Sprite")
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.GetMouseButton(0))
                {
                    if (target != null)
                    {
                        // Kept at x = 0 with y between 0 and 1.5.
                        target.transform.position = new Vector2(0, Mathf.Clamp(Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f, 1.5f));
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    if (target != null)
                    {
                        if (target.position.y >= 1)
                        {
                            for (int i = 0; i < target.childCount; i++)
                            {
                                // Every child needs a Rigidbody2D, or GetComponent returns null
                                // and this line throws.
                                target.GetChild(i).GetComponent<Rigidbody2D>().gravityScale = 1;
                            }
                            fallCube = true;
                        }
                        else
                        {
                            target.position = tempPos;
                            gameController.ReduceLife();
                        }
                    }

                }

                //Shake
                Vector3 acceleration = Input.acceleration;
                lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
                Vector3 deltaAcceleration = acceleration - lowPassValue;
                if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
                {
                    shakeTime += 1 * Time.deltaTime;
                }

                // Here shaking only punishes: every 1.3 s of shaking costs a life and restarts the
                // count.
                if (shakeTime >= 1.3f)
                {
                    gameController.ReduceLife();
                    shakeTime = 0;
                }
                //Shake
            }

            if (fallCube == true)
            {
                // target is still set on the first pass, so the wait runs once; clearing target
                // afterwards keeps the block from running again.
                if (target != null)
                {
                    yield return new WaitForSeconds(1.5f);
                    target = null;
                    completed = true;
                    gameController.Completed(totalTime());
                }
            }

            yield return null;
        }
    }
    /// <summary>
    /// Level 32: any press costs a life; 0.2 s of shaking scatters the children of child 2 to
    /// random spots in the square from -2 to 2 and completes the level.
    /// </summary>
    public IEnumerator Level32()
    {
        float accelerometerUpdateInterval = 1.0f / 60.0f;
        float lowPassKernelWidthInSeconds = 1.0f;
        float shakeDetectionThreshold = 2.0f;
        float shakeTime = 0;
        Transform getParent = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2);
        float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        shakeDetectionThreshold *= shakeDetectionThreshold;
        Vector3 lowPassValue = Input.acceleration;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            if (IsReady())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    gameController.ReduceLife();
                }

                //Shake
                Vector3 acceleration = Input.acceleration;
                lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
                Vector3 deltaAcceleration = acceleration - lowPassValue;
                if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
                {
                    shakeTime += 1 * Time.deltaTime;
                }

                if (shakeTime >= 0.2f)
                {
                    for (int i = 0; i < getParent.childCount; i++)
                    {
                        getParent.GetChild(i).position = new Vector2(Random.Range(-2f, 2f), Random.Range(-2f, 2f));
                        // Each scattered child is given sorting order 0.
                        getParent.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 0;
                    }
                    completed = true;
                    gameController.Completed(totalTime());
                }
                //Shake
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 33: tap True four times. After the second tap, child 2 is renamed and turns red, so
    /// tapping it costs a life until, two seconds later, it is named True again and turns green.
    /// </summary>
    public IEnumerator Level33()
    {
        int count = 0;
        // waitColor marks the start of the red phase; tempWait makes the green switch run only
        // once.
        bool waitColor = false, tempWait = false;
        float tempTime = 0;
        Transform target = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2);
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    // Counts taps on any object named True, not only child 2.
                    count++;
                    if (count == 2 && waitColor == false)
                    {
                        waitColor = true;
                        // Renamed to asdasd, so the name test treats it as a wrong target during
                        // the red phase.
                        target.name = "asdasd";
                        target.GetComponent<SpriteRenderer>().color = Color.red;
                    }
                    if (count == 4)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                else
                {
                    gameController.ReduceLife();
                }
            }

            if (waitColor == true && tempWait == false)
            {
                // E.g. 100 frames of 0.02 s; this block does not check IsReady, so the wait keeps
                // running in other states.
                tempTime += 1 * Time.deltaTime;
                if (tempTime >= 2f)
                {
                    target.name = "True";
                    target.GetComponent<SpriteRenderer>().color = Color.green;
                    tempWait = true;
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 34: tilting to acceleration x below -0.9 in Ready state completes the level; tapping
    /// any collider costs a life.
    /// </summary>
    public IEnumerator Level34()
    {
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady())
            {
                if (Input.acceleration.x < -0.9f)
                {
                    completed = true;
                    gameController.Completed(totalTime());
                }
                if (Input.GetMouseButtonDown(0) && hit2D.collider != null)
                {
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 35: drag the True pieces and the Tomato. Dropping a True piece in the box x in [-2.35,
    /// -0.7], y in [-1, 0.15] disables its collider, and the level completes once the colliders on
    /// children 2 and 4 are both off. Dropping the Tomato there puts it back and costs a life.
    /// </summary>
    public IEnumerator Level35()
    {
        Vector2 mousePos = Vector2.zero;
        Transform target = null;
        BoxCollider2D true1 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2).GetComponent<BoxCollider2D>();
        BoxCollider2D true2 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(4).GetComponent<BoxCollider2D>();
        // The Tomato's start position, used to put it back.
        Vector2 tomatoPos = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(3).position;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            if (IsReady())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "True" || hit2D.collider.name == "Tomato")
                        {
                            target = hit2D.collider.transform;
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    if (target != null)
                    {
                        if (target.position.x >= -2.35f)
                        {
                            if (target.position.x <= -0.7f)
                            {
                                if (target.position.y >= -1f)
                                {
                                    if (target.position.y <= 0.15f)
                                    {
                                        if (target.name == "Tomato")
                                        {
                                            target.position = tomatoPos;
                                            gameController.ReduceLife();
                                        }
                                        else
                                        {
                                            // With its collider off, the piece can no longer be
                                            // hit, so it stays where it was dropped.
                                            target.GetComponent<BoxCollider2D>().enabled = false;
                                        }
                                    }
                                }
                            }
                        }
                        // Checked on every release that had a held piece, whether or not it landed
                        // in the box.
                        if (true1.enabled == false && true2.enabled == false)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                    }

                    target = null;
                }

                // The held piece follows the pointer in x and y, with z set to 0.
                if (target != null)
                {
                    target.position = new Vector2(mousePos.x, mousePos.y);
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 36: tap objects named True to hide them; the level completes on the release after
    /// children 5 and 6 are both inactive. Tapping any other collider costs a life.
    /// </summary>
    public IEnumerator Level36()
    {
        Transform true1 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(5);
        Transform true2 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(6);
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "True")
                        {
                            hit2D.collider.gameObject.SetActive(false);
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    // Uses activeInHierarchy, so a child under a hidden parent also counts as
                    // gone.
                    if (!true1.gameObject.activeInHierarchy && !true2.gameObject.activeInHierarchy)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
            }


            yield return null;
        }
    }

    /// <summary>
    /// Level 37: drag True sideways; releasing it at x ≤ -1.95 completes the level. Pressing any
    /// other collider costs a life.
    /// </summary>
    public IEnumerator Level37()
    {
        Vector2 mousePos = Vector2.zero;
        Transform target = null;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady())
            {
                //Move
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "True")
                        {
                            target = hit2D.collider.transform;
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    if (target != null)
                    {
                        // A drop further right leaves the piece where it is, with no penalty.
                        if (target.position.x <= -1.95f)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                    }
                    target = null;
                }
            }
            // Outside the Ready check, so a held piece keeps following the pointer's x during
            // other states.
            if (target != null)
            {
                target.position = new Vector2(mousePos.x, target.position.y);
            }
            //Move
            yield return null;
        }
    }

    /// <summary>
    /// Level 38: tap away every True object under child 2; a press on empty space also costs a life
    /// here. Completion is checked on release.
    /// </summary>
    public IEnumerator Level38()
    {
        Vector2 mousePos = Vector2.zero;
        Transform getParent = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2);
        bool isActive = false;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "True")
                        {
                            hit2D.collider.gameObject.SetActive(false);
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    isActive = false;
                    // Scans all children of child 2; a single child still active keeps the level
                    // running.
                    for (int i = 0; i < getParent.childCount; i++)
                    {
                        if (getParent.GetChild(i).gameObject.activeInHierarchy)
                        {
                            isActive = true;
                        }
                    }
                    if (!isActive)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 39: first tap two Small objects; the instruction then changes and four Big objects
    /// must be tapped. In each phase, any other collider costs a life.
    /// </summary>
    public IEnumerator Level39()
    {
        Vector2 mousePos = Vector2.zero;
        // whichID is the phase: 0 for Small, 1 for Big.
        int smallCount = 0, bigCount = 0, whichID = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (whichID == 0)
                {
                    if (hit2D.collider.name == "Small")
                    {
                        smallCount++;
                        hit2D.collider.gameObject.SetActive(false);
                        if (smallCount >= 2)
                        {
                            whichID = 1;
                            // The replacement instruction is msg2 of LanguagesController's request
                            // entry at the current level index.
                            gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.requests[gameController.currentLevel].msg2;
                        }
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
                else if (whichID == 1)
                {
                    if (hit2D.collider.name == "Big")
                    {
                        bigCount++;
                        hit2D.collider.gameObject.SetActive(false);
                        if (bigCount >= 4)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 40: the three ring boxes are labelled from the language table. Tapping True opens the
    /// ring box image and completes the level after 0.3 s; tapping another collider costs a life.
    /// </summary>
    public IEnumerator Level40()
    {
        Sprite ringBoxOpen = Resources.Load<Sprite>("Sprites/ringBoxOpen");
        // ringImg and rb2Text both belong to child 2 of child 0: the image sits on that child, the
        // label on its child 1.
        Image ringImg = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Image>();
        Text rb1Text = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>();
        Text rb2Text = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetChild(1).GetComponent<Text>();
        Text rb3Text = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(3).GetChild(1).GetComponent<Text>();
        rb1Text.text = LanguagesController.Instance.GetWord("ringbox1");
        rb2Text.text = LanguagesController.Instance.GetWord("ringbox2");
        rb3Text.text = LanguagesController.Instance.GetWord("ringbox3");
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    ringImg.sprite = ringBoxOpen;
                    completed = true;
                    // completed is already true, so the loop ends after this wait and Completed
                    // runs once.
                    yield return new WaitForSeconds(0.3f);
                    gameController.Completed(totalTime());
                }
                else
                {
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 41: drag the Blue or Yellow pencil onto the other. If they are within 0.3, the dragged
    /// one is hidden and the other turns green, completing the level; any other drop returns the
    /// pencil and costs a life.
    /// </summary>
    public IEnumerator Level41()
    {
        Vector2 mousePos = Vector2.zero, tempPos = Vector2.zero;
        Transform yellowPencil = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2);
        Transform bluePencil = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(3);
        Transform target = null;
        Sprite greenPencil = Resources.Load<Sprite>("Sprites/pencilGreen");
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "Blue" || hit2D.collider.name == "Yellow")
                        {
                            target = hit2D.collider.transform;
                            tempPos = target.position;
                            // The dragged pencil gets sorting order 0.
                            target.GetComponent<SpriteRenderer>().sortingOrder = 0;
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    if (target != null)
                    {
                        // Only the two known pencils count; another object named Blue or Yellow is
                        // just dropped.
                        if (target == yellowPencil || target == bluePencil)
                        {
                            // Measured between the two pencils, so dragging either one next to the
                            // other works.
                            if (Vector2.Distance(bluePencil.position, yellowPencil.position) <= 0.3f)
                            {
                                if (target == yellowPencil)
                                {
                                    yellowPencil.gameObject.SetActive(false);
                                    bluePencil.GetComponent<SpriteRenderer>().sprite = greenPencil;
                                    completed = true;
                                    gameController.Completed(totalTime());
                                }
                                else if (target == bluePencil)
                                {
                                    bluePencil.gameObject.SetActive(false);
                                    yellowPencil.GetComponent<SpriteRenderer>().sprite = greenPencil;
                                    completed = true;
                                    gameController.Completed(totalTime());
                                }
                            }
                            else
                            {
                                target.position = tempPos;
                                target = null;
                                gameController.ReduceLife();
                            }
                        }
                    }
                    target = null;
                }
            }

            if (target != null)
            {
                target.position = new Vector2(mousePos.x, mousePos.y);
            }

            yield return null;
        }
    }

    /// <summary>
    /// Level 42: two fingers placed on True1 and True2, in either order, and held for 2 s complete
    /// the level. Lifting a lone finger after its touch began on a target costs a life; lifting all
    /// fingers resets the count.
    /// </summary>
    public IEnumerator Level42()
    {
        // Number of touches that began on a target; a finger that starts elsewhere does not count.
        int count = 0;
        float tempTimer = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            if (IsReady())
            {
                if (Input.touchCount == 2)
                {
                    Touch firstTouch = Input.GetTouch(0);
                    Touch secondTouch = Input.GetTouch(1);
                    if (firstTouch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(firstTouch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "True1" || hit2D.collider.name == "True2")
                            {
                                count++;
                            }
                        }
                    }
                    if (secondTouch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(secondTouch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "True1" || hit2D.collider.name == "True2")
                            {
                                count++;
                            }
                        }
                    }
                    // Two touches on the same name also reach 2.
                    if (count >= 2)
                    {
                        tempTimer += 1 * Time.deltaTime;
                        if (tempTimer >= 2f)
                        {
                            completed = true;
                            gameController.Completed(totalTime());
                        }
                    }
                }
                else if (Input.touchCount == 1)
                {
                    // Dropping to one finger restarts the 2 s hold.
                    tempTimer = 0;
                    Touch touch = Input.GetTouch(0);
                    if (touch.phase == TouchPhase.Began)
                    {
                        hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touch.position), Vector2.zero);
                        if (hit2D.collider != null)
                        {
                            if (hit2D.collider.name == "True1" || hit2D.collider.name == "True2")
                            {
                                count++;
                            }
                        }
                    }
                    else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        // hit2D still holds the last raycast, the one made when a touch began, not
                        // the spot where this finger ended.
                        if (hit2D.collider != null && (hit2D.collider.name == "True1" || hit2D.collider.name == "True2"))
                        {
                            count--;
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.touchCount == 0)
                {
                    count = 0;
                    tempTimer = 0;
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 43: tapping True hides it and completes the level; other colliders cost a life.
    /// </summary>
    public IEnumerator Level43()
    {
        Vector2 mousePos = Vector2.zero;    
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    hit2D.collider.gameObject.SetActive(false);
                    completed = true;
                    gameController.Completed(totalTime());
                }
                else
                {
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 44: three taps on True fill the texts at children 1 to 3 of child 0 with 7, one per
    /// tap; the third completes the level. Other colliders cost a life.
    /// </summary>
    public IEnumerator Level44()
    {
        Vector2 mousePos = Vector2.zero;
        int count = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    if (count == 0)
                    {
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(1).GetComponent<Text>().text = "7";
                        count++;
                    }
                    else if (count == 1)
                    {
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>().text = "7";
                        count++;
                    }
                    else if (count == 2)
                    {
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(3).GetComponent<Text>().text = "7";
                        count++;
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                else
                {
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 45: tapping True completes the level; other colliders cost a life.
    /// </summary>
    public IEnumerator Level45()
    {
        Vector2 mousePos = Vector2.zero;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    completed = true;
                    gameController.Completed(totalTime());
                }
                else
                {
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 46: Okey swaps in the second message, hides children 1 and 2 of child 0 and shows
    /// child 3. The children of child 3 must then be tapped in index order, and tapping the last
    /// one completes the level. A wrong tap shows them all again, restarts the order and costs a
    /// life.
    /// </summary>
    public IEnumerator Level46()
    {
        Transform getParent = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(3);
        Vector2 mousePos = Vector2.zero;
        int nextChild = 0;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                // Okey can be tapped again at any time; it repeats the swap without resetting
                // nextChild.
                if (hit2D.collider.name == "Okey")
                {
                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(0).GetComponent<Text>().text = LanguagesController.Instance.requests[gameController.currentLevel].msg2;
                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(1).gameObject.SetActive(false);
                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).gameObject.SetActive(false);
                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(3).gameObject.SetActive(true);
                }
                else if (hit2D.collider.gameObject == getParent.GetChild(nextChild).gameObject)
                {
                    // nextChild advances after each hide; e.g. with four children, taps on 0, 1
                    // and 2 hide them, and tapping child 3 completes the level.
                    hit2D.collider.gameObject.SetActive(false);
                    nextChild++;
                    // Compares with the last child directly; because only the next child in order
                    // is accepted, reaching it means all earlier ones were tapped.
                    if (hit2D.collider.gameObject == getParent.GetChild(getParent.childCount - 1).gameObject)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                else
                {
                    for (int i = 0; i < getParent.childCount; i++)
                    {
                        getParent.GetChild(i).gameObject.SetActive(true);
                    }
                    nextChild = 0;
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 47: counter level whose Okey accepts only 16; the display is at child 2 of child 0.
    /// </summary>
    public IEnumerator Level47()
    {
        int count = 0;
        Text countText = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(0).GetChild(2).GetComponent<Text>();
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            hit2D = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (Input.GetMouseButtonDown(0) && IsReady() && hit2D.collider != null)
            {
                if (hit2D.collider.name == "Minus")
                {
                    if (count > 0)
                    {
                        count--;
                        countText.text = "" + count;
                    }
                }
                else if (hit2D.collider.name == "Plus")
                {
                    if (count < 50)
                    {
                        count++;
                        countText.text = "" + count;
                    }
                }
                else if (hit2D.collider.name == "Okey")
                {
                    if (count == 16)
                    {
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                    else
                    {
                        gameController.ReduceLife();
                    }
                }
            }

            yield return null;
        }
    }
    /// <summary>
    /// Level 48: hold the pointer on Invisible while shaking for 0.2 s; child 2 then gets the
    /// visible sprite and the level completes. Pressing another collider costs a life.
    /// </summary>
    public IEnumerator Level48()
    {
        Sprite visibleSprite = Resources.Load<Sprite>("Sprites/turtleVisible");
        Vector2 mousePos = Vector2.zero;
        GameObject target = null;
        float accelerometerUpdateInterval = 1.0f / 60.0f;
        float lowPassKernelWidthInSeconds = 1.0f;
        float shakeDetectionThreshold = 2.0f;
        float shakeTime = 0;
        float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        shakeDetectionThreshold *= shakeDetectionThreshold;
        Vector3 lowPassValue = Input.acceleration;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "Invisible")
                        {
                            target = hit2D.collider.gameObject;
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    target = null;
                }

                //Shake
                Vector3 acceleration = Input.acceleration;
                lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
                Vector3 deltaAcceleration = acceleration - lowPassValue;
                if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
                {
                    // Shake time also grows without a hold, so after 0.2 s of earlier shaking, one
                    // shaking frame while holding is enough.
                    shakeTime += 1 * Time.deltaTime;

                    if (shakeTime >= 0.2f && target != null)
                    {
                        gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2).GetComponent<SpriteRenderer>().sprite = visibleSprite;
                        completed = true;
                        gameController.Completed(totalTime());
                    }
                }
                //Shake
            }
            yield return null;
        }
    }
    /// <summary>
    /// Level 49: drag Cloud1 and Cloud2, children 6 and 7, sideways; a release with both at x
    /// within ±0.2 shows child 1, hides child 2 and completes the level.
    /// </summary>
    public IEnumerator Level49()
    {
        Vector2 mousePos = Vector2.zero;
        Transform target = null;
        Transform cloud1 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(6);
        Transform cloud2 = gameController.levelParent.GetChild(gameController.currentLevel).GetChild(7);
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (hit2D.collider != null)
                    {
                        if (hit2D.collider.name == "Cloud1" || hit2D.collider.name == "Cloud2")
                        {
                            // A new press does not replace a cloud that is already held.
                            if (target == null)
                            {
                                target = hit2D.collider.transform;
                            }
                        }
                        else
                        {
                            gameController.ReduceLife();
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    target = null;
                    // Checked on every release, whatever was dragged.
                    if (cloud1.position.x >= -0.2f)
                    {
                        if (cloud1.position.x <= 0.2f)
                        {
                            if (cloud2.position.x >= -0.2f)
                            {
                                if (cloud2.position.x <= 0.2f)
                                {
                                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(1).gameObject.SetActive(true);
                                    gameController.levelParent.GetChild(gameController.currentLevel).GetChild(2).gameObject.SetActive(false);
                                    completed = true;
                                    gameController.Completed(totalTime());
                                }
                            }
                        }
                    }
                }
                if (target != null)
                {
                    // Only x follows the pointer; y is kept.
                    target.position = new Vector2(mousePos.x, target.position.y);
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Level 50: tapping True completes the level; other colliders cost a life.
    /// </summary>
    public IEnumerator Level50()
    {
        Vector2 mousePos = Vector2.zero;
        while (!completed)
        {
            timer += 1 * Time.deltaTime;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            hit2D = Physics2D.Raycast(mousePos, Vector2.zero);
            if (IsReady() && Input.GetMouseButtonDown(0) && hit2D.collider != null)
            {
                if (hit2D.collider.name == "True")
                {
                    completed = true;
                    gameController.Completed(totalTime());
                }
                else
                {
                    gameController.ReduceLife();
                }
            }
            yield return null;
        }
    }
}
