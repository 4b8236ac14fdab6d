/*
 * Lays out a bar-shaped element to match TimeBar's full-length bar, and reruns the layout when the
 * screen width changes.
 */
using UnityEngine;

public class UISizeBarBG : MonoBehaviour
{
	private float bar_width;
	private float bar_height;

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

		// Width and height are 4 px more than TimeBar's full bar (Screen.width - 40, 5% height),
		// and the centre y below equals TimeBar's, which leaves a 2 px rim on each side.
		bar_width = Screen.width - 36;

		if(Screen.width < Screen.height)
		{
			bar_height = Screen.height * 0.05f + 4;
		}
		else
		{
			bar_height = Screen.width * 0.05f + 4;
		}

		if(Screen.width < Screen.height)
		{
			screen_min = Screen.width;
		}
		else
		{
			screen_min = Screen.height;
		}
		float add_y = screen_min * 0.05f + 20;

		GetComponent<RectTransform>().position = new Vector3(Screen.width*0.5f, Screen.height-add_y-bar_height*0.5f);

		GetComponent<RectTransform>().sizeDelta = new Vector2(bar_width, bar_height);
	}
}
