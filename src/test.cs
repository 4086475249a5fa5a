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

/// <summary>
/// Movement test: walks in ret one unit per step while canmove is true.
/// </summary>
public class test : MonoBehaviour {

    Vector2 pois;
    public bool canmove = false;
    public bool ismoving = false;

    /// <summary>
    /// ret is never changed, so this always walks up.
    /// </summary>
    RETNING ret = RETNING.up;
    float smoothmove = 5f;
    
    
    void Start () {
        pois = transform.position;
    }
    
    void Update () {
        move();
   
    }

    void move()
    {
        // canmove starts false, so nothing moves until it is set from the inspector.
        if(canmove == true)
        {
            switch (ret)
            {
                case RETNING.up:
                    pois.y += 1f;
                    StartCoroutine(Runna(pois));
                    break;
                case RETNING.down:
                    pois.y -= 1f;
                    StartCoroutine(Runna(pois));
                    break;
                case RETNING.left:
                    pois.x -= 1f;
                    StartCoroutine(Runna(pois));
                    break;
                case RETNING.right:
                    pois.x += 1f;
                    StartCoroutine(Runna(pois));
                    break;
                default:
                    break;
            }
        }

    }
	IEnumerator Runna(Vector2 ta)
    {
        // Blocks new steps until this one finishes.
        canmove = false;
        // Ends within 0.05 units; pois keeps the exact grid value, so later steps do not drift.
        while (Vector2.Distance(transform.position, ta) > 0.05f)
        {
            transform.position = Vector2.MoveTowards(transform.position, ta, Time.deltaTime * smoothmove);
            yield return null;
        }
        canmove = true;
    }
}
