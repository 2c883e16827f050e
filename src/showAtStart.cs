using UnityEngine;

/// <summary>
/// Start is empty, so the component has no runtime effect.
/// </summary>
public class showAtStart : MonoBehaviour
{
	// Use this for initialization
    void Start()
    {
        
	}
}
