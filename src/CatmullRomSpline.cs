/*
 * Returns a point on a uniform Catmull-Rom curve between p1 and p2: t = 0 gives p1 and t = 1 gives
 * p2, with p0 and p3 shaping the tangents.
 */
using UnityEngine;

public class CatmullRomSpline : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
    }

    // Update is called once per frame
    void Update () {
		
    }

    public static Vector3 GetCatmullRomPosition (float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3) {
        Vector3 v0 = 2f * p1;
        Vector3 v1 = p2 - p0;
        Vector3 v2 = 2f * p0 - 5f * p1 + 4f * p2 - p3;
        Vector3 v3 = -p0 + 3f * p1 - 3f * p2 + p3;

        Vector3 pos = 0.5f * (v0 + (v1 * t) + (v2 * t * t) + (v3 * t * t * t));
        return pos;
    }

}
