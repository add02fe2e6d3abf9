using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// The scripts share static state: the scene and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the player's own scenes and runs frames without pacing, with the printed output kept.
/// </summary>
static class Play
{
    public static StringWriter Load(string scene)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        PlayerLoop.sceneBuilder = Program.BuildScene;
        PlayerLoop.LoadScene(scene);
        Frames(1);
        return output;
    }

    public static StringWriter Level(int level)
    {
        PlayerPrefs.SetInt("CurrentLevel", level);
        return Load("level_" + level);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            PlayerLoop.RunFrame();
        }
    }

    // Runs frames until the scene has loaded and run its first frame.
    public static void FramesUntil(string scene)
    {
        for (int i = 0; i < 1000 && PlayerLoop.sceneName != scene; i++)
        {
            PlayerLoop.RunFrame();
        }
        Assert.Equal(scene, PlayerLoop.sceneName);
        Frames(1);
    }

    // Runs frames, in real time, until the background download gives a value.
    public static T Until<T>(Func<T> value) where T : class
    {
        T result = null;
        for (int i = 0; i < 200 && (result = value()) == null; i++)
        {
            Frames(1);
            Thread.Sleep(10);
        }
        return result;
    }

    // Any object of the scene, active or not.
    public static GameObject Object(string name) => PlayerLoop.objects.First(o => o.name == name);

    public static bool[] Shown(params string[] names) => names.Select(n => Object(n).activeSelf).ToArray();

    // A file:// promo text naming a PNG of that size.
    public static string PromoText(int width, int height)
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string png = Path.Combine(dir, "promo.png"), text = Path.Combine(dir, "promo.txt");
        File.WriteAllBytes(png, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, (byte)width, 0, 0, 0, (byte)height, 8, 2, 0, 0, 0 });
        File.WriteAllText(text, new Uri(png) + "\n");
        return new Uri(text).ToString();
    }
}
