// The start: plays the engine's part for the game. It builds the scene, reads commands from standard
// input (tap NAME [SECONDS], touch X Y [SECONDS], wait SECONDS, hit NAME), runs the frames and prints
// the screen as text after each command.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Build also runs one frame, so the screen printed here already reflects what every Start
        // method set up.
        Scene.Build();
        Console.Write(Scene.Show());
        // Reading stops at the end of input or once a level has loaded; Application.LoadLevel sets
        // loadedLevelName and empties the scene, so a further command would have nothing to act
        // on.
        string line;
        while (Application.loadedLevelName == null && (line = Console.ReadLine()) != null) Scene.Run(line);
    }
}

public static class Scene
{
    /// <summary>
    /// The initializer sets tag and active after the constructor has already registered the object
    /// with Engine and given it a Transform. An object made inactive here is still in
    /// Engine.objects, but Find, the frame loop and Show skip it.
    /// </summary>
    static GameObject Obj(string name, string tag = "Untagged", bool active = true) => new GameObject(name) { tag = tag, active = active };

    static GUITexture Button(string name, float x, float y, bool active = true)
    {
        GUITexture texture = Obj(name, active: active).AddComponent<GUITexture>();
        texture.transform.position = new Vector3(x, y, 0f);
        // The position is a fraction of the screen, and the inset centres a 128 by 64 pixel
        // rectangle on it. At (0.5, 0.75) on the 1280 by 800 screen, the rectangle spans x 576 to
        // 704 and y 568 to 632, so its centre is (640, 600).
        texture.pixelInset = new Rect(-64f, -32f, 128f, 64f);
        return texture;
    }

