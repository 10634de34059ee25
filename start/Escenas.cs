// The game's scenes, laid out in code as its scene files would, with blank named sprites and clips.
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    /// <summary>
    /// Each builder only constructs objects: a GameObject adds itself to Engine.objects, and
    /// Engine.Load clears that list first, then sends Awake to whatever the builder made. Assigning
    /// by indexer means calling this again just replaces the same entries.
    /// </summary>
    public static void Registrar()
    {
        Engine.scenes["titulo"] = () => new GameObject("titulo").AddComponent<titulo>();
        Engine.scenes["controls"] = () => new GameObject("controls").AddComponent<controls>();
        Engine.scenes["saxo lvl1"] = Nivel;
        // The assignment makes the lambda's body a statement, which is why it fits an Action; the
        // endgame component gets its credits sprite before its Awake runs.
        Engine.scenes["endgame"] = () => new GameObject("endgame").AddComponent<endGameCredits>().credits = new Sprite("credits");
        Engine.scenes["credits_final"] = () => Imagen("credits", new Sprite("credits"), true);
    }

    static void Nivel()
    {
        var fabio = new GameObject("fabio");
        fabio.AddComponent<Animator>();
        var fondo = fabio.AddComponent<AudioSource>();
        // Fabio's box is 1 wide and a zone's is 2, so with both at y 0 they touch while their x
        // differ by under 1.5: a zone at 4 is entered past x 2.5.
        fabio.AddComponent<Collider2D>().size = new Vector2(1, 2);
        var camara = new GameObject("Main Camera");
        camara.transform.position = new Vector3(0, 0, -10);
        var camera = camara.AddComponent<Camera>();
        camara.AddComponent<SeguimientoCamara>().objetoDestino = fabio;

        var juego = fabio.AddComponent<FabioController>();
        juego.fabio = fabio;
        juego.mainCamera = camara;
        juego.fondo = fondo;
        // The five sprites are named after the letters of glyphs, in the same order.
        juego.botones = new[] { new Sprite("w"), new Sprite("a"), new Sprite("v"), new Sprite("e"), new Sprite("s") };
        juego.glyphs = "waves";
        juego.minCharAmount = 4;
        juego.maxCharAmount = 7;
        juego.grito2 = new Sprite("grito2");
        juego.pareja2 = new Sprite("pareja2");
        juego.picasso2 = new Sprite("picasso2");
        juego.grt1 = new Sprite("grt1");
        juego.prj1 = new Sprite("prj1");
        juego.pcss1 = new Sprite("pcss1");
        juego.grito = new AudioClip("grito");
        juego.pareja = new AudioClip("pareja");
        juego.amorfo = new AudioClip("amorfo");
        juego.fail = new AudioClip("fail");
        juego.fondoclip = new AudioClip("fondoclip");
        juego.final = new AudioClip("final");
        fabio.AddComponent<FailSound>().fail = juego.fail;
        camera.orthographicSize = juego.max;

        Zona("grito", "npc", 4, juego.grt1);
        Zona("pareja1", "npcpareja", 8, juego.prj1);
        Zona("picasso1", "npcpicasso", 12, juego.pcss1);
        // The final zone has no sprite, so it is a bare object with no renderer, though it still
        // gets its tag, position and box.
        Zona("final", "final", 16, null);
        foreach (var marca in new[] { "button_question", "button_question1", "button_question2" })
        {
            // The three markers share one sprite and start hidden.
            Imagen(marca, new Sprite("question"), false);
        }
        foreach (var sufijo in new[] { "", "2", "3", "4" })
        {
            // Each suffix makes a board and six empty slots, named by slot then suffix: slot 3 of
            // board "2" is btn32.
            Imagen("tabla" + sufijo, new Sprite("tabla"), true);
            for (int i = 1; i <= 6; i++) Imagen("btn" + i + sufijo, null, true);
        }
        var score = new GameObject("score");
        score.AddComponent<Text>();
        score.AddComponent<ScoreManager>();
    }

    /// <summary>
    /// A challenge zone along x; the characters show their first sprite.
    /// </summary>
    static void Zona(string nombre, string tag, float x, Sprite sprite)
    {
        var zona = sprite == null ? new GameObject(nombre) : Imagen(nombre, sprite, true);
        zona.tag = tag;
        zona.transform.position = new Vector3(x, 0, 0);
        zona.AddComponent<Collider2D>().size = new Vector2(2, 2);
    }

    static GameObject Imagen(string nombre, Sprite sprite, bool visible)
    {
        var objeto = new GameObject(nombre);
        var imagen = objeto.AddComponent<SpriteRenderer>();
        imagen.sprite = sprite;
        imagen.enabled = visible;
        return objeto;
    }
}
