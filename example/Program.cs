// The host's part: lays a level scene in code and turns lines of standard input into fixed steps, touches and button presses.
using System;
using System.Linq;
using UnityEngine;

// Lay reads this key as the level to build, so the run starts on level 1.
PlayerPrefs.SetInt("Level_Selected", 1);
Host.Lay();
// Reading stops at the end of input, after a quit, or when the "levels" menu is asked, since no
// scene is laid for the menu.
for (string line; !Application.quitAsked && !"levels".Equals(Application.levelAsked) && (line = Console.ReadLine()) != null;)
    Host.Run(line);

public static class Host {
    public static Scoreboard board;

    public static void Lay() {
        // Drops every object of the previous level before this one is built.
        GameObject.scene.Clear();
        Application.loadedLevel = PlayerPrefs.GetInt("Level_Selected");
        Debug.Log("level " + Application.loadedLevel + ":");
        // Pair n's a and b objects sit at (-7 + 1.5n, n - 2) and (1 + 1.5n, n - 2). The hints and
        // circle are not put in the scene here, so raycasts never hit them.
        board = new Scoreboard {
            obj_founds = Enumerable.Range(0, 10).Select(i =>
                Put(new GameObject($"{i / 2 + 1}{"ab"[i % 2]}", new BoxCollider2D()) { tag = "found" }, i % 2 * 8 - 7 + i / 2 * 1.5f, i / 2 - 2)).ToArray(),
            hints = Enumerable.Range(1, 3).Select(i => new GameObject("hint" + i, new BoxCollider2D()) { tag = "hint" }).ToArray(),
            founds = Enumerable.Range(0, 6).Select(i => new Sprite { name = "found" + i }).ToArray(),
            circle = new GameObject("circle"),
            panelCompleted = Put(new GameObject("completed panel") { activeSelf = false }, 0, 0),
            panelTimeout = Put(new GameObject("time-out panel") { activeSelf = false }, 0, 0),
            bar = Put(new GameObject("bar"), 0, -4.5f),
            hint_pos = Put(new GameObject("hint_pos"), -7, 4),
            found_pos = Put(new GameObject("found_pos", new SpriteRenderer()), 7, 4),
            ad_pos = Put(new GameObject("ad_pos"), 0, 4.5f),
        };
        // The GameObject constructor sets board.gameObject, which the board's component members
        // read. board.audio finds this AudioSource.
        Put(new GameObject("scoreboard", board, new AudioSource()), 0, 0);
        board.SendMessage("OnApplicationPause", false);
        board.SendMessage("Start");
    }

    static GameObject Put(GameObject g, float x, float y) {
        g.transform.position = new Vector3(x, y, 0);
        GameObject.scene.Add(g);
        // Logs where a tap must land: hint_pos at (-7, 4) gives (80, 720).
        Debug.Log(g.name + " at " + Camera.main.WorldToScreenPoint(g.transform.position));
        return g;
    }

    public static void Run(string line) {
        var w = line.Split(' ');
        Application.levelAsked = null;
        switch (w[0]) {
            case "tap":
                // A tap without two numbers after it throws.
                var at = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
                Step(new Touch { phase = TouchPhase.Began, position = at });
                Step(new Touch { phase = TouchPhase.Ended, position = at });
                break;
            case "wait":
                // Fifty steps make a second, since Time.deltaTime is 0.02: wait 0.5 runs 25 steps.
                for (int i = 0; i < float.Parse(w[1]) * 50; i++) Step();
                Debug.Log("bar height " + board.bar.transform.localScale.y);
                break;
            case "next": board.setNextLevel(); break;
            case "reload": board.ReloadLevel(); break;
            case "menu": board.MainMenu(); break;
            case "exit": board.ExitGame(); break;
            case "pause": board.SendMessage("OnApplicationPause", true); break;
        }
        // A reload or a level change lays a new scene; the menu ends the loop instead.
        if (Application.levelAsked != null && !"levels".Equals(Application.levelAsked)) Lay();
    }

    static void Step(params Touch[] touches) {
        Input.touches = touches;
        board.SendMessage("FixedUpdate");
    }
}
