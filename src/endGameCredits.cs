using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class endGameCredits : MonoBehaviour {

    public Sprite credits;
    // Use this for initialization
    void Start () {
        StartCoroutine(Example());
	}

    IEnumerator Example()
    {
        // Shows this scene for 10 s, then loads credits_final, which must be listed in Build
        // Settings.
        yield return new WaitForSeconds(10);
        SceneManager.LoadScene("credits_final");
    }

    // Update is called once per frame
    void Update () {
		
	}
}