    static GUIText Text(string name) => Obj(name).AddComponent<GUIText>();

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>The game's scene and its first frame; art and sounds are blank placeholders.</summary>
    public static void Build()
    {
        // Objects register with Engine as they are constructed, so the reset must come first; it
        // also clears time, touches and the loaded level name, which lets Build start again on an
        // empty scene.
        Engine.Reset();
        // All five cameras carry the MainCamera tag, and Camera.main takes the first enabled one
        // in creation order, so kamera1 is main until it is disabled.
        Camera[] kamera = Enumerable.Range(1, 5).Select(i => Obj("kamera" + i, "MainCamera").AddComponent<Camera>()).ToArray();
        GUIText highscore = Text("highscore"), guiPoeng = Text("guiPoeng"), endPoeng = Text("endPoeng");
        GUIText guiPoengListe = Text("guiPoengListe"), sliderValue = Text("SliderValue");
        GUITexture newgame = Button("newgame_knapp", 0.5f, 0.75f), newgamePressed = Button("newgame_knapp_pressed", 0.5f, 0.75f, false);
        GUITexture settings = Button("settings", 0.85f, 0.47f), settingsPressed = Button("settings_pressed", 0.85f, 0.47f, false);
        // An x of 2 or 20 puts a button's centre at 2560 or 25600 pixels, so Tap reports it as off
        // the screen and Show leaves it out until a script moves it.
        GUITexture back = Button("back", 2f, 0.2f), backPressed = Button("back_pressed", 0.5f, 0.2f, false);
        GUITexture start = Button("start_knapp", 2f, 0.5f, false), startPressed = Button("start_knapp_pressed", 0.5f, 0.5f, false);
        GUITexture skyteknapp = Button("skyteknapp", 0.88f, 0.55f, false);
        GUITexture zoom = Button("zoom", 0.12f, 0.55f, false), zoomPressed = Button("zoom_pressed", 0.12f, 0.55f, false);
        GUITexture kuler = Button("kuler", 0.88f, 0.2f, false);
        // The five patron buttons sit at x = 0.76 + 0.04·i, that is 0.80, 0.84, 0.88, 0.92 and
        // 0.96 of the width, all inactive at first.
        GUITexture[] patron = Enumerable.Range(1, 5).Select(i => Button("patron" + i, 0.76f + 0.04f * i, 0.1f, false)).ToArray();
        GUITexture nesteKnapp = Button("nesteKnapp", 20f, 0.35f), nestePressed = Button("Neste_knapp_pressed", 0.75f, 0.35f, false);
        GUITexture doneKnapp = Button("doneKnapp", 2f, 0.35f), donePressed = Button("EndKnapp_pressed", 0.5f, 0.35f, false);
        // The timers start inactive, so their Timer behaviours get Awake now but no Start or
        // Update until something activates them.
        GameObject[] timer = Enumerable.Range(1, 5).Select(i => Obj("timer" + i, active: false)).ToArray();
        foreach (GameObject t in timer) t.AddComponent<Timer>();
        GameObject poenglys = Obj("poenglys", active: false);
        poenglys.AddComponent<Light>();
        GameObject settingsG = Obj("settingsG");
        GameObject az = Obj("az");

        // The template is inactive, so Hit never picks it and Show never lists it; only active
        // objects tagged Kule count as bullets there.
        GameObject kule = Obj("Kule", "Kule", false);
        Rigidbody kuleBody = kule.AddComponent<Rigidbody>();
        kule.AddComponent<Collider>();
        kule.AddComponent<Kule_Collision>();
        kule.AddComponent<Kule_slowdown>();

        // The animations come before KuleFire_Velocity, whose shot moves the fire button off screen.
        GameObject fire = Obj("fire", active: false);
        // Each frame calls an object's behaviours in the order of its component list, so the order
        // of these additions is the order they run in.
        fire.AddComponent<AudioSource>();
        // UnityEngine.Animation is written in full because the game's own Animation behaviour,
        // added two lines below, shares the short name; the component's animation property looks
        // up this UnityEngine one.
        fire.AddComponent<UnityEngine.Animation>();
        fire.AddComponent<Gun_rekyl>().Knapp = skyteknapp;
        fire.AddComponent<Animation>().Knapp = skyteknapp;
        fire.AddComponent<Tomhylse>().Knapp = skyteknapp;
        Kamera kameraZoom = fire.AddComponent<Kamera>();
        (kameraZoom.zoom, kameraZoom.zoom_pressed) = (zoom, zoomPressed);
        KuleFire_Velocity gun = fire.AddComponent<KuleFire_Velocity>();
        (gun.kule, gun.Knapp) = (kuleBody, skyteknapp);
        (gun.skytelyd, gun.lading, gun.hylselyd) = (Clip("skytelyd"), Clip("lading"), Clip("hylselyd"));

        GameObject kollisjoner = Obj("Kollisjoner", "Kollisjoner");
        Kollisjoner k = kollisjoner.AddComponent<Kollisjoner>();
        (k.kamera1, k.kamera2, k.kamera3, k.kamera4, k.kamera5) = (kamera[0], kamera[1], kamera[2], kamera[3], kamera[4]);
        (k.timer, k.timer2, k.timer3, k.timer4, k.timer5) = (timer[0], timer[1], timer[2], timer[3], timer[4]);
        (k.poenglys, k.nesteKnapp, k.skyteknapp, k.DoneKnapp) = (poenglys, nesteKnapp, skyteknapp, doneKnapp);
        (k.patron1, k.patron2, k.patron3, k.patron4, k.patron5) = (patron[0], patron[1], patron[2], patron[3], patron[4]);
        // The ad behaviours start disabled, so the ads line of Show stays empty until a script
        // enables one.
        kollisjoner.AddComponent<AdRightCS>().enabled = false;
        kollisjoner.AddComponent<AdRightCS2>().enabled = false;
        kollisjoner.AddComponent<AdRightCS3>().enabled = false;

        HideCountdown h = Obj("HideCountdown").AddComponent<HideCountdown>();
        (h.az, h.zoom, h.fire, h.skyteknapp, h.kuler) = (az, zoom, fire, skyteknapp, kuler.gameObject);
        (h.timer1, h.timer2, h.timer3, h.timer4, h.timer5) = (timer[0], timer[1], timer[2], timer[3], timer[4]);

        // The countdown and Start_knapp share the az object, so deactivating az stops both of them
        // together with their coroutines.
        StartKnapp countdown = az.AddComponent<StartKnapp>();
        (countdown.start_knapp, countdown.start_knapp_pressed) = (start, startPressed);
        az.AddComponent<Start_knapp>().eu = start;
        Obj("Start_knapp_hide").AddComponent<Start_knapp_hide>().startknapp = start.gameObject;

        n menu = Obj("menu").AddComponent<n>();
        (menu.newgame_knapp, menu.newgame_knapp_pressed, menu.highscore) = (newgame, newgamePressed, highscore);
        (menu.settings, menu.settingsG, menu.startKnapp) = (settings, settingsG, start);

        Settings settingsScreen = settingsG.AddComponent<Settings>();
        (settingsScreen.settings, settingsScreen.settings_pressed) = (settings, settingsPressed);
        (settingsScreen.back, settingsScreen.back_pressed) = (back, backPressed);
        settingsG.AddComponent<Settings_slider>().SliderValue = sliderValue;
        Obj("VCTest").AddComponent<VCSuiteTest>();

        // Ten trigger rings; each ring from the second on is handed the one before it, so poeng[i]
        // references poeng[i-1] and Poeng1 gets no such reference.
        GameObject[] poeng = Enumerable.Range(1, 10).Select(i => Obj("poeng" + i)).ToArray();
        foreach (GameObject ring in poeng) ring.AddComponent<Collider>().isTrigger = true;
        poeng[0].AddComponent<Poeng1>();
        poeng[1].AddComponent<Poeng2>().poeng1 = poeng[0];
        poeng[2].AddComponent<Poeng3>().poeng2 = poeng[1];
        poeng[3].AddComponent<Poeng4>().poeng3 = poeng[2];
        poeng[4].AddComponent<Poeng5>().poeng4 = poeng[3];
        poeng[5].AddComponent<Poeng6>().poeng5 = poeng[4];
        poeng[6].AddComponent<Poeng7>().poeng6 = poeng[5];
        poeng[7].AddComponent<Poeng8>().poeng7 = poeng[6];
        poeng[8].AddComponent<Poeng9>().poeng8 = poeng[7];
        poeng[9].AddComponent<Poeng10>().poeng9 = poeng[8];

        GameObject target = Obj("target"), target2 = Obj("target2");
        target.transform.position = new Vector3(0.00386f, 6.1f, -112.6f);
        target.AddComponent<RandomMov>();
        target2.transform.position = new Vector3(-0.00425f, 5.5956f, -121.3459f);
        target2.AddComponent<RandomMov2>();

        // The slowdown collider is a trigger and the stopper is solid, so "hit slowdown" sends
        // OnTriggerEnter to the slowdown, while "hit stopper" sends OnCollisionEnter to both the
        // stopper and the bullet.
        GameObject slowdown = Obj("slowdown");
        slowdown.AddComponent<Collider>().isTrigger = true;
        slowdown.AddComponent<KuleSlowdown>();
        GameObject stopper = Obj("stopper");
        stopper.AddComponent<Collider>();
        stopper.AddComponent<Kulestopper>();

        // These carry tags equal to their names, so a lookup by tag finds them.
        TotalPoeng total = Obj("TotalPoeng", "TotalPoeng").AddComponent<TotalPoeng>();
        (total.guiPoeng, total.endPoeng) = (guiPoeng, endPoeng);
        PoengListe list = Obj("PoengListe", "PoengListe").AddComponent<PoengListe>();
        (list.guiPoengListe, list.Neste_knapp) = (guiPoengListe, nesteKnapp);
        // Neste_knapp sits on the button's own object, so it stops running whenever that button is
        // deactivated.
        Neste_knapp next = nesteKnapp.gameObject.AddComponent<Neste_knapp>();
        (next.bm, next.Neste_knapp_pressed) = (nesteKnapp, nestePressed);

        DoneKnapp done = Obj("end").AddComponent<DoneKnapp>();
        (done.EndKnapp, done.EndKnapp_pressed, done.settingsG, done.settings) = (doneKnapp, donePressed, settingsG, settings);
        Engine.Frame();
    }

