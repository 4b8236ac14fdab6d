/*
 * Holds the game's current state and carries out each change between home, a run and game over. It
 * reaches score, stairs, player, camera, time bar, sound and the two buttons through their static
 * instance fields, then shows or hides the title and play button. Start first sets the state to
 * Home. A request for the state already held is dropped.
 */
using UnityEngine;

public class GameState : MonoBehaviour {

    public static GameState instance;

    /// <summary>
    /// The climb and the turn button.
    /// </summary>
    public ButtonUpDir[] buttons;

    private EGameState state;

    void Awake () {
        GameState.instance = this;
    }

    // Use this for initialization
    void Start () {
        SetState(EGameState.Home);
    }

    public void SetState(EGameState _state) {
        // TimeBar calls this every frame once the bar is empty.
        if (state == _state) {
            return;
        }
        state = _state;

        // Home and GameOver both disable the buttons and show the title and play button; only
        // GameOver plays its sound, and the equality check above keeps that to one play per game
        // over.
        if (state == EGameState.Home) {
            SetDisable();
            ShowHome(true);
        } else if (state == EGameState.Play) {
            GameData.instance.ResetScore();
            StairsManager.instance.ResetAndMakeStair();
            Player.instance.ResetPosition();
            MainCamera.instance.ResetPosition();
            MainCamera.instance.NextBackgroundColor();
            TimeBar.instance.Reset();
            SoundManager.instance.Reset();
            foreach (ButtonUpDir button in buttons) {
                button.Reset();
            }
            ShowHome(false);
        } else if (state == EGameState.GameOver) {
            SetDisable();
            SoundManager.instance.PlayGameOver();
            ShowHome(true);
        }
    }

    /// <summary>
    /// Ads has no branch in SetState: setting it only changes the state, which this method reports.
    /// </summary>
    public bool IsAds() {
        return state == EGameState.Ads;
    }

    private void SetDisable() {
        foreach (ButtonUpDir button in buttons) {
            button.SetDisable();
        }
    }

    private void ShowHome(bool _show) {
        Title.instance.gameObject.SetActive(_show);
        ButtonPlay.instance.gameObject.SetActive(_show);
    }

}
