/*
 * Drives PlayerScript and MainMenu with xUnit through SendMessage, building a fresh player in the
 * constructor, and checks the velocity, the scene names recorded from sceneLoaded and the
 * destroyed flag of touched objects.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests
{
    List<string> loaded = new();
    GameObject player = new();
    Rigidbody2D rb;

    public PlayerTests()
    {
        SceneManager.sceneLoaded += scene => loaded.Add(scene.name);
        // Input is static and outlives a test, so keys from an earlier test are cleared here.
        Input.keysDown.Clear();
        rb = player.AddComponent<Rigidbody2D>();
        var script = player.AddComponent<PlayerScript>();
        script.speed = 5;
        script.jumpforce = 300;
        player.SendMessage("Start");
    }

    GameObject Touch(string message, string tag)
    {
        var touched = new GameObject { tag = tag };
        // Trigger messages get a Collider2D on the touched object and collision messages a
        // Collision2D pointing to it; the object is returned so its destroyed flag can be read.
        player.SendMessage(message, message == "OnTriggerEnter2D" ? touched.AddComponent<Collider2D>() : new Collision2D { gameObject = touched });
        return touched;
    }

    [Fact]
    public void PlayLoadsLevel1()
    {
        new GameObject().AddComponent<MainMenu>().PlayGame();
        Assert.Equal(new[] { "level1" }, loaded);
    }

    [Fact]
    public void AxisTimesSpeedSetsHorizontalVelocityAndKeepsVertical()
    {
        rb.velocity = new Vector2(0, -3);
        Input.axes["Horizontal"] = 0.5f;
        player.SendMessage("Update");
        // The axis value 0.5 times speed 5 gives 2.5.
        Assert.Equal(new Vector2(2.5f, -3), rb.velocity);
    }

    [Fact]
    public void JumpsOnlyFromTheFloor()
    {
        Input.keysDown.Add("space");
        Touch("OnCollisionEnter2D", "floor");
        Touch("OnCollisionExit2D", "floor");
        player.SendMessage("Update");
        // Enter then exit leaves the player off the floor, so space adds no upward velocity.
        Assert.Equal(0f, rb.velocity.y);
        Touch("OnCollisionEnter2D", "floor");
        Touch("OnCollisionEnter2D", "floor");
        Touch("OnCollisionExit2D", "floor");
        player.SendMessage("Update");
        // Two enters and one exit still count as on the floor; AddForce turns jumpforce 300 into
        // 300 × 0.02 = 6.
        Assert.Equal(6f, rb.velocity.y, 3);
    }

    [Fact]
    public void SpikeReloadsTheActiveLevel()
    {
        SceneManager.LoadScene("level3");
        Touch("OnCollisionEnter2D", "spike");
        Touch("OnTriggerEnter2D", "spike");
        // The first entry comes from the explicit load, and each spike touch is expected to reload
        // the active scene once more.
        Assert.Equal(new[] { "level3", "level3", "level3" }, loaded);
    }

    [Theory]
    [InlineData("door", "level2")]
    [InlineData("door11", "to be continued")]
    [InlineData("secret door", "secret level")]
    public void DoorLoadsItsLevel(string door, string level)
    {
        Touch("OnTriggerEnter2D", door);
        Assert.Equal(new[] { level }, loaded);
    }

    [Theory]
    [InlineData("OnTriggerEnter2D", "coin", true)]
    [InlineData("OnTriggerEnter2D", "floor", true)]
    [InlineData("OnCollisionEnter2D", "floor", false)]
    public void TriggeredCoinsAndFloorsAreDestroyed(string message, string tag, bool destroyed)
    {
        Assert.Equal(destroyed, Touch(message, tag).destroyed);
    }
}
