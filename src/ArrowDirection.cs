/*
 * Base for draggable arrow tiles. A mouse press stores the cursor's offset from the arrow on
 * screen, and dragging keeps the arrow under the cursor by that offset. On release the arrow snaps
 * onto any box in gameObjects within one unit on both axes. Subclasses fill the references and set
 * the player's direction in GiveDirection.
 */
using UnityEngine;

abstract class ArrowDirection : MonoBehaviour {
    public GameObject[] gameObjects;

    Vector2 screenPos;
    float posX;
    float posY;
    public Vector2 startPos;
    public PlayerControl playerManager;
    public DottedBox dottedBoxManager;

    public abstract void GiveDirection();


    void Start () {

        startPos = transform.position;
    }


    void Update () {
        
    }
    
    public void OnMouseDown() {
        
        // Keeping this offset stops the arrow's centre from jumping to the cursor when a drag
        // begins.
        screenPos = Camera.main.WorldToScreenPoint(transform.position);

        posX = Input.mousePosition.x - screenPos.x;
        posY = Input.mousePosition.y - screenPos.y;

    }

    public void OnMouseUp() {
      //put den på næste 
      for(int i = 0; i < gameObjects.Length; i++) {
          
        // Boxes are tested in array order against the current position, which changes after each
        // snap, so overlapping matches end on a later box.
        if(transform.position.x >= gameObjects[i].transform.position.x - 1) {
          if(transform.position.x <= gameObjects[i].transform.position.x + 1) {
            if(transform.position.y <= gameObjects[i].transform.position.y + 1) {
              if(transform.position.y >= gameObjects[i].transform.position.y - 1) {
                transform.position = gameObjects[i].transform.position;
              }
            }
          }
        }
      }
    }





    public void OnMouseDrag() {
        //flyt på arrowen
        Vector2 newPos = new Vector2(Input.mousePosition.x - posX, Input.mousePosition.y - posY);
        // The Vector2 has z set to 0, so the arrow is placed on the z = 0 plane.
        Vector2 objectPos = Camera.main.ScreenToWorldPoint(newPos);
        transform.position = objectPos;
    }
 
}
