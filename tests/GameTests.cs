using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // At 0.05 s a frame and 5 units a second a step takes five frames: the one that starts it and four more.
    const float Delta = 0.05f;
    const int FramesPerStep = 5;

    /// <summary>
    /// xUnit creates a new instance for each test, so this constructor empties the static scene,
    /// the waiting coroutines and Gizmos.lines before every test.
    /// </summary>
    public GameTests() => Engine.Clear();

    /// <summary>
    /// The tag doubles as the name. Vector2 converts to a Vector3 with z 0, so the exact Vector3
    /// comparisons in the asserts hold.
    /// </summary>
    static GameObject Place(string tag, float x, float y)
    {
        var go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector2(x, y);
        return go;
    }

    /// <summary>
    /// Both sprites get names so that assertions can tell by sprite.name which one the
    /// SpriteRenderer shows.
    /// </summary>
    static PlayerControl Player(float x, float y)
    {
        var go = Place("Player", x, y);
        go.AddComponent<SpriteRenderer>();
        var player = go.AddComponent<PlayerControl>();
        player.emmaBack = new Sprite { name = "emmaBack" };
        player.emmaRightSide = new Sprite { name = "emmaRightSide" };
        return player;
    }

    static void Frames(int frames)
    {
        for (int i = 0; i < frames; i++)
            Engine.Step(Delta);
    }

    /// <summary>
    /// For example, Steps(2) runs ten frames of 0.05 s each.
    /// </summary>
    static void Steps(int steps) => Frames(steps * FramesPerStep);

    /// <summary>
    /// With the stub camera at the origin, 600 pixels high and size 5, one unit is 60 pixels:
    /// (-3.5, -2.5) becomes (-3.5 × 60 + 400, -2.5 × 60 + 300) = (190, 150).
    /// </summary>
    static Vector3 Mouse(float x, float y) => Camera.main.WorldToScreenPoint(new Vector2(x, y));

    [Fact]
    public void DraggedArrowFollowsTheMouseAndSnapsOnlyWithinOneUnitOfASquare()
    {
        Place("MainCamera", 0, 0).AddComponent<Camera>();
        Player(0, 0);
        Place("DottedBox", 3, 2).AddComponent<DottedBox>();
        var arrow = Place("Arrow", -4, -3).AddComponent<ArrowDirection_Left>();
        Engine.Step(Delta);

        // The arrow at (-4, -3) is grabbed at (-3.5, -2.5), half a unit down and left of the
        // cursor, so dragging to (4.4, 1.5) puts it at (3.9, 1), and releasing it there lands it
        // on the box at (3, 2).
        Input.mousePosition = Mouse(-3.5f, -2.5f);
        arrow.OnMouseDown();
        Input.mousePosition = Mouse(4.4f, 1.5f);
        arrow.OnMouseDrag();
        Assert.Equal(3.9f, arrow.transform.position.x, 3);
        Assert.Equal(1f, arrow.transform.position.y, 3);
        arrow.OnMouseUp();
        Assert.Equal(new Vector3(3, 2, 0), arrow.transform.position);

        // This time the arrow is grabbed at its centre and dropped 1.5 units right of the box, and
        // it stays where it was dropped.
        Input.mousePosition = Mouse(3, 2);
        arrow.OnMouseDown();
        Input.mousePosition = Mouse(4.5f, 2f);
        arrow.OnMouseDrag();
        arrow.OnMouseUp();
        Assert.Equal(4.5f, arrow.transform.position.x, 3);
        Assert.Equal(2f, arrow.transform.position.y, 3);
    }

    [Fact]
    public void EachArrowTurnsThePlayerWhenItStandsOnHisTargetSquare()
    {
        // The four arrows form a loop. Starting rightward from (0, 0), the player reaches Up at
        // (1, 0), then Left at (1, 1), Down at (0, 1) and Right at (0, 0), and so comes back to
        // (1, 0).
        var player = Player(0, 0);
        Place("DottedBox", 9, 9).AddComponent<DottedBox>();
        Place("Arrow", 1, 0).AddComponent<ArrowDirection_Up>();
        Place("Arrow", 1, 1).AddComponent<ArrowDirection_Left>();
        Place("Arrow", 0, 1).AddComponent<ArrowDirection_Down>();
        Place("Arrow", 0, 0).AddComponent<ArrowDirection_Right>();
        Engine.Step(Delta);
        player.isMoving = true;

        foreach (var square in new[] { (1, 0), (1, 1), (0, 1), (0, 0), (1, 0) })
        {
            Steps(1);
            Assert.Equal(new Vector3(square.Item1, square.Item2, 0), player.transform.position);
        }
    }

    [Fact]
    public void PlaySetsThePlayerWalking()
    {
        var player = Player(0, 0);
        var play = Place("Play", 5, 5).AddComponent<PlayButtom>();
        // Before the click, one step leaves the player at the origin. After it, two steps take him
        // to (2, 0).
        Steps(1);
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);

        play.OnPointerClick(new PointerEventData());
        Steps(2);
        Assert.Equal(new Vector3(2, 0, 0), player.transform.position);
    }

    [Fact]
    public void PlayerWalksOneUnitPerStepAtFiveUnitsASecondShowingTheSpriteOfUpAndRight()
    {
        var player = Player(0, 0);
        var sprite = player.GetComponent<SpriteRenderer>();
        Engine.Step(Delta);
        player.isMoving = true;

        Steps(1);
        Assert.Equal(new Vector3(1, 0, 0), player.transform.position);
        Assert.Equal("emmaRightSide", sprite.sprite.name);

        // At 5 units a second, two frames of 0.05 s cover 0.5 units, so the player is halfway up
        // and already shows emmaBack. The other three frames finish the step at (1, 1).
        player.dir = DIRECTIONS.Up;
        Frames(2);
        Assert.Equal(new Vector3(1, 0.5f, 0), player.transform.position);
        Assert.Equal("emmaBack", sprite.sprite.name);
        Frames(FramesPerStep - 2);
        Assert.Equal(new Vector3(1, 1, 0), player.transform.position);

        // Left and then Down bring him back to the origin, and Down shows emmaBack too.
        player.dir = DIRECTIONS.Left;
        Steps(1);
        player.dir = DIRECTIONS.Down;
        Steps(1);
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
        Assert.Equal("emmaBack", sprite.sprite.name);
    }

    /// <summary>
    /// Each row gives a start and an end. Right from x 15 ends at 14, Left from -15 ends at -14, Up
    /// from y 8 ends at 7, and Down from y -9 stays at -9. In every row pos equals the transform
    /// afterwards.
    /// </summary>
    [Theory]
    [InlineData(DIRECTIONS.Right, 15, 0, 14, 0)]
    [InlineData(DIRECTIONS.Left, -15, 0, -14, 0)]
    [InlineData(DIRECTIONS.Up, 8, 8, 8, 7)]
    [InlineData(DIRECTIONS.Down, -8, -9, -8, -9)]
    public void PlayerPastAnEdgeIsPutBackBeforeHisStep(DIRECTIONS dir, float x, float y, float endX, float endY)
    {
        var player = Player(x, y);
        Engine.Step(Delta);
        player.dir = dir;
        player.isMoving = true;
        Steps(1);
        Assert.Equal(new Vector3(endX, endY, 0), player.transform.position);
        Assert.Equal(player.pos, player.transform.position);
    }

    [Fact]
    public void GridDrawsRedLinesAtMultiplesOfTilesize()
    {
        var grid = Place("Grid", 0, 0).AddComponent<Grid>();
        grid.rows = 5;
        grid.collums = 4;
        grid.tilesize = 2;
        Engine.DrawGizmos();

        var red = Color.red;
        // The lines run horizontally at y 0, 2 and 4 out to x 4, and vertically at x 0, 2 and 4 up
        // to y 5. Gizmos.lines keeps them in drawing order, so the order is checked too.
        Assert.Equal(new[]
        {
            (new Vector3(0, 0, 0), new Vector3(4, 0, 0), red),
            (new Vector3(0, 2, 0), new Vector3(4, 2, 0), red),
            (new Vector3(0, 4, 0), new Vector3(4, 4, 0), red),
            (new Vector3(0, 0, 0), new Vector3(0, 5, 0), red),
            (new Vector3(2, 0, 0), new Vector3(2, 5, 0), red),
            (new Vector3(4, 0, 0), new Vector3(4, 5, 0), red),
        }, Gizmos.lines);
    }

    [Fact]
    public void TestWalksUpAndTest2WalksDownOnceCanmoveIsSet()
    {
        var up = Place("test", 0, 0).AddComponent<test>();
        var down = Place("Test2", 3, 0).AddComponent<Test2>();
        // While canmove and canMove are still false, a whole step leaves both walkers in place.
        // Once they are set, two steps move test up two units and Test2 down two.
        Steps(1);
        Assert.Equal(new Vector3(0, 0, 0), up.transform.position);
        Assert.Equal(new Vector3(3, 0, 0), down.transform.position);

        up.canmove = true;
        down.canMove = true;
        Steps(2);
        Assert.Equal(new Vector3(0, 2, 0), up.transform.position);
        Assert.Equal(new Vector3(3, -2, 0), down.transform.position);
    }

    [Fact]
    public void LevelGeneraterMakesATileWithItsPrefabsTagOnlyAtEachMappedOpaquePixel()
    {
        // Engine.Prefab keeps these two source objects out of the scene, so the tag searches below
        // find only generated tiles.
        var wall = Engine.Prefab("Wall");
        wall.tag = "Wall";
        var water = Engine.Prefab("Water");
        water.tag = "Water";
        Color black = new Color(0, 0, 0), blue = new Color(0, 0, 1), clear = new Color(0, 0, 0, 0);
        var map = new Texture2D(3, 2);
        // Pixel i goes to x = i % 3 and y = i / 3. Row y 0 is black, blue, black and row y 1 is
        // clear, white, blue.
        Color[] pixels = { black, blue, black, clear, new Color(1, 1, 1), blue };
        for (int i = 0; i < pixels.Length; i++)
            map.SetPixel(i % 3, i / 3, pixels[i]);
        var level = Place("Level", 0, 0).AddComponent<LevelGenerater>();
        level.map = map;
        level.colorMappings = new[]
        {
            new ColorToPrefab { color = black, prefab = wall },
            new ColorToPrefab { color = blue, prefab = water },
            new ColorToPrefab { color = clear, prefab = wall },
        };
        Engine.Step(Delta);

        // The clear pixel at (0, 1) is mapped to wall yet gets no tile, and white at (1, 1) has no
        // mapping. That leaves four tiles, each at its pixel's coordinates with its prefab's tag,
        // listed in scene order.
        Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(2, 0, 0) },
            GameObject.FindGameObjectsWithTag("Wall").Select(tile => tile.transform.position));
        Assert.Equal(new[] { new Vector3(1, 0, 0), new Vector3(2, 1, 0) },
            GameObject.FindGameObjectsWithTag("Water").Select(tile => tile.transform.position));
    }
}
