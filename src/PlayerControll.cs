using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum DIRECTIONS {
    Up,
    Down,
    Left,
    Right
}

/// <summary>
/// Walks one unit at a time in dir while isMoving is set, turning when an arrow matches pos.
/// </summary>
public class PlayerControl : MonoBehaviour {

    public Sprite emmaBack;
    public Sprite emmaRightSide;
    

    public bool isMoving;
    public bool canMove;

    [HideInInspector]
    public DIRECTIONS dir;           // under input så sætter vi retninger på, og under movevment siger vi den skal bevæge sig ud fra dir

    [HideInInspector]
    public Vector3 pos;              //pos betyder position af character

    float smoothMove = 5f;           //hvor smooth vi kræver at vi bevæger os

    void Start () {
        dir = DIRECTIONS.Right;   // default retning
        // pos is the target square; arrows compare against it, not the live transform.
        pos = transform.position;

    }
	
	void Update () {
        Move();


    }

  
    //her sker eckte bevægelse.
    void Move()
    {
        if (isMoving) {
            switch (dir) {
                case DIRECTIONS.Down:   // hvis vi siger 'dir = DIRECTIONS.Down' under input, så bevæger han sig men hastigheden(smoothMove) som vi har sat foroven
                    // When past an edge the character is put back inside and pos resynced before
                    // stepping, e.g. x 15 going right becomes 13 then steps to 14.
                    if (transform.position.y <= -8) {
                        transform.position = new Vector2(transform.position.x, -8);
                        pos = transform.position;
                    } 
                    pos.y -= 1f;  // bevæger sig langs y aksen, så -1 på y aksen, i så fald ned af.
                    StartCoroutine(Movement(pos));
                    break;

                case DIRECTIONS.Up:
                    if (transform.position.y >= 8) {
                        transform.position = new Vector2(transform.position.x, 6);
                        pos = transform.position;
                    }
                    pos.y += 1f;  // + på y aksen, altså bevæge sig op af.
                    // Only Up and Right swap sprites, so Down and Left keep the last one shown.
                    GetComponent<SpriteRenderer>().sprite = emmaBack;  // skifter spriten til en der vender bagud
                    StartCoroutine(Movement(pos));
                    break;

                case DIRECTIONS.Left:
                    if (transform.position.x <= -15) {
                        transform.position = new Vector2(-13, transform.position.y);
                        pos = transform.position;
                    }
                    pos.x -= 1f;    // x aksen, - betyder til venstre
                    StartCoroutine(Movement(pos));
                    break;

                case DIRECTIONS.Right:
                    if (transform.position.x >= 15) {
                        transform.position = new Vector2(13, transform.position.y);
                        pos = transform.position;
                    }
                    pos.x += 1f;   //x aksen, + betyder til højre
                    GetComponent<SpriteRenderer>().sprite = emmaRightSide; // skifter spriten til en der vender ansigtet i den nye retning på x aksen.s
                    StartCoroutine(Movement(pos));
                    break;
            }
        }
    }


// coroutine bevæger sig op ad i transform positionen og stopper når vi siger i distance.
    IEnumerator Movement(Vector2 target)
    {
        // Clearing isMoving stops Update starting a new step until this one ends.
        isMoving = false;
        // Stops within 0.05 units without setting the exact target, so the transform may stay
        // slightly off pos.
        while (Vector3.Distance(transform.position, target) > 0.05f)
        {
            transform.position = Vector2.MoveTowards(transform.position, target, Time.deltaTime * smoothMove);
            yield return null;
        }
        // Re-arms the walk, so it never stops by itself once started.
        isMoving = true;
    }

}
