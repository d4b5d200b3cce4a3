/*
 * The engine's part of the game here: builds the Menu and Game scenes and their prefabs in code, as
 * the Unity editor's scene and prefab files would hold them. Art is a blank placeholder and audio
 * clips are silent clips of a set length.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Velnotia.CrossPromo;
using Object = UnityEngine.Object;

/// <summary>
/// Builds both scenes for Engine. Register ties the names to BuildMenu and BuildGame. The factories
/// below make stickmen, spears, bombs and balls and turn them into assets outside the scene list.
/// Fill then supplies blank objects for any public UI, sprite or clip field that a build leaves
/// empty.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Every head, torso and legs part that Part makes is put on this layer.
    /// </summary>
    public const int StickmanLayer = 8;
    /// <summary>The player's spears and the enemies' missiles: neither collides with its own kind.</summary>
    public const int PlayerSpearLayer = 9, EnemyMissileLayer = 10;
    /// <summary>
    /// BuildMenu and BuildGame both use this, so the player stands at the same world point in both
    /// scenes. Pilot.AimPoint measures from the muzzle and target children, which are placed
    /// relative to this root.
    /// </summary>
    public static readonly Vector3 PlayerPosition = new Vector3(-1.3f, 0.9f, 0);
    /// <summary>The nine places of CannonController.AtesEt's table.</summary>
    public static readonly Vector3[] SpawnPoints = {
        new Vector3(2.9f, -0.28f), new Vector3(2.9f, 1.43f), new Vector3(2.9f, 3.11f),
        new Vector3(4.84f, -0.28f), new Vector3(4.84f, 1.43f), new Vector3(4.84f, 3.11f),
        new Vector3(6.615f, -0.28f), new Vector3(6.615f, 1.43f), new Vector3(6.615f, 2.82f) };

    /// <summary>
    /// The order of registration sets the build indices: Menu is 0 and Game is 1.
    /// SceneManager.LoadScene(int) reaches these builders by those numbers.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Menu", BuildMenu);
        Engine.AddScene("Game", BuildGame);
    }

    // ---- shared pieces ----

    public static GameObject Child(Transform parent, string name, float x = 0, float y = 0)
    {
        // The parent is set before localPosition, so x and y are relative to the parent. With a
        // null parent, as for Point and dragger, they are world coordinates.
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// setup runs right after AddComponent, in the same call. During a scene build
    /// Engine.AwakeIfLive returns early while building is true, so the values set here are in place
    /// before Awake is sent.
    /// </summary>
    public static T Add<T>(GameObject go, Action<T> setup = null) where T : Component, new()
    {
        T c = go.AddComponent<T>();
        setup?.Invoke(c);
        return c;
    }

    /// <summary>
    /// A mono clip at 44100 Hz whose length comes from its sample count. The default of 0.5 s gives
    /// (int)(44100 * 0.5) = 22050 samples.
    /// </summary>
    public static AudioClip Clip(string name, float seconds = 0.5f)
    {
        return AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);
    }

    public static Sprite Blank(string name)
    {
        // The sprite covers the whole 1x1 texture and has its pivot at the centre.
        Sprite s = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        s.name = name;
        return s;
    }

    /// <summary>Fills every public field still empty with a blank piece named after it: panels,
    /// texts, images and other UI, sprites and clips.</summary>
    public static void Fill(MonoBehaviour b, Transform canvas)
    {
        // Only public instance fields are visited, so private and static fields are never filled.
        foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = f.GetValue(b);
            // A field counts as empty when it is null or holds a Unity Object that compares as
            // false, such as a destroyed one. Any other value stays as the build set it.
            if (value != null && !(value is Object o && !o)) continue;
            Type t = f.FieldType;
            object made = null;
            // GameObject fields, and component fields whose type comes from the assembly that
            // defines UnityEngine.Object, get a new child named after the field. The game's own
            // behaviour types fall outside that test and stay empty.
            if (t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Object).Assembly))
            {
                GameObject go = Child(canvas, f.Name);
                // If a field's name contains Buton or Aktif, its child also gets a Button and an
                // Image, whatever the field's own type is.
                if (f.Name.Contains("Buton") || f.Name.Contains("Aktif")) { go.AddComponent<Button>(); go.AddComponent<Image>(); }
                // A GameObject field takes the child itself. A component field takes the result of
                // AddComponent<T>, which is called through reflection because the type is only
                // known at run time.
                made = t == typeof(GameObject) ? go : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
            }
            else if (t == typeof(Sprite)) made = Blank(f.Name);
            else if (t == typeof(AudioClip)) made = Clip(f.Name);
            else if (t == typeof(AudioClip[])) made = new[] { Clip(f.Name + "1"), Clip(f.Name + "2") };
            // A field of any other type, such as an int, a string or an object of the game's own
            // types, leaves made null and keeps its value.
            if (made != null) f.SetValue(b, made);
        }
    }

    /// <summary>
    /// The camera and layer rules shared by both scenes. The collision rules are set on every
    /// build, after the Physics2D.Reset that Engine.LoadPending runs before calling the builder.
    /// </summary>
    static void MainCamera()
    {
        Physics2D.IgnoreLayerCollision(PlayerSpearLayer, PlayerSpearLayer);
        Physics2D.IgnoreLayerCollision(EnemyMissileLayer, EnemyMissileLayer);
        // Unity's Camera.main finds the camera by the MainCamera tag. Pilot.AimPoint converts its
        // drag point through Camera.main.
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        // A z of -10 puts the camera in front of the z = 0 plane on which every piece here is
        // built.
        cam.transform.position = new Vector3(0, 1.2f, -10);
        cam.AddComponent<Camera>();
        // dragger has no parent, so it is a separate root in the scene. Drag reaches it only
        // through its dragger field.
        GameObject dragger = Child(null, "dragger");
        dragger.AddComponent<SpringJoint2D>();
        Add<Drag>(cam, d => d.dragger = dragger);
    }

    /// <summary>
    /// Without kinematic the box has no Rigidbody2D, so its collider is static. With kinematic it
    /// gets a body that physics does not push.
    /// </summary>
    static GameObject Solid(string name, string tag, Vector3 at, Vector2 size, bool kinematic = false)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = at;
        Add<BoxCollider2D>(go, c => c.size = size);
        if (kinematic) Add<Rigidbody2D>(go, r => r.bodyType = RigidbodyType2D.Kinematic);
        return go;
    }

    // ---- stickmen ----

    /// <summary>A stickman: the root (enemy, CannonController) and a child with Ragdoll and the
    /// Animator whose parts carry StickDetect; facing is 1 for right, -1 for left.</summary>
    public static GameObject Stickman(string name, bool player, GameObject projectile)
    {
        // facing mirrors the x offsets of canon, target and muzzle. For example, the muzzle sits
        // at x 0.9 on the player and at -0.9 on an enemy.
        float facing = player ? 1 : -1;
        // Only the player's root gets the Player tag. Pilot finds it with GameObject.FindWithTag.
        var root = new GameObject(name) { tag = player ? "Player" : "Untagged" };
        // This one AudioSource serves both enemy and PlayerHealth, and each uses it for both of
        // its sound fields.
        root.AddComponent<AudioSource>();
        // Ragdoll, the Animator and the parts live on body, not on root. StickDetect and
        // canondetect take body as their root, while enemy and CannonController sit on root.
        GameObject body = Child(root.transform, "body");
        Animator animator = body.AddComponent<Animator>();
        Ragdoll ragdoll = Add<Ragdoll>(body, r => { r.root = root; r.Player = player; });
        // Part fills this list as it makes each part. It then becomes Ragdoll.bodies in head,
        // torso, legs order.
        var bodies = new System.Collections.Generic.List<Rigidbody2D>();
        // x and y are local to body, and w and h give the box size. For example, the head's 0.4 by
        // 0.4 box sits 0.8 above body, and the legs' 0.4 by 0.7 box sits 0.65 below it.
        GameObject Part(string part, float x, float y, float w, float h)
        {
            GameObject go = Child(body.transform, part, x, y);
            go.layer = StickmanLayer;
            // Static from the start, as Ragdoll.Start makes them, so that no part moves before then.
            bodies.Add(Add<Rigidbody2D>(go, r => r.bodyType = RigidbodyType2D.Static));
            Add<BoxCollider2D>(go, c => c.size = new Vector2(w, h));
            // head is true only for the part whose name is exactly head.
            Add<StickDetect>(go, s => { s.root = body; s.head = part == "head"; });
            Add<HurtSound>(go, s => s.hurtSounds = new[] { Clip("hurt") });
            return go;
        }
        Part("head", 0, 0.8f, 0.4f, 0.4f);
        Part("torso", 0, 0.15f, 0.3f, 0.9f);
        Part("legs", 0, -0.65f, 0.4f, 0.7f);
        ragdoll.bodies = bodies.ToArray();

        // Held out in front, clear of a spear that stopped on the head or torso and slides down, and
        // of one that drops from the muzzle.
        GameObject canon = Child(body.transform, "canon", 1.3f * facing, 0.2f);
        Add<BoxCollider2D>(canon, c => c.size = new Vector2(0.25f, 0.15f));
        Add<canondetect>(canon, c => c.root = body);
        // target sits 0.3 ahead of the root and 0.3 above it. Pilot.AimPoint starts its drag
        // vector from the target's position.
        GameObject target = Child(root.transform, "target", 0.3f * facing, 0.3f);
        // Pilot.AimPoint measures dx and dy to the goal from this point, which is 0.9 ahead and
        // 1.4 up.
        Transform muzzle = Child(root.transform, "muzzle", 0.9f * facing, 1.4f).transform;
        // An empty root that starts inactive and is handed to the motor as trajectoryRoot.
        GameObject dots = Child(root.transform, "trajectory");
        dots.SetActive(false);

        // Under the feet: a broken stickman rests on it until platfomsil turns its collider off.
        GameObject fakeplatform = Child(root.transform, "Fakeplatform", 0, -1.5f);
        Add<SpriteRenderer>(fakeplatform);
        fakeplatform.AddComponent<PolygonCollider2D>();
        Add<platfomsil>(fakeplatform, p => p.speed = 0.1f);
        GameObject piece = Child(fakeplatform.transform, "piece");
        piece.AddComponent<Rigidbody2D>();
        piece.AddComponent<patlama>();
        GameObject piece2 = Child(fakeplatform.transform, "piece2");
        piece2.AddComponent<Rigidbody2D>();
        piece2.AddComponent<patlama2>();
        // The whole fakeplatform hierarchy, both pieces included, starts inactive. AwakeHierarchy
        // therefore sends none of its behaviours Awake when the scene is built.
        fakeplatform.SetActive(false);

        // Every stickman gets enemy, the player included. Its setup runs before CannonController
        // is added.
        Add<enemy>(root, e =>
        {
            e.stickmanAnimator = animator;
            // platform and Fakeplatform both sit at (0, -1.5) under the root.
            e.platform = Child(root.transform, "platform", 0, -1.5f);
            e.Fakeplatform = fakeplatform;
            e.canon = canon;
            e.fakeCanon = Child(root.transform, "fakeCanon");
            e.fakeCanon.SetActive(false);
            e.ayak = Child(root.transform, "ayak");
            e.fakeayak = Child(root.transform, "fakeayak");
            e.fakeayak.SetActive(false);
            // kask hangs on body, as canon does. platform, fakeCanon, ayak and fakeayak hang on
            // root.
            e.kask = Child(body.transform, "kask", 0, 1.05f);
            e.FirstSound = root.GetComponent<AudioSource>();
            e.SecondSound = e.FirstSound;
            e.adamses = new[] { Clip("adam") };
            e.kirilmases = new[] { Clip("kirilma") };
        });
        Add<CannonController>(root, c =>
        {
            c.playermi = player;
            // The player's projectile is null here. BicakKontrol.Start later sets it from
            // Bicaklar.
            c.projectile = projectile;
            c.target = target;
            c.muzzle = muzzle;
            c.StickAnim = animator;
            c.vurmases = new[] { Clip("vurma") };
            c.bosses = Clip("bos");
            // The gravity of 9.81 matches Pilot.Speed, and 60 frames a second matches
            // Engine.Frame's default step of 1/60 s.
            c.motor.gravity = new Vector2(0, -9.81f);
            c.motor.framePerSecond = 60;
            c.motor.arrow = new CannonMotor.Arrow();
            // length is 20 for the player and 0 for enemies. Only the player gets a trajectoryObj,
            // which is made an asset so that it stays out of the scene.
            c.motor.trajectory = new CannonMotor.Trajectory { trajectoryRoot = dots.transform, length = player ? 20 : 0 };
            if (player) c.motor.trajectory.trajectoryObj = Engine.MakeAsset(new GameObject("dot"));
        });
        if (player)
        {
            Add<PlayerHealth>(root, h =>
            {
                h.primarySound = root.GetComponent<AudioSource>();
                h.secondarySound = h.primarySound;
                h.adamses = new[] { Clip("adam") };
                h.kirilmases = new[] { Clip("kirilma") };
            });
            // At the feet, out of the way of missiles meant for the parts and the canon.
            Add<BoxCollider2D>(root, c => { c.size = new Vector2(0.6f, 0.1f); c.offset = new Vector2(0, -1.05f); });
            // Bicaklar has 19 prefabs, indexed 0 to 18, to match the values of AktifBicak2.
            // Math.Max turns n 0 into spear 1, so indices 0 and 1 both hold a Bicak_1. Each Spear
            // call makes a new prefab.
            Add<BicakKontrol>(root, k => k.Bicaklar = Enumerable.Range(0, 19).Select(n => Spear(Math.Max(n, 1))).ToArray());
        }
        return root;
    }

    /// <summary>A spear (or arrow): tagged Top, with Explosion and aci; odd numbers spin (dondur).</summary>
    public static GameObject Spear(int number, int layer = PlayerSpearLayer)
    {
        // The layer is PlayerSpearLayer by default. The enemies' spears are built with
        // EnemyMissileLayer, so MainCamera's rules keep each kind from hitting its own.
        var go = new GameObject("Bicak_" + number) { tag = "Top", layer = layer };
        go.AddComponent<AudioSource>();
        go.AddComponent<Rigidbody2D>();
        Add<BoxCollider2D>(go, c => c.size = new Vector2(0.5f, 0.1f));
        GameObject kapat = Child(go.transform, "kapat");
        // Each spear gets its own explo asset from Effect.
        Add<Explosion>(go, e => { e.explo = Effect(); e.kapat = kapat; e.saplanma = Clip("saplanma"); });
        go.AddComponent<aci>();
        // Only odd numbers from 3 up get dondur: of spears 1 to 18, those are 3, 5 and so on to
        // 17. Spear 1, which the enemies also throw, does not get it.
        if (number % 2 == 1 && number > 1) Add<dondur>(go, d => d.pos = new Vector3(0, 0, 5));
        // MakeAsset removes the whole spear hierarchy from the scene list, so Engine's frame loop
        // never updates it.
        return Engine.MakeAsset(go);
    }

    /// <summary>The explosion effect left where a spear stuck.</summary>
    public static GameObject Effect()
    {
        // Each call makes a new bare asset.
        return Engine.MakeAsset(new GameObject("explo"));
    }

    /// <summary>A bomb that breaks the stickmen in its radius (Explosion1).</summary>
    public static GameObject Bomb()
    {
        // On EnemyMissileLayer, so MainCamera's rule keeps bombs from colliding with one another
        // or with other enemy missiles.
        var go = new GameObject("bomb") { tag = "Top", layer = EnemyMissileLayer };
        go.AddComponent<Rigidbody2D>();
        Add<CircleCollider2D>(go, c => c.radius = 0.15f);
        GameObject kapat = Child(go.transform, "kapat");
        Add<Explosion1>(go, e => { e.explo = Effect(); e.kapat = kapat; e.explosionDelay = 0.1f; e.explosionRadius = 1.5f; });
        return Engine.MakeAsset(go);
    }

    /// <summary>A gunner's ball (Cannonball): points along its flight, gone on its first collision.</summary>
    public static GameObject Ball()
    {
        var go = new GameObject("ball") { tag = "Top", layer = EnemyMissileLayer };
        go.AddComponent<Rigidbody2D>();
        BoxCollider2D col = Add<BoxCollider2D>(go, c => c.size = new Vector2(0.2f, 0.2f));
        GameObject trail = Child(go.transform, "trail");
        Add<Cannonball>(go, c => { c.col = col; c.trailObject = trail; });
        return Engine.MakeAsset(go);
    }

    /// <summary>
    /// Builds a non-player stickman and lets setup change it while it is still in the scene list.
    /// Only then is it made an asset.
    /// </summary>
    public static GameObject Enemy(string name, GameObject projectile, Action<GameObject> setup = null)
    {
        GameObject e = Stickman(name, false, projectile);
        setup?.Invoke(e);
        return Engine.MakeAsset(e);
    }

    static GameObject Archer(string name, bool walks)
    {
        // The archer flags go on both enemy and CannonController. walks sets yuruyenmi, and
        // smoothTime is 1.5 for every archer.
        return Enemy(name, Spear(1, EnemyMissileLayer), e =>
        {
            enemy en = e.GetComponent<enemy>();
            en.okcu = true;
            en.yay = Child(e.transform, "yay");
            en.yaydie = Child(e.transform, "yaydie");
            en.okdie = Child(e.transform, "okdie");
            CannonController c = e.GetComponent<CannonController>();
            c.okcu = true;
            c.yuruyenmi = walks;
            c.smoothTime = 1.5f;
        });
    }

    // ---- scenes ----

    public static void BuildMenu()
    {
        MainCamera();
        var canvas = new GameObject("Canvas");
        // The menu scene holds a player stickman as well. Its projectile stays null until
        // BicakKontrol.Start runs.
        GameObject player = Stickman("player", true, null);
        player.transform.position = PlayerPosition;

        var m = new GameObject("menu");
        m.AddComponent<AudioSource>();
        Add<menu>(m, x =>
        {
            x.bck = player.GetComponent<BicakKontrol>();
            x.cannon = player.GetComponent<CannonController>();
            x.player = player;
            // 18 matches the spear numbers 1 to 18 that Bicaklar covers.
            x.ToplamSilahSayisi = 18;
            // Gorevler and leveller have 61 entries each. silahAcikamasi and silah have 19, one
            // per Bicaklar index.
            x.Gorevler = Enumerable.Range(0, 61).Select(i => "Gorev " + i).ToArray();
            x.silahAcikamasi = Enumerable.Range(0, 19).Select(i => "Bicak " + i).ToArray();
            x.silah = Enumerable.Range(0, 19).Select(i => Blank("silah" + i)).ToArray();
            // Each level entry is a canvas child with a Button, an Image and a child named Text
            // that holds a Text.
            x.leveller = Enumerable.Range(0, 61).Select(i =>
            {
                GameObject b = Child(canvas.transform, "level" + i);
                b.AddComponent<Button>();
                b.AddComponent<Image>();
                Child(b.transform, "Text").AddComponent<Text>();
                return b;
            }).ToArray();
            // Fill runs after the fields above are set, so it fills only what is still empty. That
            // includes marketpanel, which the next line needs.
            Fill(x, canvas.transform);
            // The store's purchase events are wired in the scene: here the store answers unpaid.
            Button buy = Child(x.marketpanel.transform, "buy").AddComponent<Button>();
            buy.onClick.AddListener(x.satinalimHataPanelAc);
        });

        var ok = new GameObject("oyunkontrol");
        Add<oyunkontrol>(ok, o =>
        {
            // burasiMenu is set only here. BuildGame's oyunkontrol leaves it at its default.
            o.burasiMenu = true;
            // Both scenes give prefkontrol seven zeroed slots.
            o.prefkontrol = new int[7];
            // Index 0 holds no object. Entries 1 and 2 are children of the player's root, 1.9
            // above it.
            o.kask = new[] { null, Child(player.transform, "kask1", 0, 1.9f), Child(player.transform, "kask2", 0, 1.9f) };
            o.iskele = Child(canvas.transform, "iskele");
        });
        Add<develop>(new GameObject("develop"), d => d.kontrolPaneli = Child(canvas.transform, "kontrolPaneli"));

        var promo = new GameObject("CrossPromo");
        Add<CrossPromoController>(promo, p =>
        {
            // DescriptorUrl comes from the PROMO_URL environment variable, with an empty string
            // when that variable is unset.
            p.DescriptorUrl = Environment.GetEnvironmentVariable("PROMO_URL") ?? "";
            p.PromoWindow = Child(canvas.transform, "PromoWindow");
            // The window starts hidden. Its buttons are made before Fill, so Fill leaves them
            // alone, and the children Fill makes go under the window, not the canvas.
            p.PromoWindow.SetActive(false);
            p.PlayBtn = Child(p.PromoWindow.transform, "PlayBtn").AddComponent<Button>();
            p.PlayBtn.gameObject.AddComponent<Image>();
            p.OkBtn = Child(p.PromoWindow.transform, "OkBtn").AddComponent<Button>();
            Fill(p, p.PromoWindow.transform);
        });
    }

    public static void BuildGame()
    {
        MainCamera();
        var canvas = new GameObject("Canvas");
        // The ground is a static box 40 wide at y -1.9. The boxes on the next two lines are
        // kinematic, and the escape wall is static and carries gecenler.
        Solid("ground", "Obstacle", new Vector3(0, -1.9f), new Vector2(40, 0.2f));
        // It sits 0.3 above the ground. oyunkontrol finds it by this name further down.
        Solid("parasutcuzemin", "ParasutColider", new Vector3(0, -1.6f), new Vector2(40, 0.2f), true);
        // A wall 6 high at x -3, to the left of the player's x of -1.3.
        Solid("devcollider", "DevFinal", new Vector3(-3f, 0.5f), new Vector2(0.2f, 6f), true);
        Solid("escape", "Untagged", new Vector3(-7.5f, 2f), new Vector2(0.2f, 12f)).AddComponent<gecenler>();
        new GameObject("GameManager").AddComponent<GameManager>();
        Solid("restart", "Untagged", new Vector3(-8f, 5.6f), new Vector2(0.6f, 0.6f)).AddComponent<Restart>();
        new GameObject("NumberList").AddComponent<NumberList>();
        GameObject sky = new GameObject("sky");
        sky.AddComponent<MeshRenderer>();
        Add<ofset>(sky, o => o.sped = 0.01f);

        GameObject player = Stickman("player", true, null);
        player.transform.position = PlayerPosition;
        CannonController cannon = player.GetComponent<CannonController>();
        // Only the player's cannon in the game scene gets a beklemeFill.
        cannon.beklemeFill = Child(canvas.transform, "beklemeFill").AddComponent<Image>();

        // Each mark is a root object with no parent, so x and y are world coordinates.
        Transform Point(string name, float x, float y) { return Child(null, name, x, y).transform; }
        GameObject plain = Enemy("enemy", Spear(1, EnemyMissileLayer), e => { e.GetComponent<enemy>().kaskvarmi = true; e.GetComponent<enemy>().hareketedebilir = true; });
        GameObject paratrooper = Enemy("enemyParasutcu", Spear(1, EnemyMissileLayer), e =>
        {
            e.GetComponent<CannonController>().parasut = true;
            Add<Donduryanlara>(e, d => { d.speed = 0.2f; d.derece = 1f; });
            // Kinematic, so gravity does not act on it. It moves only by its set velocity of 0.8
            // units a second downward.
            Add<Rigidbody2D>(e, r => { r.bodyType = RigidbodyType2D.Kinematic; r.velocity = new Vector2(0, -0.8f); });
            // The flag goes on the Ragdoll on the body child, not on the root.
            e.GetComponentInChildren<Ragdoll>().parasutcu = true;
        });
        // The bird is no stickman. It has the Kus tag, a kinematic body, a box collider and an
        // Animator on a wings child, and it is then made an asset.
        var bird = new GameObject("kus") { tag = "Kus" };
        Add<Bird>(bird, b => { b.speed = 0.01f; b.derece = 1f; b.gonder = -0.04f; });
        Add<Rigidbody2D>(bird, r => r.bodyType = RigidbodyType2D.Kinematic);
        Add<BoxCollider2D>(bird, c => c.size = new Vector2(0.5f, 0.3f));
        Child(bird.transform, "wings").AddComponent<Animator>();
        Engine.MakeAsset(bird);
        GameObject giant = Enemy("dev", Spear(1, EnemyMissileLayer), e =>
        {
            CannonController c = e.GetComponent<CannonController>();
            c.dev = true;
            c.yuruyenmi = true;
            // smoothTime is 8, and YurumeTarget has an x of -6, further left than devcollider at x
            // -3.
            c.smoothTime = 8f;
            c.YurumeTarget = new Vector3(-6f, 0, 0);
            Ragdoll r = e.GetComponentInChildren<Ragdoll>();
            r.devmi = true;
            // The giant's Ragdoll starts at 30 can and shows it on a Slider under the root.
            r.can = 30;
            r.canslider = Child(e.transform, "canslider").AddComponent<Slider>();
            // A giant throws nothing, so it holds no cannon to be hit on.
            e.GetComponent<enemy>().canon.SetActive(false);
        });
        // The gunner throws Ball and the spearman throws Bomb. Each Ball, Bomb or Spear call makes
        // a separate projectile asset for that enemy.
        GameObject gunner = Enemy("enemywaratesli", Ball());
        GameObject spearman = Enemy("enemywarmizrak", Bomb());
        GameObject warArcher = Archer("enemywarokcu", false);

        var ok = new GameObject("oyunkontrol");
        Add<oyunkontrol>(ok, o =>
        {
            o.playerStck = player.GetComponentInChildren<Ragdoll>();
            // pos0 to pos8 follow SpawnPoints in order: three heights in each of the columns at x
            // 2.9, 4.84 and 6.615.
            o.pos = SpawnPoints.Select((p, i) => Point("pos" + i, p.x, p.y)).ToArray();
            // OkcuPos, posMin and posMax share the same four heights, 0, -0.28, 1.43 and 3.11.
            // They sit at x 9.5, 4 and 6.5.
            o.OkcuPos = new[] { 0f, -0.28f, 1.43f, 3.11f }.Select((y, i) => Point("OkcuPos" + i, 9.5f, y)).ToArray();
            o.posMin = new[] { 0f, -0.28f, 1.43f, 3.11f }.Select((y, i) => Point("posMin" + i, 4f, y)).ToArray();
            o.posMax = new[] { 0f, -0.28f, 1.43f, 3.11f }.Select((y, i) => Point("posMax" + i, 6.5f, y)).ToArray();
            o.parasutcuPos = new[] { Point("parasutcuPos0", 3.5f, 6.5f), Point("parasutcuPos1", 5.5f, 6.5f) };
            o.kusPos = new[] { Point("kusPos0", 9.5f, 3f), Point("kusPos1", 9.5f, 4.5f) };
            o.devPos = new[] { Point("devPos0", 9.5f, 0.5f) };
            o.enemy = plain;
            o.enemyokcu = Archer("enemyokcu", true);
            o.enemywarokcu = warArcher;
            o.enemywaratesli = gunner;
            o.enemywarmizrak = spearman;
            o.enemyParasutcu = paratrooper;
            o.kus = bird;
            o.dev = giant;
            // Dusmanlar lists seven prefabs. The walking archer enemyokcu is not among them.
            o.Dusmanlar = new[] { plain, warArcher, paratrooper, bird, giant, gunner, spearman };
            o.prefkontrol = new int[7];
            o.kask = new[] { null, Child(player.transform, "kask1", 0, 1.9f), Child(player.transform, "kask2", 0, 1.9f) };
            // Both are found by the names Solid gave them above, so renaming either object breaks
            // these lookups.
            o.parasutcuzemin = GameObject.Find("parasutcuzemin");
            o.devcollider = GameObject.Find("devcollider");
            // Fill runs after the fields set by hand, so those stay. headShotpanel is one of the
            // objects Fill makes, and it is hidden right after.
            Fill(o, canvas.transform);
            o.headShotpanel.SetActive(false);
        });

        var fk = new GameObject("finalkontrol");
        fk.AddComponent<AudioSource>();
        Add<finalkontrol>(fk, f =>
        {
            // Gorev and silah get 19 entries each, one per spear index, before Fill makes the
            // remaining UI.
            f.Gorev = Enumerable.Range(0, 19).Select(i => "Gorev " + i).ToArray();
            f.silah = Enumerable.Range(0, 19).Select(i => Blank("silah" + i)).ToArray();
            Fill(f, canvas.transform);
        });
    }
}
