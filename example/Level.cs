/*
 * Builds the game's only scene and keeps its objects in static fields, so the start and the tests
 * can reach them. Load registers Build under "Level" and loads it. Each later load of that name
 * runs Build again, which refills doors and held and replaces the other fields. Build makes the
 * player and its camera and fills the camera's raycasthit fields with hidden objects and with the
 * doors and keys it places. It then adds the hint, the wall, the UI manager and the menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The level that the game's scene holds in Unity, built for the engine stand-in in stubs/: every object
// that the scripts' fields point at. Doors, keys and the hint trigger stand in a row 10 units ahead of
// where the player starts, 5 apart, before a wall.
public static class Level
{
    public static GameObject player;
    public static Transform camera;
    public static GameObject[] doors = new GameObject[14];
    public static GameObject[] held = new GameObject[12];
    public static SceneAndURLLoader menu;

    public static void Load()
    {
        SceneManager.AddScene("Level", Build);
        SceneManager.LoadScene("Level");
    }

    static GameObject Hidden(string name)
    {
        GameObject thing = new GameObject(name);
        thing.SetActive(false);
        return thing;
    }

    static GameObject Solid(string tag, float x, float z = 10)
    {
        GameObject thing = new GameObject(tag) { tag = tag };
        thing.transform.position = new Vector3(x, 0, z);
        thing.AddComponent<Collider>();
        return thing;
    }

    static void Build()
    {
        player = Solid("Player", 0, 0);
        camera = new GameObject("Camera").transform;
        camera.SetParent(player.transform);
        raycasthit game = camera.gameObject.AddComponent<raycasthit>();
        game.Hand = Hidden("Hand");
        game.textss = Hidden("textss");
        game.churail = Hidden("churail");
        game.floatingObj = new[] { Hidden("floating"), Hidden("fallen") };
        game.thundersound = Hidden("thundersound");
        game.jasonroomopensound = Hidden("jasonroomopensound");
        for (int i = 0; i < doors.Length; i++)
        {
            doors[i] = Solid("door" + i, i * 5 - 65);
            doors[i].AddComponent<Animator>();
            doors[i].AddComponent<AudioSource>();
        }
        // Door[0] is doors[1] and Door[k] is doors[k + 2] after that, so doors 0 and 2 are left
        // out; for example Door[1] is door3.
        game.Door = new[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }.Select(i => doors[i]).ToArray();
        game.keysimage = new GameObject[held.Length];
        for (int i = 0; i < held.Length; i++)
        {
            // Tags run Key, Key2 up to Key12, and the world keys stand from x = 5 up to x = 60,
            // past door13 at x = 0.
            string key = i == 0 ? "Key" : "Key" + (i + 1);
            Solid(key, (i + doors.Length) * 5 - 65);
            // The held copy has the key's name but keeps the tag Untagged, so FindWithTag finds
            // only the world key; reflection then sets the raycasthit field named like the tag.
            held[i] = Hidden(key);
            typeof(raycasthit).GetField(key).SetValue(game, held[i]);
            game.keysimage[i] = Hidden(key);
        }
        Collider hint = Solid("hint", 65).GetComponent<Collider>();
        hint.isTrigger = true;
        // It is five deep so that a player set 2 units before it, at z = 8, overlaps it: 2 × 2 = 4
        // < 5 + 1.
        hint.size = new Vector3(3, 2, 5);
        hint.gameObject.AddComponent<textcheck>();
        Solid("wall", 0, 13).GetComponent<Collider>().size = new Vector3(1000, 10, 1);
        UIManager ui = new GameObject("UI").AddComponent<UIManager>();
        ui.HandDrop = Hidden("HandDrop");
        ui.Hint3Panel = Hidden("Hint3Panel");
        ui.LevelCompletePanel = Hidden("LevelCompletePanel");
        menu = new GameObject("Menu").AddComponent<SceneAndURLLoader>();
        GameObject pauseMenu = Hidden("PauseMenu");
        pauseMenu.transform.SetParent(menu.transform);
        pauseMenu.AddComponent<PauseMenu>();
    }
}
