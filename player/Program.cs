using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Ball;

/// <summary>
/// Plays the engine's part: builds each scene that the scripts name and runs it on typed commands.
/// </summary>
public static class Program
{
    private static readonly HashSet<GameObject> s_Pressed = new HashSet<GameObject>();
    private static bool s_Quit;

    public static void Main(string[] args)
    {
        // The promo server's base URL, where given.
        if (args.Length > 0)
        {
            Constant.SPLASH_URL = args[0] + "s.txt";
            Constant.EXIT_URL = args[0] + "e.txt";
        }
        Application.quitting += () => s_Quit = true;
        PlayerLoop.sceneBuilder = BuildScene;
        PlayerLoop.LoadScene("Splash");
        string line;
        while (!s_Quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public static void Run(string command)
    {
        string[] word = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (word.FirstOrDefault())
        {
            case null:
                break;
            case "frames":
                for (int i = 0; i < int.Parse(word[1]) && !s_Quit; i++)
                {
                    PlayerLoop.RunFrame();
                    Thread.Sleep(20);
                }
                break;
            case "click":
                Click(word[1], word.Skip(2).Select(w => (object)int.Parse(w)).ToArray());
                break;
            case "press":
                // The first press is a pointer down, a press while held a drag.
                GameObject touched = GameObject.Find(word[1]);
                PointerEventData touch = new PointerEventData { position = new Vector2(float.Parse(word[2]), float.Parse(word[3])) };
                if (s_Pressed.Add(touched))
                {
                    touched.GetComponent<IPointerDownHandler>().OnPointerDown(touch);
                }
                else
                {
                    touched.GetComponent<IDragHandler>().OnDrag(touch);
                }
                break;
            case "release":
                GameObject released = GameObject.Find(word[1]);
                s_Pressed.Remove(released);
                released.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
                break;
            case "look":
                Look();
                break;
            default:
                Console.WriteLine("Commands: frames N, click METHOD [N], press OBJECT X Y, release OBJECT, look, quit");
                break;
        }
    }

    // As a button's onClick: the public method on a script of the scene's active objects.
    private static void Click(string method, object[] args)
    {
        foreach (MonoBehaviour script in PlayerLoop.Active<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(method);
            if (m != null)
            {
                m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                return;
            }
        }
        Console.WriteLine("No button here calls " + method);
    }

    private static void Look()
    {
        Console.WriteLine("Scene " + PlayerLoop.sceneName);
        foreach (GameObject o in PlayerLoop.objects.Where(o => o.activeInHierarchy))
        {
            string line = "  " + o.name;
            if (o.GetComponent<Rigidbody>() != null || o.GetComponent<Camera>() != null)
            {
                line += " at " + o.transform.position;
            }
            Image image = o.GetComponent<Image>();
            if (image != null)
            {
                line += " fill " + image.fillAmount.ToString("f2") + (image.sprite == null ? "" : " sprite " + image.sprite.rect.width + "x" + image.sprite.rect.height);
            }
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                line += " text " + text.text;
            }
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// Makes the scene's objects and sets their fields as the scene files would.
    /// </summary>
    public static void BuildScene(string scene)
    {
        if (scene == "Splash")
        {
            SplashLoading splash = new GameObject("Splash").AddComponent<SplashLoading>();
            splash.loadingTime = 3;
            splash.loadingBar = Ui<Image>("LoadingBar");
            splash.percent = Ui<Text>("Percent");
            splash.mImg_Ad = Ui<Image>("AdImage");
            splash.mImg_Exit = Ui<Image>("ExitImage");
            splash.mFrontAd = splash.gameObject.AddComponent<ReadText>();
        }
        else if (scene == "Menu")
        {
            MovingBall ball = new GameObject("Ball").AddComponent<MovingBall>();
            AddScript exit = Ui<AddScript>("ExitPanel");
            exit.mExitObjet = exit.gameObject;
            exit.mImg = Ui<Image>("ExitPromo", exit.transform);
            exit.mLoadExit = new GameObject("ReadTextExit").AddComponent<ReadTextExit>();
            exit.mBannerAd = new GameObject("BannerAd").AddComponent<BannerAd>();
            ball.mADDobject = exit.gameObject;
        }
        else if (scene == "LevelScene")
        {
            LevelScene select = new GameObject("LevelScene").AddComponent<LevelScene>();
            select.mButton = new Button[10];
            select.mButton_Lock = new Button[10];
            for (int i = 0; i < 10; i++)
            {
                select.mButton[i] = Ui<Button>("Level" + (i + 1));
                select.mButton_Lock[i] = Ui<Button>("Lock" + (i + 1));
            }
        }
        else if (scene == "GameOver")
        {
            GameOver over = new GameObject("GameOver").AddComponent<GameOver>();
            over.mLost = Ui<Image>("Lost");
            over.mWin = Ui<Image>("Win");
            over.mNext = Ui<Button>("Next");
            over.mReplay = Ui<Button>("Replay");
        }
        else if (scene.StartsWith("level_"))
        {
            // Every level: a narrow floor along +x, where FreeCamera first looks, with the finish at its far end.
            Box("floor", new Vector3(10, -0.5f, 0), new Vector3(24, 1, 2));
            Box("finishpoint", new Vector3(20, 0.5f, 0), new Vector3(1, 1, 2));
            GameObject ball = new GameObject("Ball");
            ball.transform.position = new Vector3(0, 0.5f, 0);
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<Ball>();
            ball.AddComponent<BallUserControl>().mJoy = Stick<SelftJoy>("MoveStick", 0);
            GameObject main = new GameObject("MainCamera");
            main.tag = "MainCamera";
            main.AddComponent<Camera>();
            FreeCamera free = main.AddComponent<FreeCamera>();
            free.lookAt = ball.transform;
            free.camerajs = Stick<VirtualJoystick>("CameraStick", 800);
            GameObject follow = new GameObject("FollowCamera");
            follow.transform.position = new Vector3(-4, 3, 0);
            follow.AddComponent<Camera>();
            follow.AddComponent<CameraFollow>().mGameObject = ball;
        }
    }

    private static T Ui<T>(string name, Transform parent = null) where T : Component, new()
    {
        GameObject ui = new GameObject(name, typeof(RectTransform));
        ui.transform.parent = parent;
        return ui.AddComponent<T>();
    }

    private static void Box(string name, Vector3 position, Vector3 size)
    {
        GameObject box = new GameObject(name);
        box.transform.position = position;
        box.transform.localScale = size;
        box.AddComponent<Collider>();
    }

    // A 200 by 200 stick with its knob, its pivot at the lower left corner at screen point (x, 0).
    private static T Stick<T>(string name, float x) where T : VirtualJoystick, new()
    {
        RectTransform rect = Ui<Image>(name).rectTransform;
        rect.position = new Vector3(x, 0, 0);
        rect.sizeDelta = new Vector2(200, 200);
        rect.pivot = Vector2.zero;
        Ui<Image>(name + "Knob", rect);
        return rect.gameObject.AddComponent<T>();
    }
}
