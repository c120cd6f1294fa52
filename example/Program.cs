/*
 * Runs a text-driven game loop in which each input line becomes one 0.1-second engine frame, and
 * the scene that results is printed as a status line. Build is the scene factory, so a reload
 * clears the objects and rebuilds them, which also refreshes the static references that Step
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static GameObject ready, gameOver, bird;
    static menuManager menu;
    static Text label;

    public static void Main()
    {
        (Engine.scene0, Engine.load) = (Build, true);
        // Ends on the quit flag or at the end of input; the flag is checked before reading, so no
        // line after a quit is processed.
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) Console.WriteLine(Step(line));
    }

    public static string Step(string line)
    {
        (Engine.click, Engine.space) = (line == "click", line == "space");
        Engine.Frame(0.1f);
        if (line == "restart") menu.ResetGame();
        if (line == "quit") menu.Close();
        var pipes = Engine.objects.Where(o => o.components.Any(c => c is PipeMove)).Select(o => o.transform.position);
        return $"score {label.text} bird {bird.transform.position.y:0.00} tilt {bird.transform.eulerAngles.z:0}{string.Concat(pipes.Select(p => $" pipe {p.x:0.00} {p.y:0.00}"))}"
            + (ready.activeSelf ? " GET READY" : "") + (gameOver.activeSelf ? " GAME OVER" : "");
    }

    static void Build()
    {
        new GameObject().AddComponent<AudioSource>().gameObject.AddComponent<SoundManager>();
        label = new GameObject().AddComponent<Text>(); label.gameObject.AddComponent<Score>();
        (ready, gameOver, bird) = (new GameObject(), new GameObject { activeSelf = false }, new GameObject());
        menu = new GameObject().AddComponent<menuManager>(); menu.gameOver = gameOver;
        bird.AddComponent<Rigidbody2D>(); Box(bird, 0, 0.5f, 0.4f);
        var move = bird.AddComponent<birdMove>(); (move.gameReady, move.GameManager) = (ready, menu);
        Box(new GameObject(), -3, 20, 1);
        // Taken out of the scene list, so the engine never updates or collides this template and
        // the pipe listing never shows it.
        var pipe = new GameObject(); Engine.objects.Remove(pipe);
        pipe.AddComponent<PipeMove>().speed = 2; pipe.AddComponent<GetScore>();
        // The solid boxes sit 6 above and 6 below the origin, so they span y 1 to 11 and y -11 to
        // -1. That leaves a 2-unit gap, which the thin trigger fills.
        Box(pipe, 6, 0.6f, 10); Box(pipe, -6, 0.6f, 10); Box(pipe, 0, 0.1f, 2, true);
        var spawn = new GameObject { transform = { position = new(4, 0) } }.AddComponent<SpawnOB>();
        (spawn.pipe, spawn.height) = (pipe, 1);
    }

    static void Box(GameObject owner, float offsetY, float width, float height, bool trigger = false) =>
        owner.components.Add(new Collider2D { gameObject = owner, offset = new(0, offsetY), size = new(width, height), isTrigger = trigger });
}
