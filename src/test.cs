/*
 * Steps the object one grid unit per move in the direction held in ret. The Runna coroutine blocks
 * new steps until the current one ends, and move starts the next step on the frame after.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

enum RETNING
{
    left,
    right,
    up,
    down
}

public class test : MonoBehaviour {

    Vector2 pos;
    public bool canmove = false;
    public bool ismoving = false;

    /// <summary>
    /// ret is set only here, so every step goes up.
    /// </summary>
    RETNING ret = RETNING.up;
    float smoothmove = 5f;
    
    
    void Start () {
        pos = transform.position;
    }
    
    void Update () {
        move();
   
    }

    void move()
    {
        // canmove starts false and has to be turned on from outside, for example in the inspector,
        // before any step starts.
        if(canmove == true)
        {
            switch (ret)
            {
                case RETNING.up:
                    pos.y += 1f;
                    StartCoroutine(Runna(pos));
                    break;
                case RETNING.down:
                    pos.y -= 1f;
                    StartCoroutine(Runna(pos));
                    break;
                case RETNING.left:
                    pos.x -= 1f;
                    StartCoroutine(Runna(pos));
                    break;
                case RETNING.right:
                    pos.x += 1f;
                    StartCoroutine(Runna(pos));
                    break;
                default:
                    break;
            }
        }

    }
	IEnumerator Runna(Vector2 target)
    {
        // Set false at once so move does not start a second coroutine while this one runs. A step
        // from (0, 0) then heads for (0, 1).
        canmove = false;
        // Ends within 0.05 units; pos keeps the exact grid value, so later steps do not drift.
        while (Vector2.Distance(transform.position, target) > 0.05f)
        {
            // The speed is 5 units per second scaled by frame time, so at 60 fps each frame moves
            // about 0.083 units.
            transform.position = Vector2.MoveTowards(transform.position, target, Time.deltaTime * smoothmove);
            yield return null;
        }
        canmove = true;
    }
}
