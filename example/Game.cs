/*
 * The host: does what Unity's loader and input would. Engine scene files are not here, so it
 * builds the two scenes, the prefabs and the sprites in code (objects named after the fields that
 * bind them, art left blank), runs the frames, and turns typed commands into input. The engine
 * stand-in has no physics, so contacts are typed too, but for those that Unity's physics makes by
 * itself without any input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Start must run before Execute, because it registers both scene builders and every asset. The
/// contacts and belowTop sets are static, so they carry over between commands and frames.
/// </summary>
public static class Game
{
    // Each prefab under the Resources path the scripts load, with its script.
    static readonly (string path, Type script)[] prefabs =
    {
        ("Barrier/BarrierCommon", typeof(BarrierControler)), ("Blood/bloodTxt", typeof(BloodFlowerFlower)),
        ("Barrier/BarrierNoTxt", typeof(BarrierNoTxtnonono)), ("Barrier/BarrierDead", typeof(BarrierDeadDead)),
        ("Barrier/ZengYi/BarrierHeart", typeof(Barrier04Heart)), ("Barrier/ZengYi/BarrierRed", typeof(Barrier04Red)),
        ("Barrier/ZengYi/BarrierMp", typeof(Barrier04Mp)), ("Barrier/ZengYi/BarrierScore", typeof(Barrier04Score)),
        ("Barrier/ZengYi/BarrierCongCiS", typeof(Barrier04CongCiS)), ("Barrier/ZengYi/BarrierCongCiL", typeof(Barrier04CongCiL)),
        ("Barrier/JianYi/BarrierNoPower", typeof(Barrier04NoPower)), ("Barrier/JianYi/BarrierNiXing", typeof(Barrier04NiXing)),
        ("Barrier/JianYi/BarrierHuaXing", typeof(Barrier04HuaXing)), ("Barrier/JianYi/BarrierLamp", typeof(Barrier04Lamp)),
        ("Barrier/JianYi/BarrierJiaoSui", typeof(Barrier04JiaoSui)), ("Barrier/JianYi/BarrierTrap", typeof(Barrier04Trap)),
        ("Barrier/JianYi/BarrierJianSu", typeof(Barrier04JianSu)), ("Other/jian", typeof(Jian04)),
        ("Anim/congciAnim", typeof(CongCiControl)), ("Train/Train", null),
    };

    // What the Player's collider touches, so that turning it off ends those contacts.
    static readonly Dictionary<GameObject, Collision2D> contacts = new Dictionary<GameObject, Collision2D>();
    // What the spawner put out that stood below Top at the last check: only those can rise to it.
    static HashSet<Transform> belowTop = new HashSet<Transform>();

    // Starts the player afresh at the menu.
    public static void Start()
    {
        // These two lines wipe the earlier run: Engine.Clear ends every object and invocation, and
        // dropping the contacts keeps PhysicsContacts from sending an exit to an object that is
        // gone.
        Engine.Clear();
        contacts.Clear();
        // SceneManager.LoadScene(0) and LoadScene(1) only queue an index. Engine.Load later calls
        // these builders and holds Awake back until they return.
        Engine.scenes[0] = BuildMenu;
        Engine.scenes[1] = BuildGame;
        foreach ((string path, Type script) in prefabs)
        {
            // The prefab takes the last part of its path as its name, so
            // Barrier/ZengYi/BarrierHeart is named BarrierHeart.
            GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            // Every prefab gets a collider, so a copy spawned from it has a Collider2D for
            // PhysicsContacts to pass to Top.
            prefab.AddComponent<BoxCollider2D>();
            // Train/Train has no script and is only a named object with a collider.
            if (script != null)
            {
                prefab.AddComponent(script);
            }
            // AddAsset takes the prefab out of the scene, so only copies of it take part in
            // frames. Resources.Load finds it under Prefab/ plus the path.
            Engine.AddAsset("Prefab/" + path, prefab);
        }
        // The blood prefab gets a child Text named Text, with no text set.
        Add<Text>("Text", Resources.Load<GameObject>("Prefab/Blood/bloodTxt").transform);
        GameObject ball = Resources.Load<GameObject>("Prefab/Anim/congciAnim");
        ball.GetComponent<CongCiControl>().pos = ball.transform;
        // The two sprites carry only a name, since art is left blank.
        Engine.AddAsset("Pic/5/win", new Sprite { name = "win" });
        Engine.AddAsset("Pic/5/fait", new Sprite { name = "fait" });
        // This only queues scene 0; the menu is built and awoken at the end of the next frame.
        SceneManager.LoadScene(0);
        // The frame that loads the menu.
        Frame();
    }

    /// <summary>
    /// A made object starts at its parent's position, because its local position is zeroed, or at
    /// the origin when parent is null.
    /// </summary>
    static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// The text argument is used only when the component is a Text; if it is left out, the label's
    /// text stays null.
    /// </summary>
    static T Add<T>(string name, Transform parent, string text = null) where T : Component
    {
        T component = Make(name, parent).AddComponent<T>();
        if (component is Text label)
        {
            label.text = text;
        }
        return component;
    }

    /// <summary>
    /// Builds the menu as four root panels with their buttons as children. The builder runs while
    /// Engine holds Awake back, so every field is wired before any script sees it.
    /// </summary>
    static void BuildMenu()
    {
        Make("GameManager", null).AddComponent<GameManager>();
        StartPanel start = Add<StartPanel>("StartPanel", null);
        start.startBtn = Add<Button>("startBtn", start.transform);
        start.RoleBtn = Add<Button>("RoleBtn", start.transform);
        start.ChooseBtn = Add<Button>("ChooseBtn", start.transform);
        start.ZuiGaoBtn = Add<Button>("ZuiGaoBtn", start.transform);

        RolePanel role = Add<RolePanel>("RolePanel", null);
        role.StartPanel = start.gameObject;
        role.role1Btn = Add<Button>("role1", role.transform);
        role.role1 = role.role1Btn.gameObject;
        role.role1.AddComponent<Image>();
        role.role2Btn = Add<Button>("role2", role.transform);
        role.role2 = role.role2Btn.gameObject;
        role.role2.AddComponent<Image>();
        role.qudingBtn = Add<Button>("qudingBtn", role.transform);
        role.closeBtn = Add<Button>("closeBtn", role.transform);
        start.RolePanel = role.gameObject;

        LevelPanel level = Add<LevelPanel>("LevelPanel", null);
        level.StartPanel = start.gameObject;
        level.allLevelBtn = new List<GameObject>();
        // Makes leveBtn1 to leveBtn9 and sets each on the LevelPanel field of the same name by
        // reflection. Only buttons 2 to 9 get label and lock children and go in allLevelBtn, so
        // that list holds 8 entries, with leveBtn2 at index 0.
        for (int i = 1; i <= 9; i++)
        {
            Button button = Add<Button>("leveBtn" + i, level.transform);
            typeof(LevelPanel).GetField("leveBtn" + i).SetValue(level, button);
            if (i > 1)
            {
                Make("label", button.transform);
                Make("lock", button.transform);
                level.allLevelBtn.Add(button.gameObject);
            }
        }
        level.closeBtn = Add<Button>("closeBtn", level.transform);
        // The tips box is the closeTipsBtn button's object; it holds taskTxt and queding and
        // starts hidden.
        level.closeTipsBtn = Add<Button>("closeTipsBtn", level.transform).gameObject;
        level.taskTxt = Add<Text>("taskTxt", level.closeTipsBtn.transform, "");
        level.queding = Add<Button>("queding", level.closeTipsBtn.transform);
        level.closeTipsBtn.SetActive(false);
        start.LevelPanel = level.gameObject;

        RankPanel rank = Add<RankPanel>("RankPanel", null);
        rank.StartPanel = start.gameObject;
        rank.scoreTxt = Add<Text>("scoreTxt", rank.transform, "");
        rank.timeTxt = Add<Text>("timeTxt", rank.transform, "");
        rank.juliTxt = Add<Text>("juliTxt", rank.transform, "");
        rank.closeBtn = Add<Button>("closeBtn", rank.transform);
        start.RankPanel = rank.gameObject;

        // The three side panels are hidden only after wiring. Engine.Awaken skips inactive
        // objects, so their scripts are not awoken when the scene loads.
        role.gameObject.SetActive(false);
        level.gameObject.SetActive(false);
        rank.gameObject.SetActive(false);
    }

    static void BuildGame()
    {
        // With orthographicSize 6 and the camera at y 0, the view at the start spans y -6 to 6,
        // which puts Top at its upper edge.
        Camera camera = Add<Camera>("Main Camera", null);
        camera.orthographicSize = 6;
        camera.transform.position = new Vector3(0, 0, -10);
        camera.gameObject.AddComponent<CameraControl>().pos = camera.transform;

        bgAllControler bg = Add<bgAllControler>("bg", null);
        Add<SpriteRenderer>("bgSprite", bg.transform).gameObject.AddComponent<BgSizeControl>().camera = camera;
        // The spawner's direct children, apart from the two pools, are what PhysicsContacts treats
        // as spawned and checks against Top.
        BarrierSpawnSpawn spawn = Add<BarrierSpawnSpawn>("BarrierSpawn", bg.transform);
        spawn.ParentObject = spawn.transform;
        spawn.BarrierPosObject = Make("BarrierPool", spawn.transform).transform;
        spawn.BloodPosObject = Make("BloodPool", spawn.transform).transform;
        // Far off screen, so a pooled object is never the nearest one.
        spawn.BarrierPosObject.position = new Vector2(100, 0);
        spawn.BloodPosObject.position = new Vector2(100, 0);

        // The Player is named so that touch, leave and enter can find it; the touch commands build
        // their Collision2D from its BoxCollider2D.
        GameObject player = Make("Player", null);
        player.transform.position = new Vector2(0, 3);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        Make("CongCi", player.transform);
        Transform effects = Make("Effects", player.transform).transform;
        for (int i = 1; i <= 5; i++)
        {
            Make("Effect" + i, effects, false);
        }
        PlayerControl control = player.AddComponent<PlayerControl>();
        control.boyRole = Make("Boy", player.transform, false);
        control.girlRole = Make("Girl", player.transform, false);
        // LeftBtn and RightBtn are roots, so press and release can reach them by name.
        Add<LeftBtnControl>("LeftBtn", null);
        Add<RightBtnControl>("RightBtn", null);

        PlayerControllPanelView hud = Add<PlayerControllPanelView>("HUD", null);
        hud.pauseBtn = Add<Button>("pauseBtn", hud.transform);
        // The HUD starts at score 0, three hearts and an empty mp bar.
        hud.score = Add<Text>("score", hud.transform, "0");
        hud.heartTxt = Add<Text>("heartTxt", hud.transform, "3");
        hud.mpCur = Add<Image>("mpCur", hud.transform);
        hud.mpCur.fillAmount = 0;
        hud.mpTxt = Add<Text>("mpTxt", hud.transform, "0");

        PausePanelView pause = Add<PausePanelView>("PausePanel", null);
        // The continue button fills the panel's pauseBtn field.
        pause.pauseBtn = Add<Button>("continueBtn", pause.transform);
        pause.retryBtn = Add<Button>("retryBtn", pause.transform);
        pause.MainBtn = Add<Button>("MainBtn", pause.transform);
        pause.gameObject.SetActive(false);
        hud.PausePanel = pause.gameObject;

        EndPanelView end = Add<EndPanelView>("EndPanel", null);
        end.endBtn = Add<Button>("endBtn", end.transform);
        end.endImage = Add<Image>("endImage", end.transform);
        end.gameObject.SetActive(false);
        control.endPanel = end.gameObject;

        // Top sits at y 6; PhysicsContacts sends it OnTriggerEnter2D for each spawned object that
        // rises to that height.
        Add<RemoreImpediment>("Top", null).transform.position = new Vector2(0, 6);
        Add<WallDown>("WallDown", null).camera = camera;
        Add<CtrlDingZi>("DingZi", null).transform.position = new Vector2(0, 5.5f);
        // The train trigger sits at y -3, with EndPos set 4 to its right.
        TrainSpawn train = Add<TrainSpawn>("TrainTrigger", null);
        train.transform.position = new Vector2(0, -3);
        train.EndPos = Make("EndPos", train.transform).transform;
        train.EndPos.localPosition = new Vector2(4, 0);
    }

    // Runs one typed command; one frame follows each input command.
    public static void Execute(string line)
    {
        // The first word is the command and the rest, joined with single spaces, is the name, so
        // show Main Camera reaches the camera.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        string name = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "click":
                // Click, press and release call the first component of the named object that has
                // that pointer handler; if there is none, nothing is called but the frame still
                // runs.
                Input(GameObject.Find(name), name, target => target.GetComponent<IPointerClickHandler>()?.OnPointerClick(new PointerEventData()));
                break;
            case "press":
                Input(GameObject.Find(name), name, target => target.GetComponent<IPointerDownHandler>()?.OnPointerDown(new PointerEventData()));
                break;
            case "release":
                Input(GameObject.Find(name), name, target => target.GetComponent<IPointerUpHandler>()?.OnPointerUp(new PointerEventData()));
                break;
            case "touch":
            case "leave":
                // touch and leave pick the active object of that name nearest the Player, so when
                // several barriers share a name, the one beside the Player is hit.
                GameObject player = GameObject.Find("Player");
                if (player == null)
                {
                    Missing("Player");
                    break;
                }
                string message = words[0] == "touch" ? "OnCollisionEnter2D" : "OnCollisionExit2D";
                Input(Nearest(name, player), name, target =>
                {
                    Collision2D collision = new Collision2D(player.GetComponent<Collider2D>());
                    // A touch is recorded only while the Player's collider is on, so
                    // PhysicsContacts can end it when the collider goes off. A leave, or a touch
                    // with the collider off, drops the record.
                    if (words[0] == "touch" && collision.collider.enabled)
                    {
                        contacts[target] = collision;
                    }
                    else
                    {
                        contacts.Remove(target);
                    }
                    Meet(player, target, message, collision);
                });
                break;
            case "enter":
                // enter takes the trigger from the second word only, and the other object from the
                // third word, Player by default, choosing the one nearest the trigger.
                string triggerName = words.Length > 1 ? words[1] : "";
                string otherName = words.Length > 2 ? words[2] : "Player";
                GameObject trigger = GameObject.Find(triggerName);
                GameObject other = Nearest(otherName, trigger);
                // The other object is checked first; a missing trigger is reported later by Input.
                if (other == null)
                {
                    Missing(otherName);
                    break;
                }
                Input(trigger, triggerName, target => Meet(other, target, "OnTriggerEnter2D", other.GetComponent<Collider2D>()));
                break;
            case "wait":
                // The frame count is the seconds divided by the 0.02 s step and rounded, so wait
                // 1.5 runs 75 frames. The number is read with a point as the decimal sign.
                for (int frames = (int)Math.Round(double.Parse(name, CultureInfo.InvariantCulture) / Time.deltaTime); frames > 0; frames--)
                {
                    Frame();
                }
                break;
            case "seed":
                // Reseeding makes later Random.Range draws follow from the seed; like show, it
                // runs no frame.
                UnityEngine.Random.InitState(int.Parse(name));
                break;
            case "show":
                Show(name);
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    // The active object of that name nearest the given one.
    static GameObject Nearest(string name, GameObject near)
    {
        // OrderBy keeps the order of ties, so with near null every distance is 0 and the first
        // match in depth-first order wins. With no match, the result is null.
        return Engine.Active().Where(gameObject => gameObject.name == name)
            .OrderBy(gameObject => near == null ? 0 : Vector3.Distance(gameObject.transform.position, near.transform.position)).FirstOrDefault();
    }

    // Nothing meets while the mover's collider is off.
    static void Meet(GameObject mover, GameObject target, string message, object value)
    {
        // A mover with no collider still sends the message; only a collider that is present and
        // off stops it.
        Collider2D collider = mover.GetComponent<Collider2D>();
        if (collider == null || collider.enabled)
        {
            target.SendMessage(message, value);
        }
    }

    static void Missing(string name)
    {
        Console.WriteLine("nothing active is named " + name);
    }

    // Gives the input, printing an exception as Unity logs it, then runs one frame.
    static void Input(GameObject target, string name, Action<GameObject> action)
    {
        // A missing target runs no frame.
        if (target == null)
        {
            Missing(name);
            return;
        }
        try
        {
            action(target);
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
        }
        // The input may have turned the Player's collider off.
        PhysicsContacts();
        Frame();
    }

    // One frame, then the contacts that Unity's physics makes by itself.
    static void Frame()
    {
        Engine.Frame();
        PhysicsContacts();
    }

    // A collider turned off ends its contacts, as Physics2D's callbacks on disable do; what the
    // spawner put out (but the pools) enters Top once it has risen from below to Top's height.
    static void PhysicsContacts()
    {
        // The matches are copied with ToList so the dictionary can change inside the loop. The
        // exit goes straight to the target rather than through Meet, which would block it because
        // the collider is off.
        foreach (KeyValuePair<GameObject, Collision2D> contact in contacts.Where(contact => !contact.Value.collider.enabled).ToList())
        {
            contacts.Remove(contact.Key);
            contact.Key.SendMessage("OnCollisionExit2D", contact.Value);
        }
        GameObject top = GameObject.Find("Top");
        GameObject spawn = GameObject.Find("BarrierSpawn");
        if (top == null || spawn == null)
        {
            return;
        }
        // Only direct children of BarrierSpawn are counted.
        List<Transform> spawned = Enumerable.Range(0, spawn.transform.childCount).Select(spawn.transform.GetChild)
            .Where(risen => risen.name != "BarrierPool" && risen.name != "BloodPool").ToList();
        foreach (Transform risen in spawned)
        {
            // An object enters Top once, on the first check where it is at or above Top after
            // being below it. One at y 5.9 then 6.1 sends one enter, and one first seen at 6 or
            // higher never does.
            if (belowTop.Contains(risen) && risen.position.y >= top.transform.position.y)
            {
                top.SendMessage("OnTriggerEnter2D", risen.GetComponent<Collider2D>());
            }
        }
        // The set is rebuilt on every call, so a child removed from the spawner is forgotten.
        belowTop = new HashSet<Transform>(spawned.Where(risen => risen.position.y < top.transform.position.y));
    }

    static void Show(string name)
    {
        // With no name, show prints the scene index and the text of every active Text.
        if (name == "")
        {
            Console.WriteLine("scene " + Engine.sceneIndex);
            foreach (Text text in Engine.Active().SelectMany(gameObject => gameObject.GetComponents<Text>()))
            {
                Console.WriteLine(text.gameObject.name + ": " + text.text);
            }
            return;
        }
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            Missing(name);
            return;
        }
        Console.WriteLine(name + ": active " + target.activeSelf + ", position " + target.transform.position + ", rotation " + target.transform.rotation);
        foreach (Component component in target.GetComponents<Component>().Where(component => !(component is Transform)))
        {
            Console.WriteLine("  " + component.GetType().Name);
            // Walks from the component's own class up to, but not including, Component. So
            // Behaviour's enabled and isActiveAndEnabled are printed, while gameObject, transform
            // and name are not.
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                foreach (FieldInfo field in type.GetFields(flags))
                {
                    Console.WriteLine("    " + field.Name + " = " + Format(field.GetValue(component)));
                }
                foreach (PropertyInfo property in type.GetProperties(flags).Where(property => property.GetIndexParameters().Length == 0))
                {
                    Console.WriteLine("    " + property.Name + " = " + Format(property.GetValue(component)));
                }
            }
        }
    }

    static string Format(object value)
    {
        // Unity objects print by name and collections by count, so allLevelBtn prints as count 8.
        // Other values print in invariant culture.
        if (value is UnityEngine.Object obj)
        {
            return obj.name;
        }
        if (value is ICollection collection)
        {
            return "count " + collection.Count;
        }
        return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
