/*
 * Runs the game without Unity on the stub engine. BuildScene wires one playerrespwan object to its
 * helpers, two hidden fish prefabs and five hidden panels. Main stores the chosen fish index and
 * feeds each line of standard input to Play. Play turns each line into a frame, a touch set or a
 * call on the game. It then reports the clock, the score, the player's rotation, the active panels
 * and the game-over reason.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Does the engine's part: builds the scene and plays the events read from standard input.
public static class Program
{
    public static playerrespwan BuildScene()
    {
        // Every GameObject adds itself to this static list, so leftover objects would otherwise
        // keep receiving frames and answer tag lookups first.
        Engine.objects.Clear();
        Screen.width = 1920;
        // Made first, so it is Engine.objects[0], which the tests expect to look at the player.
        var camera = new GameObject();
        new GameObject { tag = "t" }.AddComponent<Text>();
        var holder = new GameObject { tag = "s" };
        var game = holder.AddComponent<playerrespwan>();
        game.AdScriptRef = holder.AddComponent<AdScript>();
        game.enemyFishSpawnerRef = holder.AddComponent<FishSpawn>();
        game.mapCanvasControllerRef = holder.AddComponent<MapCanvasController>();
        game.score = new GameObject().AddComponent<Text>();
        game.gameOverReasontxt = new GameObject().AddComponent<Text>();
        // Indices 0-1 become the fish prefabs and 2-6 the panels; while inactive they get no
        // frames and show as off.
        var hidden = new GameObject[7];
        for (int i = 0; i < 7; i++)
            (hidden[i] = new GameObject()).SetActive(false);
        game.playerPrefabs = hidden[..2];
        hidden[1].transform.localScale = new Vector3(2, 2, 2);
        foreach (var fish in game.playerPrefabs)
        {
            fish.AddComponent<Timer>();
            fish.AddComponent<SwipeRotation>().myCamera = camera;
        }
        (game.pausePanel, game.RateusPanel, game.loadingPanel, game.gameWinPanel, game.gameLosePanel) = (hidden[2], hidden[3], hidden[4], hidden[5], hidden[6]);
        return game;
    }

    public static void Main(string[] args)
    {
        // A missing argument selects fish 0; a non-number throws FormatException before any scene
        // exists.
        PlayerPrefs.SetInt("PlayerSelectedIndex", args.Length > 0 ? int.Parse(args[0]) : 0);
        var game = BuildScene();
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Play(game, line));
    }

    // Plays an event and tells what the scene shows.
    public static string Play(playerrespwan game, string line)
    {
        // The added space makes w[1] exist, so a one-word line such as "lift" cannot index out of
        // range.
        var w = (line + " ").Split(' ');
        float number(int i) => float.Parse(w[i]);
        switch (w[0])
        {
            case "frame": Engine.Frame(number(1)); break;
            // The real touch is the second one; the first stays at (0, 0).
            case "touch": Input.touches = new[] { new Touch(), new Touch { position = new Vector2 { x = number(1) }, deltaPosition = new Vector2 { x = number(2), y = number(3) } } }; break;
            case "lift": Input.touches = new Touch[0]; break;
            case "pause": game.OnPause(w[1] == "on"); break;
            case "button": game.ButtonCLickFunctionality(w[1]); break;
            case "rateus": game.ShowRateUsPanel(w[1] == "on"); break;
            case "gameover": game.GameOver(w[1] == "win", w[1]); break;
            case "score": game.sc = int.Parse(w[1]); break;
        }
        // The fixed order here is the order in which active panels are named in the output.
        var panels = new[] { ("pause", game.pausePanel), ("rateus", game.RateusPanel), ("loading", game.loadingPanel), ("win", game.gameWinPanel), ("lose", game.gameLosePanel) };
        // The ?. leaves turn empty while playerTransform is still null.
        return $"clock {GameObject.FindGameObjectWithTag("t").GetComponent<Text>().text} | score {game.score.text} | turn {game.mapCanvasControllerRef.playerTransform?.rotation.eulerAngles}"
            + $" | panels {string.Join(" ", panels.Where(p => p.Item2.activeSelf).Select(p => p.Item1))} | {game.gameOverReasontxt.text}";
    }
}
