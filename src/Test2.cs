/*
 * Moves its object one unit at a time in a fixed direction. The coroutine turns canMove off during
 * a step and back on when the step ends, so Update starts a new step only after the last one
 * finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

enum Retninger
{
    Right,
    Left,
    Up,
    Down 
}

public class Test2 : MonoBehaviour {

    Vector2 pos;
    public bool canMove = false;
    public bool isMoving = false;
    
    Retninger ret;
    float smoothMove = 5f;
    
    void Start () {
        pos = transform.position;
        ret = Retninger.Down;

    }
    
    void Update () {
        Movement();
        

    }

    /// <summary>
    /// Nothing moves until canMove is set true from outside, because it starts false.
    /// </summary>
    void Movement()
    {
        if (canMove)
        {
            switch (ret)
            {
                case Retninger.Right:
                    // pos holds the exact grid target. Adding to it, rather than to the transform,
                    // keeps the small 0.05 stopping error from building up.
                    pos.x += 1f;
                    StartCoroutine(Runn(pos));
                    break;
                case Retninger.Left:
                    pos.x -= 1f;
                    StartCoroutine(Runn(pos));
                    break;
                case Retninger.Up:
                    pos.y += 1f;
                    StartCoroutine(Runn(pos));
                    break;
                case Retninger.Down:
                    pos.y -= 1f;
                    StartCoroutine(Runn(pos));
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// At 5 units per second a one-unit step takes about 0.2 s. From (2, 3) facing Down, the object
    /// reaches (2, 2), then next frame targets (2, 1).
    /// </summary>
    IEnumerator Runn(Vector2 target)
    {
        // Clearing canMove first keeps Movement from starting an overlapping coroutine on the
        // following frames.
        canMove = false;
        while(Vector2.Distance(transform.position, target) > 0.05f )
        {
            transform.position = Vector2.MoveTowards(transform.position, target, Time.deltaTime * smoothMove);
            yield return null;
        }
        canMove = true;
    }
}
