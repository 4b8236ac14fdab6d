/*
 * Draws a time bar whose fill t drains by speed per second once SetStart is called, and ends the
 * game when it reaches 0. AddT refills it, flashes a second sprite for 0.1 s and raises the drain
 * rate. SetBarWidth sizes and places the bar from t and the screen, and reruns when the width
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeBar : MonoBehaviour
{
	public Canvas canvas;

	public static TimeBar instance;

	public Sprite[] img;

	private float t = 0.5f;
	private float speed = 0.1f;

	private float startTime;

	private bool blank;
	private bool start;

	private float screen_width;
	private float screen_min;
	private float bar_height;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		SetBarWidth(t);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While ads are showing, the bar neither drains nor resizes.
		if(GameState.instance.IsAds())
		{
			return;
		}

		if(screen_width != Screen.width)
		{
			SetBarWidth(t);
		}

		if(!start)
		{
			return;
		}

		// At the starting speed of 0.1, the initial 0.5 drains in 5 seconds.
		float x = Time.deltaTime * speed;

		t -= x;

		SetBarWidth(t);

		if(t <= 0.0f)
		{
			t = 0.0f;
			GameState.instance.SetState(EGameState.GameOver);
		}

		if(blank && (Time.time - startTime)>0.1f)
		{
			blank = false;
			GetComponent<Image>().sprite = img[0];
		}	
	}

	public void SetStart()
	{
		start = true;
	}

	public void Reset()
	{
		start = false;
		speed = 0.1f;
		t = 0.5f;
	
		GetComponent<Image>().sprite = img[0];

		SetBarWidth(t);
	}

	private void SetBarWidth(float _t)
	{
		screen_width = Screen.width;
		if(Screen.width < Screen.height)
		{
			bar_height = Screen.height * 0.05f;
		}
		else
		{
			bar_height = Screen.width * 0.05f;
		}

		float x = canvas.GetComponent<RectTransform>().position.x;

		float width_a = Screen.width - 40;
		float width = width_a * _t;

		// Moves the centre left by half the missing width so the bar shrinks toward its left end;
		// e.g. width 1080 gives width_a 1040, and t 0.5 gives width 520 with its centre 260 left
		// of the canvas x.
		float x1 = (width_a-width)*0.5f*-1 + x;

		if(Screen.width < Screen.height)
		{
			screen_min = Screen.width;
		}
		else
		{
			screen_min = Screen.height;
		}

		float add_y = screen_min * 0.05f + 20;

		GetComponent<RectTransform>().position = new Vector3(x1,Screen.height-add_y-bar_height*0.5f-2, 0.0f);

		GetComponent<RectTransform>().sizeDelta = new Vector2(width, bar_height);
	}

	public void AddT()
	{
		t += 0.1f;

		if(t >= 1.0f)
		{
			t = 1.0f;
		}

		SetBarWidth(t);

		GetComponent<Image>().sprite = img[1];

	    startTime = Time.time;
	    blank = true;

	    speed += 0.001f;
	    if(speed >= 10.0f)
	    {
	    	speed = 10.0f;
	    }
	}
}