    /// <summary>Carries out one command, then prints the screen while the scene lasts.</summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces are harmless and a blank line does nothing.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Number reads word i as an invariant-culture float, or gives the default when the word is
        // missing. A word that is not a number makes float.Parse throw, and nothing catches it, so
        // the program stops.
        float Number(int i, float otherwise) => word.Length > i ? float.Parse(word[i], CultureInfo.InvariantCulture) : otherwise;
        if (word.Length == 0) return;
        // A tap with no duration lasts one frame, so Press sends only Began and Ended. touch takes
        // screen fractions: "touch 0.5 0.75" presses at (640, 600).
        if (word[0] == "tap" && word.Length > 1) Tap(word[1], Number(2, Engine.frame));
        else if (word[0] == "touch" && word.Length > 2)
            Press(new Vector2(Number(1, 0f) * Screen.width, Number(2, 0f) * Screen.height), Number(3, Engine.frame));
        else if (word[0] == "wait" && word.Length > 1) Frames(Number(1, 0f));
        else if (word[0] == "hit" && word.Length > 1) Hit(word[1]);
        else Console.WriteLine("commands: tap NAME [SECONDS], touch X Y [SECONDS], wait SECONDS, hit NAME");
        // After a level has loaded the scene is gone, so nothing is printed and Main stops
        // reading.
        if (Application.loadedLevelName == null) Console.Write(Show());
    }

    static void Tap(string name, float seconds)
    {
        // Every registered object is searched, inactive ones too, and the first with the name
        // wins; an object without a GUITexture counts as no button.
        GUITexture button = Engine.objects.FirstOrDefault(o => o.name == name)?.GetComponent<GUITexture>();
        if (button == null) { Console.WriteLine("no button named " + name); return; }
        // Only the centre is checked here; whether a press at that point does anything depends on
        // the scripts' own hit tests.
        if (!OnScreen(button)) Console.WriteLine(name + " is off the screen");
        else Press(Centre(button), seconds);
    }

    static Vector2 Centre(GUITexture button) =>
        new Vector2(button.screenRect.x + button.screenRect.width / 2f, button.screenRect.y + button.screenRect.height / 2f);

    /// <summary>
    /// Rect.Contains excludes the right and top edges, so a centre at exactly x = 1280 or y = 800
    /// counts as off the screen.
    /// </summary>
    static bool OnScreen(GUITexture button) => new Rect(0f, 0f, Screen.width, Screen.height).Contains(Centre(button));

    /// <summary>A finger goes down at the point (pixels from the bottom-left), stays, and lifts.</summary>
    static void Press(Vector2 point, float seconds)
    {
        // A press lasts at least two frames, Began and Ended. Between them come round(seconds /
        // 0.02) − 1 Stationary frames, so 0.1 seconds gives four Stationary frames and six frames
        // in all.
        Engine.Frame(new Touch { position = point, phase = TouchPhase.Began });
        for (int i = 1; i < Math.Round(seconds / Engine.frame); i++) Engine.Frame(new Touch { position = point, phase = TouchPhase.Stationary });
        Engine.Frame(new Touch { position = point, phase = TouchPhase.Ended });
    }

    static void Frames(float seconds)
    {
        // "wait 1" runs round(1 / 0.02) = 50 frames without touches, stopping early if a level
        // loads meanwhile.
        for (int i = 0; i < Math.Round(seconds / Engine.frame) && Application.loadedLevelName == null; i++) Engine.Frame();
    }

    /// <summary>The bullet in flight reaches the enabled collider: a trigger gets OnTriggerEnter, else both get OnCollisionEnter.</summary>
    static void Hit(string name)
    {
        // Only active, non-kinematic objects tagged Kule count, and the last in creation order
        // (the newest) is taken; the inactive template and frozen bullets are skipped.
        GameObject bullet = GameObject.FindGameObjectsWithTag("Kule").LastOrDefault(o => !o.GetComponent<Rigidbody>().isKinematic);
        // Find sees only active objects, and a disabled collider is refused below, so a target
        // cannot be hit while it is hidden or switched off.
        Collider target = GameObject.Find(name)?.GetComponent<Collider>();
        if (bullet == null) Console.WriteLine("no bullet in flight");
        else if (target == null || !target.enabled) Console.WriteLine("no enabled collider named " + name);
        else if (target.isTrigger) target.SendMessage("OnTriggerEnter", bullet.GetComponent<Collider>());
        else
        {
            // Each side gets a Collision naming the other, the target first, then the bullet.
            target.SendMessage("OnCollisionEnter", new Collision(bullet));
            bullet.SendMessage("OnCollisionEnter", new Collision(target.gameObject));
        }
        // A frame follows so the reactions reach Update and any Destroy that is due takes effect
        // before the screen is printed.
        Engine.Frame();
    }

    /// <summary>The screen as text: cameras, buttons on screen, texts, labels, ad banners and bullets.</summary>
    public static string Show()
    {
        // Only active objects are listed; every line below draws from this list except the labels.
        var live = Engine.objects.Where(o => o.active).ToList();
        string Names<T>(Func<T, bool> shown, Func<T, string> describe) where T : Component =>
            string.Join(" | ", live.SelectMany(o => o.components.OfType<T>()).Where(shown).Select(describe));
        var screen = new StringBuilder();
        // If no camera tagged MainCamera is enabled, the main name and field of view print empty.
        screen.AppendLine("cameras: " + Names<Camera>(c => c.enabled, c => c.gameObject.name)
            + FormattableString.Invariant($" (main {Camera.main?.gameObject.name}, field of view {Camera.main?.fieldOfView:0.##})"));
        screen.AppendLine("buttons: " + Names<GUITexture>(b => b.enabled && OnScreen(b),
            b => FormattableString.Invariant($"{b.gameObject.name} ({b.transform.position.x:0.##}, {b.transform.position.y:0.##})")));
        screen.AppendLine("texts: " + Names<GUIText>(t => t.text != "", t => t.gameObject.name + " \"" + t.text + "\""));
        // These are the labels the last frame's OnGUI calls added, since each frame clears the
        // list just before OnGUI runs.
        screen.AppendLine("labels: " + string.Join(" | ", Engine.labels));
        // Ad banners are matched by type name, so any enabled behaviour whose class name starts
        // with AdRightCS is listed.
        screen.AppendLine("ads: " + Names<MonoBehaviour>(a => a.enabled && a.GetType().Name.StartsWith("AdRightCS"), a => a.GetType().Name));
        // Every rigidbody on an active object tagged Kule is listed, frozen ones included and
        // marked, although Hit skips those.
        screen.AppendLine("bullets: " + Names<Rigidbody>(r => r.gameObject.tag == "Kule",
            r => r.gameObject.name + " velocity " + r.velocity + (r.isKinematic ? " frozen" : "")));
        return screen.ToString();
    }
}
