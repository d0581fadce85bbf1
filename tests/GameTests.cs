/*
 * Plays the built level through Play.Run and checks the objects that Level's fields and the
 * scripts' static instances point at. The constructor resets the static state that would outlive
 * each test and then loads the level afresh. Open is the usual path: walk to a key, tap, walk to a
 * door, tap. Some tests call HandClick and then run "wait 0" instead of tapping, which clicks even
 * while the hand is hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Each test plays the level that the start builds, through the start's own commands and the engine stand-in.
public class GameTests
{
    public GameTests()
    {
        // Saved values such as door1 would otherwise carry over into the next test.
        PlayerPrefs.DeleteAll();
        // Engine.Load clears the timers but not the clock, so the clock is restarted here.
        Time.time = 0;
        Time.timeScale = 1;
        Application.openedURL = null;
        Level.Load();
    }

    static void Run(params string[] lines)
    {
        foreach (string line in lines) Play.Run(line);
    }

    /// <summary>
    /// Key 1 has the tag Key and key n the tag Keyn; the tests pair key 1 with door1 and each later
    /// key n with door n + 1.
    /// </summary>
    static string KeyTag(int key) => key == 1 ? "Key" : "Key" + key;

    static void Open(int key, int door) => Run("goto " + KeyTag(key), "tap", "goto door" + door, "tap");

    static bool IsOpen(int door) => Level.doors[door].GetComponent<Animator>().GetBool("dooropen");

    [Fact]
    public void HandShowsOnlyWithinReach()
    {
        Run("goto door0");
        raycasthit game = raycasthit.instance;
        Assert.True(game.Hand.activeSelf);
        // Turning toward door13, far down the row, is expected to take the hand away.
        Run("look door13");
        Assert.False(game.Hand.activeSelf);
        Run("goto door1");
        // Reaching door1 with no key is expected to show the first key's picture and the text.
        Assert.True(game.keysimage[0].activeSelf && game.textss.activeSelf);
        Run("look door13");
        Assert.False(game.keysimage[0].activeSelf || game.textss.activeSelf || game.Hand.activeSelf);
    }

    [Fact]
    public void Door0OpensAndClosesAtEachTap()
    {
        Run("goto door0", "tap");
        Assert.True(IsOpen(0));
        Run("tap");
        Assert.False(IsOpen(0));
        // The two plays mean the source went from off to on once for each tap.
        Assert.Equal(2, Level.doors[0].GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void Door2OpensWithJasonsRoomSound()
    {
        Run("goto door2", "tap");
        Assert.True(IsOpen(2));
        Assert.Equal(1, Level.doors[2].GetComponent<AudioSource>().plays);
        Assert.True(raycasthit.instance.jasonroomopensound.activeSelf);
    }

    [Fact]
    public void KeyInReachIsPickedUp()
    {
        Run("goto Key", "tap");
        // Null means the world key is gone or inactive, since FindWithTag sees only active
        // objects.
        Assert.Null(GameObject.FindWithTag("Key"));
        Assert.True(Level.held[0].activeSelf);
        Assert.True(UIManager.instance.HandDrop.activeSelf);
    }

    [Fact]
    public void LockedDoorOpensWithItsKey()
    {
        Open(1, 1);
        Assert.True(IsOpen(1));
        Assert.False(Level.held[0].activeSelf || UIManager.instance.HandDrop.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("door1"));
    }

    [Fact]
    public void ScaresComeAtTheirTimes()
    {
        Open(2, 3);
        raycasthit game = raycasthit.instance;
        // "wait 1.9" gives 62 frames, or 1.9375 s; "wait 0.1" then adds 5 more, reaching 2.09375
        // s, so the first object must appear between the two.
        Run("wait 1.9");
        Assert.False(game.floatingObj[0].activeSelf);
        Run("wait 0.1");
        Assert.True(game.floatingObj[0].activeSelf);
        Run("wait 3");
        Assert.False(game.floatingObj[0].activeSelf);
        Assert.True(game.floatingObj[1].activeSelf);
        Open(3, 4);
        // Likewise, 2.9375 s and then 3.09375 s bracket the churail's appearance.
        Run("wait 2.9");
        Assert.False(game.churail.activeSelf);
        Run("wait 0.1");
        Assert.True(game.churail.activeSelf);
        Run("wait 2");
        Assert.False(game.churail.activeSelf);
        Open(4, 5);
        Assert.True(game.thundersound.activeSelf);
    }

    [Fact]
    public void FourthBarrierCompletesTheLevel()
    {
        for (int key = 9; key <= 12; key++)
        {
            Assert.False(UIManager.instance.LevelCompletePanel.activeSelf);
            // Keys 9 to 12 open doors 10 to 13, the barriers, and each is expected to go inactive.
            Open(key, key + 1);
            Assert.False(Level.doors[key + 1].activeSelf);
        }
        Assert.True(UIManager.instance.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void ReloadKeepsSavedDoorsOpenAndBarriersGone()
    {
        Open(1, 1);
        Open(9, 10);
        // door0 is tapped open, but unlike door1 and barrier 10 it is expected to be closed after
        // the reload.
        Run("goto door0", "tap", "scene Level");
        Assert.True(IsOpen(1));
        Assert.False(Level.doors[10].activeSelf);
        Assert.False(IsOpen(0));
        Assert.True(Level.doors[11].activeSelf);
    }

    [Fact]
    public void HintTriggerShowsHint3Once()
    {
        Run("goto hint");
        Assert.True(UIManager.instance.Hint3Panel.activeSelf);
        // PlayerPrefs outlives the reload, and the panel is expected not to come back.
        Run("scene Level", "goto hint");
        Assert.False(UIManager.instance.Hint3Panel.activeSelf);
    }

    [Fact]
    public void SceneLoadTurnsThePauseMenuOff()
    {
        GameObject pauseMenu = Level.menu.GetComponentInChildren<PauseMenu>().gameObject;
        pauseMenu.SetActive(true);
        // At time scale 0 frames add no time; the reload is expected to set the scale back to 1.
        Time.timeScale = 0;
        Run("goto door0", "tap", "scene Level");
        Assert.False(pauseMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(IsOpen(0));
    }

    [Fact]
    public void LoadURLHandsTheAddressOn()
    {
        Run("url https://example.com/");
        Assert.Equal("https://example.com/", Application.openedURL);
    }

    [Fact]
    public void LockedDoorOpensOnlyWithItsOwnKeyAndStaysOpen()
    {
        Run("goto Key2", "tap", "goto door1");
        // This clicks directly because the hand may be hidden here, and "tap" would then run no
        // frame.
        UIManager.instance.HandClick();
        Run("wait 0");
        Assert.False(IsOpen(1));
        Assert.True(raycasthit.instance.keysimage[0].activeSelf && raycasthit.instance.textss.activeSelf);
        Run("goto door3", "tap");
        Assert.True(IsOpen(3));
        UIManager.instance.HandClick();
        Run("wait 0");
        Assert.True(IsOpen(3));
    }

    [Fact]
    public void NoSecondKeyWhileOneIsHeld()
    {
        Run("goto Key", "tap", "goto Key2");
        UIManager.instance.HandClick();
        Run("wait 0");
        Assert.NotNull(GameObject.FindWithTag("Key2"));
        Assert.False(Level.held[1].activeSelf);
        Assert.True(Level.held[0].activeSelf);
    }

    [Fact]
    public void SceneWithNoBuilderLeavesTheLevel()
    {
        GameObject player = Level.player;
        // "Nowhere" has no builder, so the level's objects are expected to stay as they are.
        Run("goto door0", "tap", "scene Nowhere");
        Assert.Same(player, Level.player);
        Assert.True(IsOpen(0));
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }
}
