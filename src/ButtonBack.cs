using UnityEngine;

/// <summary>
/// Quits the app while Escape is held; this is also the Android back key.
/// </summary>
public class ButtonBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Input.GetKey(KeyCode.Escape)){
            Application.Quit();
        }
	}
}
