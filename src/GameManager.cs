/*
 * Holds game-wide state in one lazily created instance reached through Instance; the private
 * constructor stops other code from making more.
 */
using UnityEngine;

public class GameManager
{
	public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	/// <summary>
	/// Drag writes this on mouse down and copies it back on mouse up; all Drag objects share it.
	/// </summary>
	public Vector3 oldPosition;

	public Color32[] ShirtColor1;
	public int peelerCount;
	int timer;
	public int value;
	public int icount;
	public bool use1;

	public int sheepCount;
	public int woolCount;
	public bool thread1;
	public bool thread2;
	public int dressCount;
	public bool dressFilling;

	public int stitchCount;
	public int pieceCount;
	public int ctr;
	public int dotsCount;
	public int sceneCount;

	public bool used1;
	public bool used2;
	public bool used3;
	public bool used4;
	private GameManager()  {}

	private static GameManager instance;
}
