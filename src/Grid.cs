using UnityEngine;


/*
ved ikke hvorfor, men under run/play virker grid ikke, og eftersom vi ændrede på row/collum(altså hvor mange der skal være af hver)
er grid vidst alligevel ikke relevant, men fungerer da med tilesies.

    */
public class Grid : MonoBehaviour
{

    [Range(1, 100)]
    public int rows;

    [Range(1, 100)]
    public int collums;

    [Range(1, 10)]
    public int tilesize;

    [HideInInspector]
    public GameObject tilePrefab;
    
    // Sæt farven bare til rød, alt kode er vigtigst at det kommer til at virke som længe vi kan se det
    public Color gridColor = Color.red;                       /// vælger bare farven til rød på grid lines.

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnDrawGizmos()     // gizmos er det som man kan se i scenen, det man også kalder for holograms
    {
        Gizmos.color = gridColor;       /// laver tegning med color som der er bestemt
        // The x loop steps over rows and draws horizontal lines at y = x, each spanning 0 to
        // collums.
        for(float x = 0; x <= rows; x += tilesize)      /// tegner på hele x aksen
        {
            // Floor keeps lines on tile multiples; with tilesize 2 and rows 5 lines sit at 0, 2
            // and 4.
            Gizmos.DrawLine(new Vector2(0, Mathf.Floor(x / tilesize) * tilesize), new Vector2(collums, Mathf.Floor(x / tilesize) * tilesize)); /// laver så grid virker på hvert tile
        }

        // The y loop steps over collums and draws vertical lines spanning 0 to rows.
        for(float y = 0; y <= collums; y += tilesize)       /// tegner på hele y aksen det samme vi gjorde på x aksen
        {
            Gizmos.DrawLine(new Vector2(Mathf.Floor(y / tilesize) * tilesize, 0), new Vector2(Mathf.Floor(y / tilesize) * tilesize, rows));  /// laver så grid virker på hvert tile
        }
    }
}
