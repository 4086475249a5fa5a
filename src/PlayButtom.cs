using UnityEngine;
using UnityEngine.EventSystems;


public class PlayButtom : MonoBehaviour, IPointerClickHandler {
    
    PlayerControl playerManager;

    void Start() {
        // Requires an object tagged Player with PlayerControl.
        playerManager = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
        
    }

    void Update() {
        
    }

    //den ene buttom som sætter player ind i bevægelse.
    public void OnPointerClick (PointerEventData eventData) {
        // Starts the walk; PlayerControl then steps every frame while isMoving is true.
        playerManager.isMoving = true;
        
    }
}
