/*
 * Sizes and places a RectTransform panel near the bottom-left corner, scaled to the shorter screen
 * side, refreshing in Start and whenever the screen width changes.
 */
using UnityEngine;

public class UISizeLB : MonoBehaviour {
    
    float screen_width;
    float screen_min;
    
    void Start() {
        Refresh();
    }
    
    void Update() {
        // Only width is tracked, so a height-only change does not refresh.
        if (screen_width != Screen.width) {
            Refresh();
        }
    }
    
    void Refresh() {
        screen_width = Screen.width;
        if (Screen.width < Screen.height) {
            screen_min = Screen.width;
        } else {
            screen_min = Screen.height;
        }
        // Example: 1080x1920 gives screen_min 1080, width 216, height 432, position (128, 236).
        float width = screen_min * 0.2f;
        float height = width * 2.0f;
        float x = width * 0.5f + 20.0f;
        float y = height * 0.5f + 20.0f;
        GetComponent<RectTransform>().position = new Vector3(x, y, 0.0f);
        GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
    }
}
