/*
 * xUnit tests drive game components through the engine host frame by frame. Each test builds a
 * scene with helpers inherited from Play, most of them starting with Deathmatch. It then feeds
 * mouse, touch or key input through Input, advances simulated time with Engine.Frame, Frames or
 * Until, and asserts on positions, component state, logged lines and whether objects still exist.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ComponentTests : Play
{
    /// <summary>
    /// The orthographic main camera turns a world position into pixel coordinates, so SetMouse can
    /// point at a world object. Inside this class, Screen means this method, not
    /// UnityEngine.Screen.
    /// </summary>
    static Vector2 Screen(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

    [Fact]
    public void C1_Drag_HeldPointerPullsTheBodyUnderIt()
    {
        Deathmatch();
        GameObject foe = Foe().gameObject;
        Hit(Part(foe, "torso"));
        GameObject legs = Part(foe, "legs");
        // The press is set for one frame first, so Input.BeginFrame sees the held edge and sends
        // OnMouseDown to the collider under the legs.
        Input.SetMouse(Screen(legs.transform.position), true);
        Engine.Frame();
        Input.SetMouse(Screen(new Vector3(0, 4)), true);
        Frames(0.2f);
        Assert.True(Vector3.Distance(legs.transform.position, new Vector3(0, 4)) < 0.1f);
        // After the button is released and 0.5 s of gravity pass, the legs must have fallen below
        // y = 3.
        Input.SetMouse(Screen(new Vector3(0, 4)), false);
        Frames(0.5f);
        Assert.True(legs.transform.position.y < 3);
    }

    [Fact]
    public void C2_Restart_ClickOnItOrThreeTouchesReloadTheScene()
    {
        Deathmatch();
        oyunkontrol first = oyunkontrol.instance;
        Input.SetMouse(Screen(GameObject.Find("restart").transform.position), true);
        Frames(0.05f);
        // The release comes after 0.05 s. Only the first held frame sends OnMouseDown, so the
        // scene reloads once.
        Input.SetMouse(Vector2.zero, false);
        Assert.NotSame(first, oyunkontrol.instance);
        oyunkontrol second = oyunkontrol.instance;
        // Two touches must not reload the scene, which is checked by the same instance still being
        // there after 0.05 s.
        Input.SetTouches(new Touch(new Vector2(10, 900), TouchPhase.Began), new Touch(new Vector2(20, 900), TouchPhase.Began));
        Frames(0.05f);
        Assert.Same(second, oyunkontrol.instance);
        // One frame with three touches is enough. The touches are cleared right after it, and the
        // reload shows up within the next 0.05 s.
        Input.SetTouches(new Touch(new Vector2(10, 900), TouchPhase.Began), new Touch(new Vector2(20, 900), TouchPhase.Began), new Touch(new Vector2(30, 900), TouchPhase.Began));
        Engine.Frame();
        Input.SetTouches();
        Frames(0.05f);
        Assert.NotSame(second, oyunkontrol.instance);
    }

    [Fact]
    public void C3_NumberList_PAddsAndLogs_OClears()
    {
        Deathmatch();
        Input.PressKey(KeyCode.P);
        Engine.Frame();
        Input.PressKey(KeyCode.P);
        Engine.Frame();
        Assert.Contains("toplam sayilar2", Logs);
        // InRange is inclusive, so every stored number must lie in 0 to 4.
        Assert.All(Object.FindObjectOfType<NumberList>().Numbers, n => Assert.InRange(n, 0, 4));
        Input.PressKey(KeyCode.O);
        Engine.Frame();
        Assert.Contains("toplam sayi0", Logs);
        Assert.Empty(Object.FindObjectOfType<NumberList>().Numbers);
    }

    [Fact]
    public void C4_RisingText_RisesFadesAndGoes_TurnedLikeTheCamera()
    {
        Deathmatch();
        var go = new GameObject("points");
        go.AddComponent<TextMesh>();
        go.AddComponent<MeshRenderer>();
        go.AddComponent<RisingText>().setup(15, 4, 0.5f);
        Assert.Equal("15", go.GetComponent<TextMesh>().text);
        // After 1 s, the text is expected near y = 0.5 with alpha between 0.7 and 0.8, and turned
        // like the camera.
        Frames(1f);
        Assert.InRange(go.transform.position.y, 0.45f, 0.55f);
        Assert.InRange(go.GetComponent<Renderer>().material.color.a, 0.7f, 0.8f);
        Assert.Equal(Camera.main.transform.rotation, go.transform.rotation);
        // At 3.9 s the object still exists, and by 4.1 s it is destroyed. Unity's Object bool
        // conversion is false for a destroyed object.
        Frames(2.9f);
        Assert.True(go);
        Frames(0.2f);
        Assert.False(go);
    }

    [Fact]
    public void C5_HurtSound_FastHitOnObstaclePlays_SlowOneDoesNot()
    {
        Deathmatch();
        GameObject foe = Foe().gameObject;
        Hit(Part(foe, "torso"));
        AudioSource shared = Part(foe, "body").GetComponent<AudioSource>();
        Rigidbody2D head = Part(foe, "head").GetComponent<Rigidbody2D>();
        Until(() => Part(foe, "legs").transform.position.y < -1.4f, 3);
        Assert.False(shared.isPlaying);
        // The head is thrown upward so that it comes down fast enough for the hit sound, unlike
        // the slow settle before it.
        head.velocity = new Vector2(2, 11);
        Until(() => shared.isPlaying, 2.5f);
    }

    [Fact]
    public void C6_BallAndCannonball_VanishOnFirstCollision_CannonballPointsAlongFlight()
    {
        Deathmatch();
        GameObject prefab = oyunkontrol.instance.enemywaratesli.GetComponent<CannonController>().projectile;
        GameObject shot = Object.Instantiate(prefab, new Vector3(0, -1.5f), Quaternion.identity);
        // A velocity of (3, 3) means a 45° heading. Zero gravity keeps that heading fixed, so the
        // angle check after one frame is exact to 2 places.
        shot.GetComponent<Rigidbody2D>().velocity = new Vector2(3, 3);
        shot.GetComponent<Rigidbody2D>().gravityScale = 0;
        Engine.Frame();
        Assert.False(shot.GetComponent<Cannonball>().col.enabled);
        Assert.Equal(45f, shot.transform.eulerAngles.z, 2);
        Frames(0.05f);
        Assert.True(shot.GetComponent<Cannonball>().col.enabled);
        // Sent downward, the shot must be gone within 0.2 s, destroyed on its first collision.
        shot.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -6);
        Frames(0.2f);
        Assert.False(shot);

        var ball = new GameObject("ball");
        ball.transform.position = new Vector3(0, -1.5f);
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<CircleCollider2D>();
        ball.AddComponent<Ball>();
        Frames(0.2f);
        Assert.False(ball);
    }

    [Fact]
    public void C7_C8_BrokenPlatformPiecesPushedOnce_PlatformFadesAndStopsColliding()
    {
        Deathmatch();
        GameObject foe = Foe().gameObject;
        Hit(Part(foe, "head"));
        Rigidbody2D piece = Part(foe, "piece").GetComponent<Rigidbody2D>(), piece2 = Part(foe, "piece2").GetComponent<Rigidbody2D>();
        Assert.True(piece.velocity.x > 0 && piece.velocity.y > 0);
        Assert.True(piece2.velocity.x < 0 && piece2.velocity.y > 0);
        GameObject platform = Part(foe, "Fakeplatform");
        Frames(1f);
        // After 1 s the platform is about half faded, and it stops colliding by 1.55 s.
        Assert.InRange(platform.GetComponent<SpriteRenderer>().color.a, 0.4f, 0.6f);
        Assert.True(platform.GetComponent<PolygonCollider2D>().enabled);
        Frames(0.55f);
        Assert.False(platform.GetComponent<PolygonCollider2D>().enabled);
    }

    [Fact]
    public void C9_Ofset_Dondur_Move()
    {
        // Setting this key first makes choice 3 selectable in the menu before the level starts.
        PlayerPrefs.SetInt("Bicaks_3", 1);
        Load("Menu");
        menu.instance.BicakSecButon(3);
        menu.instance.LevelModuButonu();
        PlayerPrefs.SetInt("Level", 3);
        menu.instance.levelButon(3);
        Frames(1f);
        // The texture offset must equal Time.time × 0.01, checked to 4 decimal places.
        Assert.Equal(Time.time * 0.01f, GameObject.Find("sky").GetComponent<Renderer>().material.mainTextureOffset.x, 4);

        oyunkontrol.instance.AciklamaPanelKapat();
        Until(() => Foe() != null, 3);
        Frames(0.1f);
        Assert.NotNull(Foe().GetComponent<move>());
        Vector3 at = Foe().transform.position;
        Frames(0.5f);
        Assert.NotEqual(at, Foe().transform.position);

        Throw(Foe().transform.position);
        Explosion spear = All<Explosion>().Single();
        Engine.Frame();
        Vector2 v = spear.GetComponent<Rigidbody2D>().velocity;
        float flight = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
        // Adding 360 and taking the remainder gives the eulerAngles range of 0 to 360. For
        // example, a flight angle of −30 becomes (−30 + 5 + 360) % 360 = 335.
        Assert.Equal((flight + 5 + 360) % 360, spear.transform.eulerAngles.z, 1);
    }

    [Fact]
    public void C10_GameManager_FindsTheCannonAndScreenSize()
    {
        Deathmatch();
        GameManager manager = Object.FindObjectOfType<GameManager>();
        // This reads private instance fields by name. If a name does not match GameManager's
        // field, GetField returns null and GetValue throws NullReferenceException.
        FieldInfo Field(string name) { return typeof(GameManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance); }
        // 1920 × 1080 is Screen's default size, which no test here changes.
        Assert.Equal(new Vector2(1920, 1080), (Vector2)Field("screenSize").GetValue(manager));
        Assert.Same(Player().GetComponent<CannonController>(), Field("controller").GetValue(manager));
    }
}
