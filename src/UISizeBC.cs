/*
 * Keeps this UI element a square 20% of the shorter screen side, centred horizontally near the
 * bottom, and recomputes it whenever the screen width changes.
 */
using UnityEngine;

public class UISizeBC : MonoBehaviour
{
	private float screen_width;
	private float screen_min;

	// Use this for initialization
	void Start ()
	{
		Refresh();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(screen_width != Screen.width)
		{
			Refresh();
		}
	}

	private void Refresh()
	{
		screen_width = Screen.width;

		if(Screen.width < Screen.height)
		{
			screen_min = Screen.width;
		}
		else
		{
			screen_min = Screen.height;
		}

		float width = screen_min * 0.2f;
		float height = screen_min * 0.2f;
		float x = Screen.width*0.5f;
		// The centre sits half its height plus 20 px above the screen bottom.
		float y = height*0.5f + 20;

		GetComponent<RectTransform>().position = new Vector3(x, y, 0.0f);

		GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
	}
}
