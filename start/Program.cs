// The start: plays the game from standard input a line at a time and prints a status line in place of the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Names a line may press, matched case-insensitively so "w" is sent as "W"; right and left are
    /// handled apart and are case-sensitive.
    /// </summary>
    static readonly string[] botones = { "LB", "Start", "W", "A", "V", "E", "S" };

    public static void Main()
    {
        Escenas.Registrar();
        Engine.Load("titulo");
        Console.WriteLine(Estado());
        string linea;
        // Status is printed once for the title and again after each line, until input ends or a
        // quit is asked.
        while (!Application.hasQuit && (linea = Console.ReadLine()) != null)
        {
            Jugar(linea);
            Console.WriteLine(Estado());
        }
    }

    /// <summary>
    /// "click quit" or "click SCENE" presses a title button; "wait N" holds nothing for N frames;
    /// otherwise right, left and the button names are held together for the frames the last number gives, or one.
    /// </summary>
    public static void Jugar(string linea)
    {
        var palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (palabras.Length == 0) return;
        if (palabras[0] == "click")
        {
            var boton = GameObject.Find("titulo")?.GetComponent<titulo>();
            // The scene name is everything after the word click, so it may hold spaces, as "saxo
            // lvl1" does.
            string nombre = linea.Substring(linea.IndexOf("click") + 5).Trim();
            if (boton == null) Console.WriteLine("no button here");
            else if (nombre == "quit") boton.quit();
            else boton.LoadScene(nombre);
            // A scene asked for is only laid out at the end of a frame, so one empty frame follows
            // a press; with no title button nothing runs.
            if (boton != null) Engine.Frame(0, new string[0]);
            return;
        }
        int frames = 1;
        // A trailing number is the frame count and is dropped from the words: "right 45" holds
        // right for 45 frames, "wait 3" holds nothing for 3; zero or a negative count runs no
        // frame.
        if (int.TryParse(palabras[palabras.Length - 1], out int cuantos))
        {
            frames = cuantos;
            palabras = palabras.Take(palabras.Length - 1).ToArray();
        }
        float horizontal = 0;
        var pulsados = new List<string>();
        foreach (var palabra in palabras)
        {
            var boton = botones.FirstOrDefault(b => string.Equals(b, palabra, StringComparison.OrdinalIgnoreCase));
            if (palabra == "right") horizontal = 1;
            else if (palabra == "left") horizontal = -1;
            else if (boton != null) pulsados.Add(boton);
            else if (palabra != "wait")
            {
                // An unknown word stops the whole line before any frame runs.
                Console.WriteLine("unknown input: " + palabra);
                return;
            }
        }
        // The same input is held every frame, so a button counts as newly pressed only in the
        // first of them.
        for (int i = 0; i < frames && !Application.hasQuit; i++) Engine.Frame(horizontal, pulsados);
    }

    public static string Estado()
    {
        // Parts are joined by " | ": scene, score text, Fabio's and the camera's x with the zoom,
        // his walk flags and last clip, then every enabled sprite as name=sprite, "-" for none.
        var partes = new List<string> { "[" + Engine.scene + "]" };
        var score = GameObject.Find("score");
        if (score != null) partes.Add(score.GetComponent<Text>().text);
        var fabio = GameObject.Find("fabio");
        var camara = GameObject.Find("Main Camera");
        if (fabio != null && camara != null)
        {
            var anim = fabio.GetComponent<Animator>();
            var clip = fabio.GetComponent<AudioSource>().playing;
            partes.Add("fabio x " + fabio.transform.position.x.ToString("0.00") + ", camera x " + camara.transform.position.x.ToString("0.00")
                + ", size " + camara.GetComponent<Camera>().orthographicSize.ToString("0.00"));
            partes.Add("caminar " + anim.GetBool("caminar") + ", caminaratras " + anim.GetBool("caminaratras") + ", clip " + (clip == null ? "-" : clip.name));
        }
        var vistos = Engine.objects.Select(o => o.GetComponent<SpriteRenderer>()).Where(r => r != null && r.enabled);
        partes.Add("shown: " + string.Join(" ", vistos.Select(r => r.gameObject.name + "=" + (r.sprite == null ? "-" : r.sprite.name))));
        return string.Join(" | ", partes);
    }
}
