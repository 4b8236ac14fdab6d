using UnityEngine;

public class ButtonPlay : MonoBehaviour {

    public static ButtonPlay instance;

    // Use this for initialization
    void Awake () {
        // Static handle to the play button; a later Awake replaces it.
        ButtonPlay.instance = this;
    }
	
    // Use this for initialization
    void Start () {
		
    }

    // Update is called once per frame
    void Update () {

    }

    /// <summary>
    /// Only switches the game state to Play; everything else follows from that state change.
    /// </summary>
    public void ButtonAction() {
        GameState.instance.SetState(EGameState.Play);
    }

}
