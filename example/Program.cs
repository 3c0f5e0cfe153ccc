// The host's part, which the Unity engine plays in the game: the objects that the Title and Tutorial scene files
// would hold are built here in code, and the stand-in's frames, keys and contacts are driven by hand.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Time.time grows by this step at the end of each Frame, so 60 frames make one second of game
// time, and delayed destroys fall due by it.
Time.deltaTime = 1f / 60;
// These hold the current SoundManager's AudioSource, the last background clip printed and how many
// one-shots were already printed. Frame reads audio, so NewSoundManager must run before the first
// Frame.
AudioSource audio = null;
AudioClip bgm = null;
int heard = 0;
// Frame compares the active scene against this value to notice when a LoadScene has taken effect.
string scene = SceneManager.GetActiveScene().name;

// ****Title****
Console.WriteLine("Building the Title scene");
NewSoundManager();
var cursor = new GameObject("Cursor");
cursor.AddComponent<RectTransform>();
cursor.AddComponent<UnityEngine.UI.Image>();
var title = new GameObject("TitleManager").AddComponent<TitleManager>();
title.GamePlayScene = "Tutorial";
title.CursorObj = cursor;
title.CreditImageObj = new GameObject("CreditImage");
title.CreditY = -200f;
Frame();
// Each key is held for one frame and released before the next, so GetKeyDown sees it for exactly
// one frame. The second Return still counts as a new press, because Press only marks a key as down
// when it was not already held.
foreach (var press in new[] { KeyCode.DownArrow, KeyCode.Return, KeyCode.Return, KeyCode.UpArrow, KeyCode.Return })
{
    Console.WriteLine("Key: " + press);
    EngineHost.Press(press);
    Frame();
    EngineHost.Release(press);
    Console.WriteLine("Cursor y " + cursor.transform.localPosition.y + ", credit shown " + title.CreditImageObj.activeSelf);
    Frame();
}
// Loading a scene destroys every object in the Step that applies it, so the Tutorial objects below
// are built fresh. The example stops here if the title did not load Tutorial.
if (scene != "Tutorial") return;

// ****Tutorial****
Console.WriteLine("Building the Tutorial scene");
// This replaces the destroyed sound objects and resets bgm and heard, so Frame reads only the new
// AudioSource's record.
NewSoundManager();
var bg = new GameObject("BGManager").AddComponent<BGManager>();
bg.BackgroundLineObj = new GameObject("BackgroundLine");
bg.BackgroundLineObj.AddComponent<SpriteRenderer>();
bg.NormalBG = new Sprite { name = "NormalBG" };
bg.HalfYellowBG = new Sprite { name = "HalfYellowBG" };
bg.YellowBG = new Sprite { name = "YellowBG" };

var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Rigidbody2D>();
player.AddComponent<Animator>();
player.AddComponent<Collider2D>();
var pc = player.AddComponent<PlayerController>();
pc.move_speed = 3;
pc.jump_power = 5;
pc.THpowerx = 5f;
pc.THpowery = 5f;
player.AddComponent<Item>();
player.AddComponent<Pedestal>();
player.AddComponent<Door>();
new GameObject("hands").transform.parent = player.transform;

var ground = new GameObject("Ground") { tag = "Ground" };
var key = new GameObject("TutoKeyItem") { tag = "Item" };
key.transform.position = new Vector3(2f, 0f);
var pedestal = new GameObject("TutoKeyPedestal");
pedestal.transform.position = new Vector3(4f, 0f);
var door = new GameObject("TutoDoor");
door.transform.position = new Vector3(6f, 0f);
door.AddComponent<Collider2D>();

var camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.AddComponent<Camera>();
camera.AddComponent<CameraController>();
var text = new GameObject("TutoText");
text.AddComponent<TutoText>().t = text.AddComponent<UnityEngine.UI.Text>();
new GameObject("TutoThrow").AddComponent<TutoThrow>();

// The first Frame sends Start to every behaviour built above.
Frame();
Console.WriteLine("Text: " + text.GetComponent<UnityEngine.UI.Text>().text.Replace("\n", " / "));
Touch("OnCollisionEnter2D", player, ground);
// RightArrow stays held for the whole loop, so GetAxisRaw gives 1 throughout.
EngineHost.Press(KeyCode.RightArrow);
var next = 0;
var targets = new[] { key, pedestal, door };
// The loop runs at most 600 frames, which is 10 seconds at 1/60, and ends early once a scene load
// is noticed.
for (int frame = 1; frame <= 600 && scene == "Tutorial"; frame++)
{
    Frame();
    if (frame % 30 == 0)
    {
        Console.WriteLine("Player at " + player.transform.position + ", key on " + (key.transform.parent?.gameObject.name ?? "nothing")
            + ", door open " + PlayerManager.isTutoDoor + ", TutoText " + (text == null ? "gone" : "shown"));
    }
    // Targets are touched in order, key, pedestal, then door, each one when the player comes
    // within 0.5 on x. For example, the key at x 2 is touched once the player's x passes 1.5.
    if (next < targets.Length && Math.Abs(targets[next].transform.position.x - player.transform.position.x) < 0.5f)
    {
        Console.WriteLine("Player at " + player.transform.position + " reaches " + targets[next].name);
        Touch(targets[next] == door ? "OnTriggerEnter2D" : "OnCollisionEnter2D", player, targets[next]);
        next++;
    }
}

// Each frame: what the scripts played, and the scene the stand-in loaded.
void Frame()
{
    EngineHost.Step();
    if (audio.clip != bgm)
    {
        bgm = audio.clip;
        Console.WriteLine("BGM: " + bgm.name);
    }
    // heard indexes the next one-shot not yet printed, so each clip is printed once.
    for (; heard < audio.oneShotsPlayed.Count; heard++) Console.WriteLine("SE: " + audio.oneShotsPlayed[heard].name);
    if (SceneManager.GetActiveScene().name != scene)
    {
        scene = SceneManager.GetActiveScene().name;
        Console.WriteLine("Scene loaded: " + scene);
    }
}

void NewSoundManager()
{
    var go = new GameObject("SoundManager");
    audio = go.AddComponent<AudioSource>();
    go.AddComponent<SoundManager>();
    bgm = null;
    heard = 0;
}

// A contact, sent to both objects as the physics engine would.
void Touch(string message, GameObject a, GameObject b)
{
    // A trigger carries the other object's Collider2D, and a collision carries a new Collision2D
    // of the other object. Both objects receive the message, so scripts on either side react.
    a.SendMessage(message, message == "OnTriggerEnter2D" ? b.GetComponent<Collider2D>() : new Collision2D(b));
    b.SendMessage(message, message == "OnTriggerEnter2D" ? a.GetComponent<Collider2D>() : new Collision2D(a));
}
