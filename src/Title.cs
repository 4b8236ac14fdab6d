using UnityEngine;

public class Title : MonoBehaviour
{
	public static Title instance;

	void Awake()
	{
		// Last Title to wake becomes the shared instance.
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
