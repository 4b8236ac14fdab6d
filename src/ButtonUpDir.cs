/*
 * Drives the stair-climbing step from two UI buttons: one climbs in the current direction and the
 * other flips the direction and then climbs. Each press adds a stair, moves the camera and player
 * one stair diagonally, and then scores the step or ends the game. The direction, the lock and the
 * first-press flag are static, so all button instances share them; each instance only keeps its
 * own copy of the first-press flag to know when to swap its sprite.
 */
using UnityEngine;

public class ButtonUpDir : MonoBehaviour {

    public Sprite[] img;
    private static bool disable = false;
    private static bool left = true;
    private static bool firstButton = true;
    /// <summary>
    /// Per-instance copy of the shared first-press flag; Update compares the two so each button
    /// swaps its sprite once when the flag changes.
    /// </summary>
    private bool firstButtonSelf = true;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (firstButton != firstButtonSelf) {
            if (firstButton) {
                this.GetComponent<UnityEngine.UI.Image>().sprite = img[0];
            } else {
                this.GetComponent<UnityEngine.UI.Image>().sprite = img[1];
            }
            firstButtonSelf = firstButton;
        }
    }

    /// <summary>
    /// Restores the shared state for a new round, so the next press counts as the first again and
    /// restarts the time bar.
    /// </summary>
    public void Reset() {
        ButtonUpDir.left = true;
        ButtonUpDir.disable = false;
        ButtonUpDir.firstButton = true;
        firstButtonSelf = true;
        this.GetComponent<UnityEngine.UI.Image>().sprite = img[0];
    }

    public void OnButtonUp() {
        if (disable == true) {
            return;
        }

        // Only the first press of a round calls TimeBar.SetStart.
        if (firstButton == true) {
            firstButton = false;
            TimeBar.instance.SetStart();
        }
        StairsManager.instance.AddStair();
        bool valid = false;

        Vector3 pos = Player.instance.transform.position;

        // If the player is right of the target stair, only a left step is valid; otherwise only a
        // right step is.
        if (pos.x > StairsManager.instance.GetTargetStair().transform.position.x) {
            if (left == true) {
                valid = true;
            } else {
                valid = false;
            }
        } else {
            if (left == false) {
                valid = true;
            } else {
                valid = false;
            }
        }


        // The move runs even on an invalid step, so the player and camera still advance before
        // game over is set.
        if (left == true) {
            MainCamera.instance.MoveLeftUp();
            Player.instance.MoveLeftUp();
        } else {
            MainCamera.instance.MoveRightUp();
            Player.instance.MoveRightUp();
        }

        StairsManager.instance.AddTargetStair();
        StairsManager.instance.AddFloorCount();

        if (valid == true) {
            GameData.instance.AddScore(1);
            TimeBar.instance.AddT();
        }
        else if (valid == false) {
            Debug.Log("Game Over !!");
            GameState.instance.SetState(EGameState.GameOver);
        }
        SoundManager.instance.PlayJump();
    }

    /// <summary>
    /// While disabled, this returns before flipping, so the direction is left unchanged.
    /// </summary>
    public void OnButtonDir() {
        if (disable == true) {
            return;
        }
        // Flips the direction, then the step runs as a normal up press.
        left = !left;
        OnButtonUp();
    }

    public void SetDisable()
    {
        disable = true;
    }
    public void SetEnable()
    {
        disable = false;
    }


}
