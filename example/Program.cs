// The start: plays the engine's part. It builds a scene in code, drags an arrow with the mouse,
// clicks Play, steps frames and prints what happens.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

static class Program
{
    static GameObject Place(string name, string tag, float x, float y)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector2(x, y);
        return go;
    }

    // Rounded: the walkers are a frame into their next step when the player's step ends.
    static string Square(Component c) => $"({Math.Round(c.transform.position.x)}, {Math.Round(c.transform.position.y)})";

    // Where the mouse points to hold a world point with the grab offset of 5 pixels up and right.
    static Vector3 Mouse(Vector2 world)
    {
        var screen = Camera.main.WorldToScreenPoint(world);
        return new Vector2(screen.x + 5, screen.y + 5);
    }

    static void Main()
    {
        Place("Main Camera", "MainCamera", 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        var playerObject = Place("Player", "Player", 0, 3);
        playerObject.AddComponent<SpriteRenderer>();
        var player = playerObject.AddComponent<PlayerControl>();
        player.emmaBack = new Sprite { name = "emmaBack" };
        player.emmaRightSide = new Sprite { name = "emmaRightSide" };
        foreach (var (x, y) in new[] { (2, 3), (5, 3), (2, 6) })
            Place("DottedBox", "DottedBox", x, y).AddComponent<DottedBox>();
        var up = Place("Arrow Up", "Untagged", -4, -3).AddComponent<ArrowDirection_Up>();
        Place("Arrow Down", "Untagged", -3, -3).AddComponent<ArrowDirection_Down>();
        Place("Arrow Left", "Untagged", -2, -3).AddComponent<ArrowDirection_Left>();
        Place("Arrow Right", "Untagged", -1, -3).AddComponent<ArrowDirection_Right>();
        var play = Place("Play", "Untagged", 6, -4).AddComponent<PlayButtom>();
        var grid = Place("Grid", "Untagged", 0, 0).AddComponent<Grid>();
        grid.rows = 4;
        grid.collums = 6;
        grid.tilesize = 2;
        var walkerUp = Place("test", "Untagged", -6, 0).AddComponent<test>();
        walkerUp.canmove = true;
        var walkerDown = Place("Test2", "Untagged", -7, 0).AddComponent<Test2>();
        walkerDown.canMove = true;

        // A 3 by 2 map: black makes a Wall, blue makes Water, white has no mapping, one pixel is transparent.
        var map = new Texture2D(3, 2);
        Color black = new Color(0, 0, 0), blue = new Color(0, 0, 1);
        Color[] pixels = { black, blue, black, new Color(0, 0, 0, 0), new Color(1, 1, 1), blue };
        for (int i = 0; i < pixels.Length; i++)
            map.SetPixel(i % 3, i / 3, pixels[i]);
        var level = Place("Level", "Untagged", 0, 0).AddComponent<LevelGenerater>();
        level.map = map;
        var wall = Engine.Prefab("Wall");
        wall.tag = "Wall";
        var water = Engine.Prefab("Water");
        water.tag = "Water";
        level.colorMappings = new[]
        {
            new ColorToPrefab { color = black, prefab = wall },
            new ColorToPrefab { color = blue, prefab = water },
        };

        const float delta = 0.05f;
        Engine.Step(delta);
        foreach (var tag in new[] { "Wall", "Water" })
            foreach (var tile in GameObject.FindGameObjectsWithTag(tag))
                Console.WriteLine($"level tile {tile.name} tagged {tile.tag} at ({tile.transform.position.x}, {tile.transform.position.y})");

        // Grab the Up arrow a little off its centre and drop it near the square at (2, 3).
        Input.mousePosition = Mouse(up.transform.position);
        up.OnMouseDown();
        Input.mousePosition = Mouse(new Vector2(2.4f, 2.7f));
        up.OnMouseDrag();
        Console.WriteLine($"dragged Up arrow to ({up.transform.position.x:0.##}, {up.transform.position.y:0.##})");
        up.OnMouseUp();
        Console.WriteLine($"released: Up arrow snapped to {Square(up)}");

        play.OnPointerClick(new PointerEventData());
        Console.WriteLine("Play clicked");
        for (int step = 1; step <= 8; )
        {
            Engine.Step(delta);
            if (!player.isMoving)
                continue;
            var sprite = player.GetComponent<SpriteRenderer>().sprite;
            Console.WriteLine($"step {step++}: player at {Square(player)} showing {sprite?.name}, test at {Square(walkerUp)}, Test2 at {Square(walkerDown)}");
        }

        Engine.DrawGizmos();
        Console.WriteLine($"grid: {Gizmos.lines.Count} lines");
        foreach (var (from, to, color) in Gizmos.lines)
            Console.WriteLine($"  ({from.x}, {from.y}) - ({to.x}, {to.y}) in {(color.Equals(Color.red) ? "red" : "another colour")}");
    }
}
