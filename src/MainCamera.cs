/*
 * Keeps the main camera following the climb and sized to the screen. Each move call adds one stair
 * offset to the previous target and starts a timed lerp toward it, which Update advances every
 * frame. Update also resets the orthographic size whenever the screen height changes.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour {

    public static MainCamera instance;

    private float camera_z;
    private float startTime;
    /// <summary>
    /// World units per second; with a distance of 1.4 the move lasts 1.4 / 7 = 0.2 s.
    /// </summary>
    private float speed = 7.0f;
    private float distance;
    private bool move = false;
    private Vector3 defaultPos = new Vector3();
    private Vector3 oriPos = new Vector3();
    private Vector3 targetPos = new Vector3();
    /// <summary>
    /// Last screen height used for sizing.
    /// </summary>
    private float screen_height;
    // Use this for initialization
    void Awake () {
        MainCamera.instance = this;
    }
	
    // Use this for initialization
    void Start () {
        defaultPos = Camera.main.transform.position;
        camera_z = Camera.main.transform.position.z;
        RefreshCameraSize();
    }

    // Update is called once per frame
    void Update () {
        if (screen_height != Screen.height) {
            RefreshCameraSize();
        }
        if (move == false) { return; }
        float nowTime = (Time.time - startTime) * speed;
        // Vector3.Lerp clamps rate to 1, so the camera stops at targetPos.
        float rate = (nowTime / distance);
        Camera.main.transform.position = Vector3.Lerp(oriPos, targetPos, rate);
    }

    private void RefreshCameraSize() {
        screen_height = Screen.height;
        // Landscape screens get the smaller size, 3.2, and portrait screens get 4.8.
        if (Screen.width > screen_height) {
            Camera.main.orthographicSize = 3.2f;
        } else {
            Camera.main.orthographicSize = 4.8f;
        }
    }

    public void SetBackgroundColor(Color _color)
    {
        Camera.main.backgroundColor = _color;
    }

    public void NextBackgroundColor() {
        Camera.main.backgroundColor = FenriTro.NextBlockColor(64, 128, 10);
    }

    public void ResetPosition() {
        Camera.main.transform.position = defaultPos;
        targetPos = defaultPos;
    }

    public void MoveLeftUp() {
        oriPos = Camera.main.transform.position;
        // Offsets are added to the previous target rather than the current position, so quick
        // repeated presses still land exactly one stair each.
        targetPos = targetPos + new Vector3(-Constants.stair_width, Constants.stair_height, 0);
        startTime = Time.time;
        distance = Vector3.Distance(oriPos, targetPos);
        move = true;
    }

    public void MoveRightUp() {
        oriPos = Camera.main.transform.position;
        targetPos = targetPos + new Vector3(Constants.stair_width, Constants.stair_height, 0);
        startTime = Time.time;
        distance = Vector3.Distance(oriPos, targetPos);
        move = true;
    }

}
