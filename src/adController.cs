/*
 * Each frame, Update passes whether a rewarded video is ready to
 * BoosterManager.instance.SetVideoButtons. The three ShowIncentivizedAd methods differ only in the
 * BoosterManager setter they hand to ShowRewardedVideo. That setter runs inside the result
 * callback, so the boost is granted only when the ads service reports its result.
 */
using UnityEngine;
using UnityEngine.Advertisements;

// Shows rewarded videos and grants a boost for each one watched to the end.
public class adController : MonoBehaviour
{
    public string gameId;

    static public adController current;

    void Awake()
    {
        current = this;
    }

    void Start()
    {
        Advertisement.Initialize(gameId);
    }

    void Update()
    {
        BoosterManager.instance.SetVideoButtons(Advertisement.IsReady("rewardedVideo"));
    }

    public void ShowIncentivizedAdForTapX10()
    {
        ShowRewardedVideo(BoosterManager.instance.SetForTap);
    }

    public void ShowIncentivizedAdForBallsX2()
    {
        ShowRewardedVideo(BoosterManager.instance.SetForBalls);
    }

    public void ShowIncentivizedAdForRevenueX2()
    {
        ShowRewardedVideo(BoosterManager.instance.SetForRevenue);
    }

    void ShowRewardedVideo(System.Action reward)
    {
        Advertisement.Show("rewardedVideo", new ShowOptions
        {
            resultCallback = result =>
            {
                if (result == ShowResult.Finished)
                {
                    reward();
                }
            }
        });
    }
}
