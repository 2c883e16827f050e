using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadGarageScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Loads the scene as soon as this object starts. The name must match a scene included in
        // the build.
        SceneManager.LoadScene("loadingGarage");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
