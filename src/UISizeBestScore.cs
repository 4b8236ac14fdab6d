/*
 * Scales this Text's font and box to 5% of the shorter screen side and keeps it centred at the
 * top, rerunning on a width change.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISizeBestScore : MonoBehaviour
{
	private float screen_width;
	private float screen_min;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Start is empty, so the first layout happens here on the first frame, since screen_width
		// starts at 0.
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

		GetComponent<Text>().fontSize = (int)(screen_min * 0.05f);

		float add_y = screen_min * 0.05f + 20;

		GetComponent<RectTransform>().sizeDelta = new Vector3(Screen.width-40, screen_min * 0.05f + 20);
		GetComponent<RectTransform>().position = new Vector3(Screen.width*0.5f, Screen.height-add_y*0.5f, 0.0f);
	}
}
