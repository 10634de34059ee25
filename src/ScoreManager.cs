using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    /// <summary>
    /// The score is static, so it carries across scenes. Each Start resets it to 50.
    /// </summary>
    public static int score;

    private Text texto;
    // Use this for initialization
    void Start()
    {
        texto = GetComponent<Text>();

        score = 50;
    }

    // Update is called once per frame
    void Update()
    {
        texto.text = "Score: " + score;
    }
}
