/*
 * Places a title box horizontally centered near the top, sized from the shorter screen side,
 * refreshing in Start and whenever the screen width changes.
 */
using UnityEngine;

public class UISizeTitle : MonoBehaviour {
    
    float screen_width;
    float screen_min;
    float screen_max;
    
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
            screen_max = Screen.height;
        } else {
            screen_min = Screen.height;
            screen_max = Screen.width;
        }
        // Two margins stack below the top edge: one from the shorter side, one from the longer.
        float margin_y = screen_min * 0.05f + 20.0f;
        float margin_y2 = screen_max * 0.05f + 4.0f;
        // Example at 1080x1920: margins 74 and 100, box height 194.4, so y = 1920 - 74 - 100 -
        // 97.2 = 1648.8.
        GetComponent<RectTransform>().position = new Vector3(Screen.width * 0.5f, Screen.height - margin_y - margin_y2 - screen_min * 0.18f * 0.5f, 0.0f);
        // Width is 60% of the shorter side, e.g. 648 for 1080.
        GetComponent<RectTransform>().sizeDelta = new Vector3(screen_min * 0.6f, screen_min * 0.18f);
    }
}
