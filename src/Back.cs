using UnityEngine;
using UnityEngine.SceneManagement;

public class Back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Entered()
	{
		// Always loads build index 1, whatever scene is active.
		SceneManager.LoadScene (1);
	}

	public void Exit()
	{
		Debug.Log ("Exit");
	}
}
