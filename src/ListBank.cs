/*
 * Holds the fixed numbers 1 to 10 behind a static Instance set in Awake, returning entries as
 * strings.
 */
using UnityEngine;

public class ListBank : MonoBehaviour {
    public static ListBank Instance;
	// Use this for initialization
    private int [] contents = new int[]{1,2,3,4,5,6,7,8,9,10};

    void Awake()
    { 
        Instance = this; 
    }
    public string getListContent(int index)
    {
        return contents[index].ToString();
    }
    public int getListLength()
    {
        return contents.Length;
    }
}
