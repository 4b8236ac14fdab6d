/*
 * Keeps the run's score and the best score. AddScore updates the score text and, once the score
 * passes the best, saves it under the BestScore preference and passes it to BestScoreText.
 * ResetScore zeroes only the run's score. Awake reads the best back from preferences, so it
 * outlives a rebuilt scene.
 */
using UnityEngine;

public class GameData : MonoBehaviour {

    public static GameData instance;

    public UnityEngine.UI.Text scoreText;

    private int score;
    private int bestScore;

    void Awake () {
        GameData.instance = this;
        bestScore = PlayerPrefs.GetInt("BestScore", 0);
    }

    public void AddScore(int _score) {
        score += _score;
        scoreText.text = "" + score;
        if (score > bestScore) {
            bestScore = score;
            PlayerPrefs.SetInt("BestScore", bestScore);
            BestScoreText.instance.SetBestScore(bestScore);
        }
    }

    public void ResetScore() {
        score = 0;
        scoreText.text = "" + score;
    }

    public int GetBestScore() {
        return bestScore;
    }

    public bool GetSoundOn() {
        return PlayerPrefs.GetInt("SoundOn", 1) == 1;
    }

}
