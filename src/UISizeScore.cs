/*
 * Scales a Text's font size and its RectTransform box to the shorter screen side whenever the
 * screen width changes.
 */
using UnityEngine;

public class UISizeScore : MonoBehaviour {
    
    float screen_width;
    float screen_min;
    
    /// <summary>
    /// The first Update still refreshes, since screen_width starts at 0.
    /// </summary>
    void Start() {
        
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
        GetComponent<UnityEngine.UI.Text>().fontSize = (int)(screen_min * 0.15f);
        // Full screen width; height is font size plus 30, e.g. 162 + 30 = 192 when screen_min is
        // 1080.
        GetComponent<RectTransform>().sizeDelta = new Vector3(Screen.width, screen_min * 0.15f + 30.0f);
    }
}
