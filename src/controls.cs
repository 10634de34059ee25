using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controls : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(Example());
    }

    IEnumerator Example()
    {
        // Loads the level after 3 s. The scene name must be listed in Build Settings.
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("saxo lvl1");

    }

    // Update is called once per frame
    void Update () {
		
	}
}
