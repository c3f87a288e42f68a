// Plays the engine's part for the scripts; the README gives the input's lines.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.sceneLoaded += scene => Console.WriteLine("loaded " + scene.name);
new GameObject().AddComponent<MainMenu>().PlayGame();

var player = new GameObject();
var rb = player.AddComponent<Rigidbody2D>();
var script = player.AddComponent<PlayerScript>();
script.speed = 5;
script.jumpforce = 300;
player.SendMessage("Start");

string line;
while ((line = Console.ReadLine()) != null)
{
    // Splits into the command and the rest of the line, so a tag such as "secret door" stays
    // whole.
    var words = line.Split(' ', 2);
    // A line with only one word gives a null tag.
    var touched = new GameObject { tag = words.Length > 1 ? words[1] : null };
    if (words[0] == "collide" || words[0] == "leave")
    {
        player.SendMessage(words[0] == "collide" ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D { gameObject = touched });
    }
    else if (words[0] == "trigger")
    {
        player.SendMessage("OnTriggerEnter2D", touched.AddComponent<Collider2D>());
    }
    else
    {
        Input.axes["Horizontal"] = float.Parse(words[0]);
        // Because of the two-way split, the rest of the line becomes a single key name, and a bare
        // number leaves no keys down.
        Input.keysDown = new(words[1..]);
        player.SendMessage("Update");
    }
    // Prints the velocity, and also the touched tag when the scripts destroyed that object.
    Console.WriteLine(rb.velocity + (touched.destroyed ? ", " + touched.tag + " destroyed" : ""));
}
