using UnityEngine;

public class Stair : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void DeleteObject()
	{
		// Destroys the whole stair GameObject, not only this component.
		Destroy(this.gameObject);
	}
}
