/*
 * Builds a zigzag staircase from the stair prefab: ResetAndMakeStair clears old stairs and lays
 * 15, and AddStair adds one more at a time. A grid cursor (currentX, currentY) climbs one row per
 * stair and moves one column left or right, flipping direction when dirCount runs out. Spawned
 * stairs go into a fixed ring whose reused slots destroy the stair already there, and a separate
 * target index walks the same ring.
 */
using UnityEngine;

public class StairsManager : MonoBehaviour
{
	public static StairsManager instance;
	public GameObject stair;

	private const int firstX = -1;
	private const int firstY = -4;

	private int currentX;
	private int currentY;

	bool dirLeft = true;

	private int dirCount;

	/// <summary>
	/// Ring of Constants.max_stair slots, walked by ResetList, AddList and AddTargetStair.
	/// </summary>
	GameObject[] list = new GameObject[Constants.max_stair];
	private int currentList;

	private int targetStair;

	private int floorCount;

	void Awake()
	{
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

	public void ResetAndMakeStair()
	{
		ResetValue();
		ResetList();
		MakeStair();
	}

	private void ResetValue()
	{
		currentX = firstX;
		currentY = firstY;

		dirLeft = true;

		dirCount = 0;

		currentList = 0;

		targetStair = 0;

		floorCount = 0;
	}

	private void ResetList()
	{
		for(int i=0;i<Constants.max_stair;i++)
		{
			if(list[i])
			{
				list[i].GetComponent<Stair>().DeleteObject();
			}
			list[i] = null;
		}
	}

	private void MakeStair()
	{
		// Random.Range with ints excludes the maximum, so the first run is always 2 stairs.
		dirCount = Random.Range(2,3);

		for(int i=0;i<15;i++)
		{
			Vector3 p = new Vector3(currentX*Constants.stair_width,currentY*Constants.stair_height,0.0f);
			GameObject g = GameObject.Instantiate(stair,p,Quaternion.identity);

			AddList(g);

			if(dirCount == 0)
			{
				dirLeft = !dirLeft;
				// The first term is 0 to |currentX|-1 (0 when currentX is 0) and the second is 1
				// to 4, so the range widens away from the centre; e.g. currentX -6 gives 1 to 9.
				dirCount = Random.Range(0,Mathf.Abs(currentX)) + Random.Range(1,5);
				if(dirCount > 9)
				{
					dirCount = 9;
				}
			}

			if(dirLeft)
			{
				currentX--;
				currentY++;
			}
			else
			{
				currentX++;
				currentY++;
			}

			dirCount--;
		}
	}

	 private void AddList(GameObject g1)
	 {
		// Reusing a slot destroys its old stair, so at most Constants.max_stair stairs stay alive.
		if(list[currentList] != null)
		{
			list[currentList].GetComponent<Stair>().DeleteObject();			
		}

		list[currentList] = g1;
		currentList++;
		currentList %= Constants.max_stair;
	 }

	public void AddStair()
	{
		Vector3 p = new Vector3(currentX*Constants.stair_width,currentY*Constants.stair_height,0.0f);
		GameObject g = GameObject.Instantiate(stair,p,Quaternion.identity);

		AddList(g);

		if(dirCount == 0)
		{
			dirLeft = !dirLeft;
			dirCount = Random.Range(0,Mathf.Abs(currentX)) + Random.Range(1,5);

			if(dirCount > 9)
			{
				dirCount = 9;
			}
		}

		if(dirLeft)
		{
			currentX--;
			currentY++;
		}
		else
		{
			currentX++;
			currentY++;
		}	

		dirCount--;
	}

	public GameObject GetTargetStair()
	{
		return list[targetStair];
	}

	public void AddTargetStair()
	{
		targetStair++;
		targetStair %= Constants.max_stair;
	}

	public void AddFloorCount()
	{
		floorCount++;
	}


}
