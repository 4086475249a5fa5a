/*
 * Sets the player's direction to Down while the arrow sits exactly on the player's target cell.
 */
using UnityEngine;

class ArrowDirection_Down : ArrowDirection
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

    public override void GiveDirection() {

        // Unity's Vector3 == allows a tiny tolerance, so small float errors still match. The check
        // runs every frame.
        if(transform.position == playerManager.pos) {
          playerManager.dir = DIRECTIONS.Down;
        }
    }
}
