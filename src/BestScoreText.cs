using UnityEngine;

public class BestScoreText : MonoBehaviour {

    public static BestScoreText instance;

    // Use this for initialization
    void Awake () {
        // Static handle other scripts use to update this text; a later Awake overwrites it.
        BestScoreText.instance = this;
    }
	
    // Use this for initialization
    void Start () {
        SetBestScore(GameData.instance.GetBestScore());
    }

    // Update is called once per frame
    void Update () {

    }

    public void SetBestScore(int _score) {
        this.GetComponent<UnityEngine.UI.Text>().text = "Best : " + _score;
    }

}
