/*
 * Counts down from gameTime seconds, shows the remaining time as minutes, seconds and hundredths,
 * and settles the level's outcome through the gui component on Controller when it reaches zero.
 * Start records the start moment, and every LateUpdate recomputes the remaining time from it
 * rather than adding up frame deltas. The outcome depends on the loaded scene name and, in most
 * scenes, on PlayerPos from a PositioningSystem on this same GameObject. The static gui.MComp and
 * gui.MFail flags are the shared state that stops the outcome once either is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public GameObject Controller;
    public GameObject Ender;
    /// <summary>
    /// Seconds passed since Start, rebuilt from Time.time each frame; only LateUpdate reads it.
    /// </summary>
    private float elapsed = 0.0f;
    /// <summary>
    /// Time.time at Start; because Time.time is scaled, a lower Time.timeScale slows this countdown
    /// and a timeScale of 0 freezes it.
    /// </summary>
    private float startTime = 0.0f;
    /// <summary>
    /// Level length in seconds; a value of 0 or less makes the level end on the first LateUpdate.
    /// </summary>
    public float gameTime;
    /// <summary>
    /// Public, but rewritten every LateUpdate from gameTime and elapsed, so a value written by
    /// another script lasts only until this component's next frame; it is never below 0.
    /// </summary>
    public float RemainingTime;
    /// <summary>
    /// All three labels are written every frame with two-digit values, so each must be assigned.
    /// </summary>
    public Text mins;
    public Text secs;
    public Text MilliSecs;
    // Use this for initialization


    void Start()
    {
        // Start runs before the first LateUpdate, so elapsed begins near zero.
        startTime = Time.time;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        elapsed = Time.time - startTime;
        // Example: gameTime 120 and elapsed 44.563 give 75.437 remaining.
        RemainingTime = gameTime - elapsed;
        // Clamping holds the display at 00:00:00 once time runs out and keeps the floored values
        // below from turning negative.
        if (RemainingTime < 0)
        {
            RemainingTime = 0;
        }
        // With 75.437 remaining, 75.437 / 60 = 1.257 floors to 1 minute, and the next line floors
        // 75.437 - 60 = 15.437 to 15 seconds, so the clock reads 01:15:43.
        int minutes = Mathf.FloorToInt(RemainingTime / 60);
        int seconds = Mathf.FloorToInt(RemainingTime - minutes * 60);
        // MilliSecs shows hundredths: 75.437 gives 7543, minus 1500 leaves 6043, and the % 100 on
        // display keeps 43.
        int hundredths = Mathf.FloorToInt(RemainingTime * 100);
        hundredths = hundredths - (seconds * 100);
        // The 00 format pads to two digits, so 5 shows as 05.
        mins.text = string.Format("{0:00}", minutes);
        secs.text = string.Format("{0:00}", seconds);
        MilliSecs.text = string.Format("{0:00}", hundredths % 100);
        // Each branch pairs a scene name with an end rule and runs only when time is out and
        // neither gui.MComp nor gui.MFail is set. Because this test repeats every frame, the
        // chosen gui call is made again each frame until one of those flags becomes true. A scene
        // name that matches no branch gets no outcome from this script.
        if (RemainingTime <= 0 && Application.loadedLevelName == "Scene1" && gui.MComp == false && gui.MFail == false)
        {
            // Scene1, like Scene6, Scene11, Scene16 and Scene21, completes the mission whenever
            // time runs out, without reading PlayerPos.
            Controller.GetComponent<gui>().MissionCompleted();
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene2" && gui.MComp == false && gui.MFail == false)
        {
            // PlayerPos comes from a PositioningSystem on this GameObject, which must be present
            // in every scene that checks it. Here a value of 3 or less completes and anything
            // higher fails; Scene7, Scene12, Scene17 and Scene22 use the same limit.
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 3)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene3" && gui.MComp == false && gui.MFail == false)
        {
            // Scene3 and most of the remaining scenes use a limit of 2: PlayerPos 1 or 2
            // completes, 3 or more fails.
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene4" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene5" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene6" && gui.MComp == false && gui.MFail == false)
        {
            Controller.GetComponent<gui>().MissionCompleted();
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene7" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 3)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene8" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene9" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene10" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene11" && gui.MComp == false && gui.MFail == false)
        {
            Controller.GetComponent<gui>().MissionCompleted();
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene12" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 3)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene13" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene14" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene15" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene16" && gui.MComp == false && gui.MFail == false)
        {
            Controller.GetComponent<gui>().MissionCompleted();
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene17" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 3)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene18" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene19" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene20" && gui.MComp == false && gui.MFail == false)
        {
            // Scene20 and Scene25 are the strictest: only PlayerPos exactly 1 completes, and every
            // other value, including 0, fails.
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos == 1)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene21" && gui.MComp == false && gui.MFail == false)
        {
            Controller.GetComponent<gui>().MissionCompleted();
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene22" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 3)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene23" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene24" && gui.MComp == false && gui.MFail == false)
        {
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos <= 2)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
        else if (RemainingTime <= 0 && Application.loadedLevelName == "Scene25" && gui.MComp == false && gui.MFail == false)
        {
            // Same exact-1 rule as Scene20.
            if (gameObject.GetComponent<PositioningSystem>().PlayerPos == 1)
            {
                Controller.GetComponent<gui>().MissionCompleted();
            }
            else
            {
                Controller.GetComponent<gui>().MissionFailed();
            }
        }
    }
}
