using UnityEngine;

/// <summary>
/// Plain inspector fields. Nothing in this class reads them.
/// </summary>
public class ReachDestination : MonoBehaviour {

    public int reward;
    public int distance;
    public int minutes;
    public int seconds;
    public int type;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
