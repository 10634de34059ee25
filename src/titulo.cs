using UnityEngine;
using UnityEngine.SceneManagement;

public class titulo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// This is called from UI buttons with a scene name. Application.Quit does nothing in the
    /// editor.
    /// </summary>
    public void LoadScene(string scene)
    {
        SceneManager.LoadScene(scene);
    }

    public void quit()
    {
        Application.Quit();
    }
}
