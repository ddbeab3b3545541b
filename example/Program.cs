/*
 * Builds a booster scene without the engine and drives it from console input. Scene wires a
 * BoosterManager and an adController to labels and button objects, then runs one frame. Main reads
 * one command per line: tap, balls and revenue try to watch a video, wait N advances N one-second
 * frames, and save and load read and write the revenue countdown. After every line, recognised or
 * not, it prints the tap video flag and each boost's state and label.
 */
using System;
using TMPro;
using UnityEngine;

// Plays the engine's part: builds the boosters panel, runs frames, passes on typed clicks.
public class Program
{
    static public BoosterManager Scene()
    {
        BoosterManager boosters = new GameObject().AddComponent<BoosterManager>();
        new GameObject().AddComponent<adController>();
        // Each label starts with the idle text that the tests expect to see again once that boost
        // has run out.
        boosters.textForTapX10 = new TextMeshProUGUI { text = "Time: 20s" };
        boosters.textForBallsX2 = new TextMeshProUGUI { text = "Time: 60s" };
        boosters.textForRevenueX2 = new TextMeshProUGUI { text = "Time: 3600s" };
        boosters.videoActiveButtonForTap = new GameObject();
        boosters.videoActiveButtonForBalls = new GameObject();
        boosters.videoActiveButtonForRevenue = new GameObject();
        boosters.videoInActiveButtonForTap = new GameObject();
        boosters.videoInActiveButtonForBalls = new GameObject();
        boosters.videoInActiveButtonForRevenue = new GameObject();
        // A zero-second frame runs every Start before any Update, so the ads are initialized
        // before adController.Update asks whether a video is ready, and the clock does not move.
        MonoBehaviour.Frame(0f);
        return boosters;
    }

    static public void Wait(int seconds)
    {
        // Each second is its own frame, so a coroutine waiting on WaitForSeconds resumes at most
        // once per second; wait 3 runs three frames and adds 3 to the clock.
        for (int i = 0; i < seconds; i++)
        {
            MonoBehaviour.Frame(1f);
        }
    }

    static void Click(GameObject watchButton, Action watch)
    {
        // The watch call is made only while the active video button is shown, so a click with no
        // video ready just prints a message.
        if (watchButton.activeSelf)
        {
            watch();
        }
        else
        {
            Console.WriteLine("No video is ready.");
        }
    }

    static void Main()
    {
        BoosterManager boosters = Scene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            switch (words[0])
            {
                case "tap":
                    Click(boosters.videoActiveButtonForTap, boosters.WatchVideoForTap);
                    break;
                case "balls":
                    Click(boosters.videoActiveButtonForBalls, boosters.WatchVideoForBalls);
                    break;
                case "revenue":
                    Click(boosters.videoActiveButtonForRevenue, boosters.WatchVideoForRevenue);
                    break;
                case "wait":
                    Wait(int.Parse(words[1]));
                    break;
                case "save":
                    Console.WriteLine(boosters.getTimeForRevenue());
                    break;
                case "load":
                    boosters.setTimeForRevenue(int.Parse(words[1]));
                    break;
            }
            Console.WriteLine($"videos {boosters.videoActiveButtonForTap.activeSelf}, tap x10 {boosters.TapX10} {boosters.textForTapX10.text}, "
                + $"balls x2 {boosters.BallX2} {boosters.textForBallsX2.text}, revenue x2 {boosters.RevenueX2} {boosters.textForRevenueX2.text}");
        }
    }
}
