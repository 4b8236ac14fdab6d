/*
 * Sizes and places a RectTransform panel near the bottom-right corner from the shorter screen
 * side, refreshing in Start and whenever the screen width changes.
 */
using UnityEngine;

public class UISizeRB : MonoBehaviour {
    
    float screen_width;
    float screen_min;
    
    void Start() {
        Refresh();
    }
    
    void Update() {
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
        float width = screen_min * 0.2f;
        float height = width * 2.0f;
        float x = width * 0.5f + 20.0f;
        float y = height * 0.5f + 20.0f;
        // x is measured back from the right edge: on a 1920x1080 screen, width 216 gives x 128, so
        // the position is 1792.
        GetComponent<RectTransform>().position = new Vector3(-x + Screen.width, y, 0.0f);
        GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
    }
}
