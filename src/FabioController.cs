/*
 * Moves a side-scrolling player left and right. When the player stands in a tagged trigger zone
 * and holds Start, it zooms the camera in and runs a memory minigame for that zone. Each zone
 * (npc, npcpareja, npcpicasso, final) has its own state field: 1 means available, 2 means a round
 * is running, and 3 means solved. A round draws a random combo and shows it on the zone's board
 * with the zone's music, then hides the board after a delay. The keys the player types then go
 * through CheckKey until CheckCombos compares them. The static ScoreManager.score is changed by
 * the result and also picks every timer length.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FabioController : MonoBehaviour
{

   public GameObject mainCamera;
   public GameObject fabio;
   /// <summary>
   /// Cached in Start; Update uses it, which is safe because Start runs before the first Update.
   /// </summary>
   Animator anim;
   Camera camera;
    public Sprite[] botones;
    public GameObject tabla;
    /// <summary>
    /// Y position the camera is moved to while zoomed in on a round; alejarCamara puts it back at
    /// 0.
    /// </summary>
    public float acercarPersonaje = -1;
    /// <summary>
    /// Upper clamp for the camera's orthographic size when zooming out.
    /// </summary>
    public float max = 4;
    /// <summary>
    /// Lower clamp for the camera's orthographic size when zooming in.
    /// </summary>
    public float min = 2.5f;
    /// <summary>
    /// Multiplies the horizontal axis, so a full tilt moves 3 units per second at the default.
    /// </summary>
    public float velocidad = 3f;
    public float lastPress = 0f;
    public float keyPressTimer = 3f;
    /// <summary>
    /// Keys typed so far in the current round; CheckCombos compares it with myString.
    /// </summary>
    string cur = "";
    /// <summary>
    /// Tag of the zone whose round was started last; Update, CheckCombos and the timeout all act on
    /// this zone only.
    /// </summary>
    string tag="";
    public int minCharAmount;
    public int maxCharAmount;
    /// <summary>
    /// Target combo of the current round, written by randomCombo.
    /// </summary>
    private string myString;
    float inicio = 0;
   
    /// <summary>
    /// Characters a combo is drawn from; spriteIndex maps w, a, v and e to their own sprite and
    /// everything else to index 4.
    /// </summary>
    public string glyphs;
    /// <summary>
    /// Round state of the npc zone; estado2, estado3 and estado4 hold the same values for
    /// npcpareja, npcpicasso and final.
    /// </summary>
    int estado;
    int estado2;
    int estado3;
    int estado4;
    public Sprite grito2;
    public Sprite pareja2;
    public Sprite picasso2;

    public Sprite grt1;
    public Sprite prj1;
    public Sprite pcss1;

    private void Awake()
    {
       // Every zone starts available, and every board starts hidden so that nothing shows before a
       // round.
       estado = 1;
        estado2 = 1;
        estado3 = 1;
        estado4 = 1;
       verTabla(false,"npc");
       verTabla(false, "npcpareja");
        verTabla(false, "npcpicasso");
        verTabla(false, "final");

    }



    private void Update()
    {

        // GetAxis already carries the sign, so one Translate along Vector2.right covers both
        // directions.
        float inputMov = Input.GetAxis("Horizontal") * velocidad;
        if (Input.GetAxis("Horizontal") > 0)
        {
            fabio.transform.Translate(Vector2.right * inputMov * Time.deltaTime);
            anim.SetBool("caminar", true);
        }
        else if (Input.GetAxis("Horizontal") < 0)
        {
            fabio.transform.Translate(Vector2.right * inputMov * Time.deltaTime);
            anim.SetBool("caminaratras", true);

        }else if (Input.GetButtonDown("LB"))
        {
            alejarCamara();
        }

        else
        {
            anim.SetBool("caminar", false);
            anim.SetBool("caminaratras", false);
        }

        // Runs while any zone has a round in progress. A single countdown is shared, and expiry is
        // applied to the zone named by tag.
        if (estado == 2 || estado2 == 2 || estado3 == 2 || estado4 == 2)
        {
          
            if (tiempofinal > 0)
            {

                tiempofinal -= Time.deltaTime;
            }

            else
            {
                print(tag);
                verTabla(false, tag);
                alejarCamara();
                tiempofinal = 10;
                // Shorter limit near either end of the score range. For example, a score of 25 or
                // 80 gives 5 seconds, and 50 gives 10.
                if (ScoreManager.score <= 30 || ScoreManager.score >= 70) tiempofinal = 5;
                switch (tag)
                {
                    case "npc":
                        estado = 1;
                        break;
                    case "npcpareja":
                        estado2 = 1;
                        break;
                    case "npcpicasso":
                        estado3 = 1;
                        break;
                    case "final":
                        estado4 = 1;
                        break;
                }
               
                
            }
           
            // Only these five keys feed the combo. S maps to sprite 4 because spriteIndex has no
            // case for it.
            if(Input.GetButtonDown("W")) CheckKey("w");
            if (Input.GetButtonDown("A")) CheckKey("a");
            if (Input.GetButtonDown("V")) CheckKey("v");
            if (Input.GetButtonDown("E")) CheckKey("e");
            if (Input.GetButtonDown("S")) CheckKey("s");

        }
    }

    private void Start()
    {
        anim = GetComponent<Animator>();
        camera = mainCamera.GetComponent<Camera>();

       cambiarEnabled("button_question", false);
    }

    /// <summary>
    /// Shrinks the orthographic size by a growing step until the step passes 1, then clamps it at
    /// min. Time.deltaTime does not change within a frame, so the whole loop finishes in one frame.
    /// At 60 fps, roughly 61 steps run.
    /// </summary>
    private void acercarCamara()
    {
        var contador = 0f;
        var anterior = 0f;

        while (anterior <= 1)
        {
            anterior = contador;
            camera.orthographicSize = camera.orthographicSize - (anterior);
            contador += Time.deltaTime;
            // Set on every pass, so the camera ends at x 0 and y acercarPersonaje whatever its
            // position was before.
            mainCamera.transform.position = new Vector3(0, acercarPersonaje, -10);

            if (camera.orthographicSize < min)
            {
                camera.orthographicSize = min;
            }

        }
    }

    /// <summary>
    /// Restores the background clip after a zoom-out. After a failed round it waits one second
    /// first so that the fail clip is heard.
    /// </summary>
    IEnumerator Example()
    {

        print(Time.time);
        if (fallo)
        {
            yield return new WaitForSeconds(1);
        }
        fondo.clip = fondoclip;
        fondo.Play();
        print(Time.time);
       
    }

    /// <summary>
    /// Grows the orthographic size with steps of 100 times deltaTime, so the loop ends within a
    /// frame after a few passes, clamped at max. The camera is recentred at the origin.
    /// </summary>
    private void alejarCamara()
    {
       
        var contador = 0f;
        var anterior = 0f;

        while (anterior <= 1)
        {
            anterior = contador;
            camera.orthographicSize = camera.orthographicSize + (anterior);
            contador += 100 * Time.deltaTime;
            mainCamera.transform.position = new Vector3(0, 0, -10);

            if (camera.orthographicSize > max)
            {
                camera.orthographicSize = max;
            }

        }
        // Tracked so that miniGame can stop a pending background restart before it replaces a
        // zone's music.
        musica.Add(StartCoroutine(Example()));
    }

    public AudioSource fondo;
    public AudioClip grito;
    public AudioClip pareja;
    public AudioClip amorfo;
    public AudioClip fail;
    public AudioClip fondoclip;
    public AudioClip final;
    /// <summary>
    /// Seconds left for the current round; reset to 10, or to 5 at extreme scores, after each
    /// round.
    /// </summary>
    public float tiempofinal = 10;
    /// <summary>
    /// Set by CheckCombos before alejarCamara starts Example, which reads it to decide on the
    /// one-second delay.
    /// </summary>
    bool fallo = false;
    bool dificultad;
    List<Coroutine> musica = new List<Coroutine>();
    /// <summary>
    /// One board-hiding coroutine per zone tag; a restarted round stops the old one so it can't
    /// hide the new board early.
    /// </summary>
    Dictionary<string, Coroutine> tablas = new Dictionary<string, Coroutine>();
    /// <summary>
    /// Starts a round only for an available zone while Start is held. The state is set to 2 before
    /// miniGame, so later frames of the same hold don't start the round again.
    /// </summary>
    void OnTriggerStay2D(Collider2D colision)
    {

        if (colision.gameObject.CompareTag("npc")) { 
            if (estado == 1) {
                if (Input.GetButton("Start"))
                {
                    tag = "npc";
                    acercarCamara();
                    estado = 2;
                    
                    miniGame(tag);
                }
            }
        }else if (colision.gameObject.CompareTag("npcpareja"))
        {
                if (estado2 == 1)
                {
                    if (Input.GetButton("Start"))
                    {
                        tag = "npcpareja";
                        acercarCamara();
                        estado2 = 2;

                        miniGame(tag);
                    }
                }
        }
        else if (colision.gameObject.CompareTag("npcpicasso"))
        {
                if (estado3 == 1)
                {
                    if (Input.GetButton("Start"))
                    {
                        tag = "npcpicasso";
                        acercarCamara();
                        estado3 = 2;

                        miniGame(tag);
                    }
                }
        }
        else if (colision.gameObject.CompareTag("final")) { 
            if (estado4 == 1) {
              
                    if (Input.GetButton("Start"))
                    {
                        tag = "final";
                        acercarCamara();
                        estado4 = 2;
                   
                        miniGame(tag);
                    }
                }

        }
   }
 
    /// <summary>
    /// Shows each of the three question markers whose zone is still available, whichever collider
    /// was entered. The final zone has no marker.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D colision)
    {
        if (estado == 1) cambiarEnabled("button_question", true);
        if (estado2 == 1) cambiarEnabled("button_question1", true);
        if (estado3 == 1) cambiarEnabled("button_question2", true);


    }
    
    /// <summary>
    /// Hides all three markers on leaving any trigger.
    /// </summary>
    private void OnTriggerExit2D(Collider2D colision)
    {
        cambiarEnabled("button_question", false);
        cambiarEnabled("button_question1", false);
        cambiarEnabled("button_question2", false);
    }

    /// <summary>
    /// Looks the object up by name each call. It must exist and be active, or the GetComponent call
    /// throws.
    /// </summary>
    void cambiarEnabled(string name, bool cambio)
    {
        GameObject miObjeto = GameObject.Find(name);
        Renderer miRendererObjeto = miObjeto.GetComponent<Renderer>();

        miRendererObjeto.enabled = cambio;
    }

    string randomCombo()
    {
        
        myString = "";
        // The integer overload of Random.Range excludes its upper bound. With 4 and 7, the length
        // is 4, 5 or 6, matching the six board slots.
        int combolength = Random.Range(minCharAmount, maxCharAmount);
        for(int i = 0; i < combolength; i++)
        {
            myString += glyphs[Random.Range(0, glyphs.Length)];
            // For the final zone the drawn characters are replaced, so any nonzero length yields
            // the fixed combo.
            if (tag == "final") myString = "waves";
        }
        return myString;
    }

    void miniGame(string tag)
    {
        // The board hides itself after its display time. The player has to recall the sequence
        // after that. A board or music restart still pending from an earlier attempt is dropped.
        foreach (var pendiente in musica) StopCoroutine(pendiente);
        musica.Clear();
        if (tablas.ContainsKey(tag)) StopCoroutine(tablas[tag]);
        tablas[tag] = StartCoroutine(Tablas(tag));
        
        // The same string is returned and kept in myString, so the board shows exactly what is
        // later checked.
        var comb = randomCombo();
        if (tag == "final") comb = "waves";
        pintarSprites(comb, tag);
        print(comb);
        // Starts the new round with an empty entry so that earlier keys don't count.
        cur = "";
        
    }

    /// <summary>
    /// Adds a key to the entry. Once seven keys are stored, the next key starts a fresh entry
    /// containing just that key. The check fires only when the entry's length equals the target's
    /// length.
    /// </summary>
    void CheckKey(string k)
    {
        if (cur.Length < 7){
        cur = cur + k;
        }
        else
        {
            cur = k;
        }
      
        lastPress += Time.deltaTime;
        print(cur);
        if (cur.Length == myString.Length) CheckCombos();
      
    }

    IEnumerator Dificultad()
    {
        yield return new WaitForSeconds(4);
    }

    /// <summary>
    /// Called when the entry has the target's length; both branches end the round with a zoom-out,
    /// a cleared entry and a hidden board.
    /// </summary>
    void CheckCombos()
    {
        if (cur == myString)
        {
            if(tag == "npc")
            {
                // State 3 keeps OnTriggerStay2D from ever starting this zone again.
                estado = 3;

                // Swaps the zone's scene object to its solved sprite.
                GameObject interruptor = GameObject.Find("grito");
                interruptor.GetComponent<SpriteRenderer>().sprite = grito2;
            }
            if (tag == "npcpareja")
            {
                estado2 = 3;

                GameObject interruptor = GameObject.Find("pareja1");
                interruptor.GetComponent<SpriteRenderer>().sprite = pareja2;
            }
            if(tag == "npcpicasso")
            {
                estado3 = 3;
              
                GameObject interruptor = GameObject.Find("picasso1");
                interruptor.GetComponent<SpriteRenderer>().sprite = picasso2;
            }

            if(tag == "final")
            {
                // Combined with the bonus below this always reaches 100, so solving the final zone
                // loads the end scene.
                ScoreManager.score = 100;
            }



            // Three points per key. For example, a 5-key combo at 50 gives 65.
            ScoreManager.score = ScoreManager.score + 3*(cur.Length);

            if (ScoreManager.score >= 100) SceneManager.LoadScene("endgame");
            fallo = false;
            
            tiempofinal = 10;
            // The next round's limit is picked from the new score.
            if (ScoreManager.score <= 30 || ScoreManager.score >= 70) tiempofinal = 5;

        }

      

        else
        {
            // A failed zone returns to available so the player can try again.
            if (tag == "npc")
            {
                estado = 1;
         
            }
            if (tag == "npcpareja")
            {
                estado2 = 1;
                
            }
            if (tag == "npcpicasso") estado3 = 1;

            // Failing the final zone resets the whole run: the score is set to 1, every zone
            // becomes available, and each solved sprite is swapped back to its original.
            if (tag == "final") { 
                
            ScoreManager.score = 1;

                estado = 1;
                    estado2 = 1;
                    estado3 = 1;
                    estado4 = 1;

                    GameObject interruptor = GameObject.Find("grito");
                interruptor.GetComponent<SpriteRenderer>().sprite = grt1;
                GameObject interruptor2 = GameObject.Find("pareja1");
                interruptor2.GetComponent<SpriteRenderer>().sprite = prj1;
                GameObject interruptor3 = GameObject.Find("picasso1");
                interruptor3.GetComponent<SpriteRenderer>().sprite = pcss1;

            }

            

            // Set before alejarCamara below, so the background restart waits while the fail clip
            // plays.
            fallo = true;
            fondo.clip = fail;
            
            // Five points off per key. For example, a 5-key combo at 50 leaves 25, and after a
            // final-zone reset to 1 it leaves -24.
            ScoreManager.score = ScoreManager.score - 5 * (cur.Length);

            tiempofinal = 10;
            if (ScoreManager.score <= 30 || ScoreManager.score >= 70) tiempofinal = 5;

            fondo.Play();
        }
        alejarCamara();
        cur = "";
        verTabla(false, tag);
    }

    /// <summary>
    /// Plays the zone's clip, blanks the board slots the combo won't reach, then puts one key
    /// sprite per combo character into slots 1 to 6.
    /// </summary>
    void pintarSprites(string combo, string tag)
    {

        // The npc board uses unsuffixed names; npcpareja, npcpicasso and final use the suffixes 2,
        // 3 and 4.
        if (tag == "npc")
        {
            fondo.clip = grito;
            fondo.Play();
            // A 4-key combo clears slots 5 and 6 so that sprites from a longer earlier combo don't
            // remain.
            if (combo.Length == 4)
            { 
                var pattern = GameObject.Find("btn5");
                pattern.GetComponent<SpriteRenderer>().sprite = null;

                var pattern2 = GameObject.Find("btn6");
                pattern2.GetComponent<SpriteRenderer>().sprite = null;
            }

            if(combo.Length == 5)
            {
                var pattern = GameObject.Find("btn6");
                pattern.GetComponent<SpriteRenderer>().sprite = null;
            }

            // Characters past the sixth fall into the default case and are not shown.
            for (int i = 0; i < combo.Length; i++)
            {
                int spindx = spriteIndex(combo[i]);
                Sprite sp = botones[spindx];
                switch (i)
                {
                    case 0:
                        GameObject pattern = GameObject.Find("btn1");
                        pattern.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 1:
                        GameObject pattern2 = GameObject.Find("btn2");
                        pattern2.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 2:
                        GameObject pattern3 = GameObject.Find("btn3");
                        pattern3.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 3:
                        GameObject pattern4 = GameObject.Find("btn4");
                        pattern4.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 4:
                        GameObject pattern5 = GameObject.Find("btn5");
                        pattern5.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 5:
                        GameObject pattern6 = GameObject.Find("btn6");
                        pattern6.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    default:
                        break;
                }
            }
        }

        // Same layout as the npc board, using the objects suffixed 2.
        if (tag == "npcpareja")
        {
            fondo.clip = pareja;
            fondo.Play();
            if (combo.Length == 4)
            {
                var pattern = GameObject.Find("btn52");
                pattern.GetComponent<SpriteRenderer>().sprite = null;

                var pattern2 = GameObject.Find("btn62");
                pattern2.GetComponent<SpriteRenderer>().sprite = null;
            }
            

            if (combo.Length == 5)
            {
                var pattern = GameObject.Find("btn62");
                pattern.GetComponent<SpriteRenderer>().sprite = null;
            }

            for (int i = 0; i < combo.Length; i++)
            {
                int spindx = spriteIndex(combo[i]);
                Sprite sp = botones[spindx];
                switch (i)
                {
                    case 0:
                        GameObject pattern = GameObject.Find("btn12");
                        pattern.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 1:
                        GameObject pattern2 = GameObject.Find("btn22");
                        pattern2.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 2:
                        GameObject pattern3 = GameObject.Find("btn32");
                        pattern3.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 3:
                        GameObject pattern4 = GameObject.Find("btn42");
                        pattern4.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 4:
                        GameObject pattern5 = GameObject.Find("btn52");
                        pattern5.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 5:
                        GameObject pattern6 = GameObject.Find("btn62");
                        pattern6.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    default:
                        break;
                }
            }
        }

        // Same layout, using the objects suffixed 3.
        if (tag == "npcpicasso")
        {
            fondo.clip = amorfo;
            fondo.Play();
            if (combo.Length == 4)
            {
                var pattern = GameObject.Find("btn53");
                pattern.GetComponent<SpriteRenderer>().sprite = null;

                var pattern2 = GameObject.Find("btn63");
                pattern2.GetComponent<SpriteRenderer>().sprite = null;
            }


            if (combo.Length == 5)
            {
                var pattern = GameObject.Find("btn63");
                pattern.GetComponent<SpriteRenderer>().sprite = null;
            }

            for (int i = 0; i < combo.Length; i++)
            {
                int spindx = spriteIndex(combo[i]);
                Sprite sp = botones[spindx];
                switch (i)
                {
                    case 0:
                        GameObject pattern = GameObject.Find("btn13");
                        pattern.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 1:
                        GameObject pattern2 = GameObject.Find("btn23");
                        pattern2.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 2:
                        GameObject pattern3 = GameObject.Find("btn33");
                        pattern3.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 3:
                        GameObject pattern4 = GameObject.Find("btn43");
                        pattern4.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 4:
                        GameObject pattern5 = GameObject.Find("btn53");
                        pattern5.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 5:
                        GameObject pattern6 = GameObject.Find("btn63");
                        pattern6.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    default:
                        break;
                }
            }
        }

        // Same layout, using the objects suffixed 4.
        if (tag == "final")
        {
            fondo.clip = final;
            fondo.Play();
            if (combo.Length == 4)
            {
                var pattern = GameObject.Find("btn54");
                pattern.GetComponent<SpriteRenderer>().sprite = null;

                var pattern2 = GameObject.Find("btn64");
                pattern2.GetComponent<SpriteRenderer>().sprite = null;
            }


            if (combo.Length == 5)
            {
                var pattern = GameObject.Find("btn64");
                pattern.GetComponent<SpriteRenderer>().sprite = null;
            }

            for (int i = 0; i < combo.Length; i++)
            {
                int spindx = spriteIndex(combo[i]);
                Sprite sp = botones[spindx];
                switch (i)
                {
                    case 0:
                        GameObject pattern = GameObject.Find("btn14");
                        pattern.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 1:
                        GameObject pattern2 = GameObject.Find("btn24");
                        pattern2.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 2:
                        GameObject pattern3 = GameObject.Find("btn34");
                        pattern3.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 3:
                        GameObject pattern4 = GameObject.Find("btn44");
                        pattern4.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 4:
                        GameObject pattern5 = GameObject.Find("btn54");
                        pattern5.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    case 5:
                        GameObject pattern6 = GameObject.Find("btn64");
                        pattern6.GetComponent<SpriteRenderer>().sprite = sp;
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Index into botones, which must hold at least five sprites; any character other than w, a, v
    /// or e uses index 4.
    /// </summary>
    int spriteIndex(char letra)
    {
        switch (letra)
        {
            case 'w':
                return 0;
              
            case 'a':
                return 1;
                
            case 'v':
                return 2;
                
            case 'e':
                return 3;
            default:
                return 4;
                
        }
    }

    /// <summary>
    /// Shows the board, then hides it after 5 seconds, or 2 when the score is at or below 30 or at
    /// or above 70. This leaves the player to type from memory.
    /// </summary>
    IEnumerator Tablas(string tag)
    {  
        verTabla(true, tag);
        
        float wait = 5;
        if (ScoreManager.score <= 30 || ScoreManager.score >= 70) wait = 2;
        yield return new WaitForSeconds(wait);
        verTabla(false, tag);
    }

    /// <summary>
    /// Toggles the renderers of one zone's board and its six slots; an unknown tag changes nothing.
    /// </summary>
    void verTabla(bool valor, string tag)
    {
        if (tag == "npc")
        {
            cambiarEnabled("tabla", valor);
            cambiarEnabled("btn1", valor);
            cambiarEnabled("btn2", valor);
            cambiarEnabled("btn3", valor);
            cambiarEnabled("btn4", valor);
            cambiarEnabled("btn5", valor);
            cambiarEnabled("btn6", valor);
        }
        if (tag == "npcpareja")
        {
            cambiarEnabled("tabla2", valor);
            cambiarEnabled("btn12", valor);
            cambiarEnabled("btn22", valor);
            cambiarEnabled("btn32", valor);
            cambiarEnabled("btn42", valor);
            cambiarEnabled("btn52", valor);
            cambiarEnabled("btn62", valor);
        }
        if (tag == "npcpicasso")
        {
            cambiarEnabled("tabla3", valor);
            cambiarEnabled("btn13", valor);
            cambiarEnabled("btn23", valor);
            cambiarEnabled("btn33", valor);
            cambiarEnabled("btn43", valor);
            cambiarEnabled("btn53", valor);
            cambiarEnabled("btn63", valor);
        }

        if (tag == "final")
        {
            cambiarEnabled("tabla4", valor);
            cambiarEnabled("btn14", valor);
            cambiarEnabled("btn24", valor);
            cambiarEnabled("btn34", valor);
            cambiarEnabled("btn44", valor);
            cambiarEnabled("btn54", valor);
            cambiarEnabled("btn64", valor);
        }
    }

}
