/*
 * Sets the player's direction to Right while the arrow sits on the player's target cell.
 */
using UnityEngine;

class ArrowDirection_Right : ArrowDirection
{

    void Start ()
    {
        playerManager = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
        dottedBoxManager = GameObject.FindGameObjectWithTag("DottedBox").GetComponent<DottedBox>();
        gameObjects = GameObject.FindGameObjectsWithTag("DottedBox");
    }
    

    void Update ()
    {
        GiveDirection();
        startPos = transform.position;
    }

    public override void GiveDirection()
    {
        // pos is the player's next grid cell, not its moving transform, so the match holds for the
        // whole step.
        if(transform.position == playerManager.pos)
        {
            playerManager.dir = DIRECTIONS.Right;
        }
    }

}
