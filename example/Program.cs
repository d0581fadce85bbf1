/*
 * Loads the level and prints its state after a first frame. For each typed line after that, it
 * runs one command through Play.Run and prints the report. Play.Run looks up the active object
 * whose tag is the argument and acts on it: it turns the camera, moves the player, clicks the
 * hand, runs frames or calls the menu. It then runs one more frame, so that the scripts' Update
 * sees the change before Report reads their objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: does the engine's part of loading the level and playing it from typed commands, one a line.
Level.Load();
// "wait 0" runs no frame in its loop, so only the closing frame runs, which sends Start and the
// first Update.
Console.WriteLine(Play.Run("wait 0"));
for (string line; (line = Console.ReadLine()) != null;)
    Console.WriteLine(Play.Run(line));

public static class Play
{
    // Carries out one command, runs a frame and tells what the screen shows.
    public static string Run(string line)
    {
        // This splits at the first space only, so a name may hold spaces; with no argument the
        // name is empty and matches no tag.
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1].Trim() : "";
        GameObject target = GameObject.FindWithTag(name);
        switch (words[0])
        {
            case "look" when target != null:
                Look(target);
                break;
            case "goto" when target != null:
                // A walk: the player faces it for a frame from where it stands, then stands 2 units before it.
                Look(target);
                Engine.Frame();
                // For example, door0 at (-65, 0, 10) puts the player, and the camera with it, at
                // (-65, 0, 8) facing +z.
                Level.player.transform.position = target.transform.position - Vector3.forward * 2;
                Look(target);
                break;
            case "tap" when raycasthit.instance.Hand.activeSelf:
                UIManager.instance.HandClick();
                break;
            case "tap":
                return "The hand is not shown.";
            case "wait" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                // This runs ceil(seconds × 32) frames plus the closing frame: 1.9 gives 61 + 1 =
                // 62 frames, which is 1.9375 s at time scale 1.
                for (int frame = 0; frame < Math.Ceiling(seconds / Engine.frameTime); frame++) Engine.Frame();
                break;
            case "scene":
                Level.menu.SceneLoad(name);
                break;
            case "url":
                Level.menu.LoadURL(name);
                break;
            default:
                return $"Unknown command or name: {line}";
        }
        Engine.Frame();
        return Report();
    }

    static void Look(GameObject target) => Level.camera.forward = (target.transform.position - Level.camera.position).normalized;

    static string Names(IEnumerable<string> names) => names.Any() ? string.Join(" ", names) : "-";
    static string Shown(params GameObject[] things) => Names(things.Where(thing => thing.activeSelf).Select(thing => thing.name));
    static string On(GameObject thing) => thing.activeSelf ? "on" : "off";

    static string Report()
    {
        raycasthit game = raycasthit.instance;
        UIManager ui = UIManager.instance;
        // The first ten doors count as open by their Animator's dooropen flag, and the last four
        // count as gone when they are inactive.
        return $"hand: {On(game.Hand)}, drop: {On(ui.HandDrop)}, held: {Shown(Level.held)}, key picture: {Shown(game.keysimage)}, text: {On(game.textss)}\n"
            + $"doors open: {Names(Level.doors.Take(10).Where(door => door.GetComponent<Animator>().GetBool("dooropen")).Select(door => door.name))}, "
            + $"barriers gone: {Names(Level.doors.Skip(10).Where(door => !door.activeSelf).Select(door => door.name))}\n"
            + $"door sounds played: {Names(Level.doors.Where(door => door.GetComponent<AudioSource>().plays > 0).Select(door => $"{door.name} x{door.GetComponent<AudioSource>().plays}"))}\n"
            + $"on: {Shown(game.churail, game.floatingObj[0], game.floatingObj[1], game.thundersound, game.jasonroomopensound)}, "
            + $"hint 3: {On(ui.Hint3Panel)}, level complete: {On(ui.LevelCompletePanel)}\n"
            + $"scene: {SceneManager.GetActiveScene().name}, browser: {Application.openedURL ?? "-"}";
    }
}
