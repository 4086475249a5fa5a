/*
 * Builds the level from a texture. Each opaque pixel is compared with every color mapping, and
 * each matching prefab is placed at the pixel's coordinates, one world unit per pixel.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class ColorToPrefab
{
    public Color color;
    public GameObject prefab;
}

public class LevelGenerater : MonoBehaviour
{

    public Texture2D map;

    public ColorToPrefab[] colorMappings;

    public ArrayList prefabs = new ArrayList();

    void Start()
    {
        GenerateLevel();
    }
    void GenerateLevel()
    {
        for (int x = 0; x < map.width; x++)
        {
            for (int y = 0; y < map.height; y++)
            {
                GenerateTile(x, y);
            }
        }
    }

    void GenerateTile(int x, int y)
    {
        Color pixelColor = map.GetPixel(x, y);
        // Fully transparent pixels are skipped, so they leave empty space.
        if (pixelColor.a == 0){
            return;
        }
        foreach (ColorToPrefab colorMapping in colorMappings)
        {
            // Equality is exact on all four channels. If several mappings share a color, each one
            // instantiates, for example two prefabs at (3, 5) for one pixel.
            if (colorMapping.color.Equals(pixelColor))
            {
                Vector2 position = new Vector2(x, y);
                Instantiate(colorMapping.prefab, position, Quaternion.identity);
            }
        }
    }
}
