using UnityEngine;

public class Player : MonoBehaviour {

    public static Player instance;

    private float startTime;
    private float speed = 7.0f;
    private float distance;
    private bool move = false;
    private Vector3 startPos = new Vector3();
    private Vector3 oriPos = new Vector3();
    private Vector3 targetPos = new Vector3();

    void Awake () {
        Player.instance = this;
    }

    // Use this for initialization
    void Start () {
        startPos = transform.position;
        targetPos = startPos;
    }

    // Update is called once per frame
    void Update () {
        if (move == false) { return; }
        float rate = (Time.time - startTime) * speed / distance;
        if (rate > 1.0f) {
            rate = 1.0f;
        }
        // A hop: the curve leaves and lands from one unit below the two ends.
        Vector3 down = new Vector3(0, 1, 0);
        transform.position = CatmullRomSpline.GetCatmullRomPosition(rate, oriPos - down, oriPos, targetPos, targetPos - down);
    }

    public void ResetPosition() {
        transform.position = startPos;
        targetPos = startPos;
        move = false;
    }

    public void MoveLeftUp() {
        Move(new Vector3(-Constants.stair_width, Constants.stair_height, 0));
    }

    public void MoveRightUp() {
        Move(new Vector3(Constants.stair_width, Constants.stair_height, 0));
    }

    private void Move(Vector3 _step) {
        oriPos = transform.position;
        // Like MainCamera, the step builds on the previous target.
        targetPos = targetPos + _step;
        startTime = Time.time;
        distance = Vector3.Distance(oriPos, targetPos);
        move = true;
    }

}
