using UnityEngine;

/// <summary>
/// Lists game states; None is the enum's default, zero value.
/// </summary>
public enum EGameState {
    None,
    Logo,
    Home,
    Play,
    Pause,
    GameOver,
    Ads
}
