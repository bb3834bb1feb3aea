// The host program: it does the Unity player's part on the engine stand-in. It builds the objects of
// the game's scene, runs the game's first second, then feeds it a player's commands, one a line.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Builds the scene, lets one second of engine time run, then executes each line read until
    /// ReadLine returns null at end of input; the exit code is 0.
    /// </summary>
    public static int Main()
    {
        // UTF-8 output lets non-ASCII text from the game's labels print as written.
        Console.OutputEncoding = Encoding.UTF8;
        BuildScene();
        StandInEngine.Run(1f);
        string line;
        while ((line = Console.ReadLine()) != null)
            Execute(line);
        return 0;
    }

    /// <summary>The objects of the game's scene, each named after the field that points at it.</summary>
    public static void BuildScene()
    {
        // A fixed seed makes UnityEngine.Random give the same draws on each run, so one command
        // script gives the same output.
        UnityEngine.Random.InitState(1);
        GameObject init = new GameObject("GameInitialization");
        GameInitialization gi = init.AddComponent<GameInitialization>();
        gi.coroutine = Child(init, "coroutine").AddComponent<GameCoroutine>();
        gi.sceneRoot = Child(init, "sceneRoot");
        gi.uiContainer = Child(init, "uiContainer");
        gi.uiContainer.AddComponent<RectTransform>();
        gi.effectContainer = Child(init, "effectContainer");
        gi.mainCamera = Child(init, "mainCamera").AddComponent<Camera>();
        gi.sceneCamera = Child(init, "sceneCamera").AddComponent<Camera>();
        gi.sceneCamera.transform.localPosition = new Vector3(0f, 5f, -20f);
        gi.sceneLight = Child(init, "sceneLight");

        GameObject game = new GameObject("GameController");
        GameController gc = game.AddComponent<GameController>();
        gc.tranSceneModelContent = Child(game, "tranSceneModelContent").transform;
        gc.tranIcecreamEmitterContent = Child(game, "tranIcecreamEmitterContent").transform;
        gc.tranTangLiContent = Child(game, "tranTangLiContent").transform;
        gc.tranAllIceCreamContent = Child(game, "tranAllIceCreamContent").transform;
        gc.tranLevelShowContent = Child(game, "tranLevelShowContent").transform;
        gc.tranXiangKuang = Child(game, "tranXiangKuang").transform;
        gc.danTongHandle01 = Child(game, "danTongHandle01").AddComponent<DanTongHandle>();
        gc.danTongHandle02 = Child(game, "danTongHandle02").AddComponent<DanTongHandle>();
        gc.danTongHandle03 = Child(game, "danTongHandle03").AddComponent<DanTongHandle>();
        gc.createIceCreamHandle01 = Child(game, "createIceCreamHandle01").AddComponent<CreateIceCreamHandle>();
        gc.createIceCreamHandle02 = Child(game, "createIceCreamHandle02").AddComponent<CreateIceCreamHandle>();
        gc.createIceCreamHandle03 = Child(game, "createIceCreamHandle03").AddComponent<CreateIceCreamHandle>();
        gc.tangLiHandle01 = Child(game, "tangLiHandle01").AddComponent<TangLiHandle>();
        gc.tangLiHandle02 = Child(game, "tangLiHandle02").AddComponent<TangLiHandle>();
        gc.tangLiHandle03 = Child(game, "tangLiHandle03").AddComponent<TangLiHandle>();
        gc.pointGo = Child(game, "pointGo");

        new GameObject("ClientApp").AddComponent<ClientApp>().m_kGameControler = gc;
        new GameObject("AdsManager").AddComponent<AdsManager>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        // worldPositionStays false keeps the child's local position, rotation and scale as set,
        // instead of adjusting them to hold its world pose under the parent.
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>Runs one command line; see the README for the commands.</summary>
    public static void Execute(string line)
    {
        // Splitting into at most three words keeps the rest of the line whole for type: "type Name
        // hello world" gives type, Name and "hello world".
        string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word starts with # do nothing, so a script can hold
        // comments.
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        float seconds;
        // The second word is looked up for every command; for wait it is a number, so target is
        // normally null and goes unused.
        GameObject target = words.Length > 1 ? Find(words[1]) : null;
        // Invariant culture makes "0.5" parse the same under any system locale; a wait with a bad
        // or missing number falls through to unknown command.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            StandInEngine.Run(seconds);
        else if (words[0] == "show")
        {
            // Without a name every root tree is printed; with one, only the first active object of
            // that name and its active descendants.
            if (words.Length == 1)
                foreach (GameObject root in StandInEngine.Roots())
                    Show(root, 0);
            else if (target != null)
                Show(target, 0);
            else
                Console.WriteLine("no active object named " + words[1]);
        }
        else if (words.Length > 1 && target == null && (words[0] == "tap" || words[0] == "hold" || words[0] == "type"))
            Console.WriteLine("no active object named " + words[1]);
        else if (words[0] == "tap" && words.Length == 2)
            Tap(target);
        else if (words[0] == "hold" && words.Length == 3 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            // The press stays down while engine time runs for the given seconds, so game code sees
            // it held before the release.
            Press(target, true);
            StandInEngine.Run(seconds);
            Press(target, false);
        }
        else if (words[0] == "type" && words.Length == 3 && target.GetComponent<InputField>() != null)
            target.GetComponent<InputField>().text = words[2];
        else
            Console.WriteLine("unknown command: " + line.Trim());
    }

    /// <summary>The first active object of that name, looking through the scene in order.</summary>
    public static GameObject Find(string name)
    {
        // Each root is searched depth first before the next, so for a name used twice only the
        // earlier object in that order is ever found.
        foreach (GameObject root in StandInEngine.Roots())
        {
            GameObject found = Find(root.transform, name);
            if (found != null)
                return found;
        }
        return null;
    }

    static GameObject Find(Transform t, string name)
    {
        // An inactive object hides its whole subtree, even a descendant with the wanted name.
        if (!t.gameObject.activeInHierarchy)
            return null;
        if (t.name == name)
            return t.gameObject;
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject found = Find(t.GetChild(i), name);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>A button's click; else a pointer press and release; else a touch on a 3D object.</summary>
    public static void Tap(GameObject target)
    {
        // A Button takes precedence over pointer handlers on the same object; only the component's
        // enabled flag is checked before onClick runs.
        Button button = target.GetComponent<Button>();
        if (button != null)
        {
            if (button.enabled)
                Catch(button.onClick.Invoke);
            else
                Console.WriteLine(target.name + " is disabled");
            return;
        }
        // Without a Button, a tap is a down then an up with no engine time between them.
        Press(target, true);
        Press(target, false);
    }

    /// <summary>
    /// Pointer handlers on the object get the event when any exist for that direction; otherwise
    /// OnMouseDown or OnMouseUp is sent, which reaches 3D scripts such as TangLiHandle. Handler
    /// exceptions go through Catch; the SendMessage path is not wrapped.
    /// </summary>
    static void Press(GameObject target, bool down)
    {
        var data = new PointerEventData();
        IPointerDownHandler[] downs = target.GetComponents<IPointerDownHandler>();
        IPointerUpHandler[] ups = target.GetComponents<IPointerUpHandler>();
        if (down && downs.Length > 0)
            foreach (IPointerDownHandler h in downs)
                Catch(() => h.OnPointerDown(data));
        else if (!down && ups.Length > 0)
            foreach (IPointerUpHandler h in ups)
                Catch(() => h.OnPointerUp(data));
        else
            target.SendMessage(down ? "OnMouseDown" : "OnMouseUp");
    }

    /// <summary>As the Unity player does, an exception in the game is printed and play goes on.</summary>
    static void Catch(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            // The exception's type name and message go on one line, then the stack trace.
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }
    }

    /// <summary>
    /// Prints one line per active object, indented two spaces per level (depth 2 gives four),
    /// followed by its quoted Text strings, each Image's sprite and fill, a [button] mark, and each
    /// rope's material with its child point count.
    /// </summary>
    static void Show(GameObject go, int depth)
    {
        if (!go.activeInHierarchy)
            return;
        var sb = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
        foreach (Text text in go.GetComponents<Text>())
            sb.Append(" \"").Append(text.text).Append('"');
        // Fill keeps at most two decimals: 0.5 prints 0.5, 1 prints 1, and 0.333 prints 0.33.
        foreach (Image image in go.GetComponents<Image>())
            sb.Append(" sprite=").Append(image.sprite != null ? image.sprite.name : "none")
              .Append(" fill=").Append(image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture));
        if (go.GetComponent<Button>() != null)
            sb.Append(" [button]");
        foreach (RopeRenderer rope in go.GetComponents<RopeRenderer>())
            sb.Append(" material=").Append(rope.Material != null ? rope.Material.name : "none").Append(" points=").Append(go.transform.childCount);
        Console.WriteLine(sb.ToString());
        for (int i = 0; i < go.transform.childCount; i++)
            Show(go.transform.GetChild(i).gameObject, depth + 1);
    }
}
