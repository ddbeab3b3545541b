/*
 * Runs three timed boosters (tap x10, balls x2, revenue x2), each tracked as remaining seconds. A
 * booster counts as active while its time is above zero. The Set methods add a fixed grant and
 * restart that booster's countdown coroutine, which updates its label once a second. The Watch
 * methods forward to adController.current, and SetVideoButtons swaps the video buttons between
 * active and inactive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class BoosterManager : MonoBehaviour
{
    public TextMeshProUGUI textForTapX10;
    public TextMeshProUGUI textForBallsX2;
    public TextMeshProUGUI textForRevenueX2;

    float timeForTap;
    float timeForBalls;
    float timeForRevenue;

    /// <summary>
    /// Set in Awake to whichever instance awakens, so other scripts can reach booster state through
    /// it.
    /// </summary>
    static public BoosterManager instance;

    public bool TapX10
    {
        get
        {
            return timeForTap > 0;
        }
    }

    public bool BallX2
    {
        get
        {
            return timeForBalls > 0;
        }
    }

    public bool RevenueX2
    {
        get
        {
            return timeForRevenue > 0;
        }
    }

    public GameObject videoActiveButtonForTap;
    public GameObject videoActiveButtonForBalls;
    public GameObject videoActiveButtonForRevenue;


    public GameObject videoInActiveButtonForTap;
    public GameObject videoInActiveButtonForBalls;
    public GameObject videoInActiveButtonForRevenue;

    void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        SetVideoButtons(false);
    }

    /// <summary>
    /// Each pair shows exactly one of its two objects. Start passes false, so the inactive buttons
    /// show first.
    /// </summary>
    public void SetVideoButtons(bool isAvailable)
    {
        videoActiveButtonForTap.SetActive(isAvailable);
        videoActiveButtonForBalls.SetActive(isAvailable);
        videoActiveButtonForRevenue.SetActive(isAvailable);

        videoInActiveButtonForTap.SetActive(!isAvailable);
        videoInActiveButtonForBalls.SetActive(!isAvailable);
        videoInActiveButtonForRevenue.SetActive(!isAvailable);
    }

    public void WatchVideoForTap()
    {
        adController.current.ShowIncentivizedAdForTapX10();
    }

    public void WatchVideoForBalls()
    {
        adController.current.ShowIncentivizedAdForBallsX2();
    }

    public void WatchVideoForRevenue()
    {
        adController.current.ShowIncentivizedAdForRevenueX2();
    }

    public void SetForTap()
    {
        // The countdown was started by name, so stopping it by name works and only one loop runs
        // at a time. Grants stack: with 5 s left, a new grant makes it 25 s.
        StopCoroutine("CoTap");
        timeForTap += 20f;
        StartCoroutine("CoTap");
    }
    IEnumerator CoTap()
    {
        textForTapX10.text = timeForTap + "s";
        while (true)
        {
            // The count drops only after each one-second wait, so a 20 s grant shows 20s, 19s and
            // so on, reaching 0 after about 20 seconds.
            yield return new WaitForSeconds(1f);
            timeForTap -= 1;
            textForTapX10.text = timeForTap + "s";
            if (timeForTap <= 0)
            {
                break;
            }
        }

        // When the countdown ends, the label goes back to the full grant length ready for the next
        // use.
        textForTapX10.text = "Time: " + 20 + "s";

    }

    public void SetForBalls()
    {
        StopCoroutine("CoBalls");
        timeForBalls += 60f;

        StartCoroutine("CoBalls");
    }
    IEnumerator CoBalls()
    {
        textForBallsX2.text = timeForBalls + "s";
        while (true)
        {
            yield return new WaitForSeconds(1f);
            timeForBalls  -= 1;
            textForBallsX2.text = timeForBalls + "s";
            if (timeForBalls <= 0)
            {
                break;
            }
        }

        textForBallsX2.text = "Time: " + 60 + "s";
    }

    public void SetForRevenue()
    {
        StopCoroutine("CoRevenue");
        // Each revenue grant adds 3600 seconds, which is one hour.
        timeForRevenue += 3600f;

        StartCoroutine("CoRevenue");
    }
    IEnumerator CoRevenue()
    {
        textForRevenueX2.text = timeForRevenue + "s";
        while (true)
        {
            yield return new WaitForSeconds(1f);
            timeForRevenue  -= 1;
            textForRevenueX2.text = timeForRevenue + "s";
            if (timeForRevenue <= 0)
            {
                // This clamps the revenue timer to exactly zero when it ends.
                timeForRevenue = 0;
                break;
            }
        }

        textForRevenueX2.text = "Time: " + 3600 + "s";
    }

    /// <summary>
    /// Unlike SetForRevenue, this replaces the remaining time instead of adding to it, then
    /// restarts the countdown.
    /// </summary>
    public void setTimeForRevenue(int timeForRevenueIn)
    {
        StopCoroutine("CoRevenue");
        timeForRevenue = timeForRevenueIn;

        StartCoroutine("CoRevenue");
    }
    /// <summary>
    /// The cast drops any fraction, so the result is whole seconds only.
    /// </summary>
    public int getTimeForRevenue()
    {
        return (int)timeForRevenue;
    }

}
