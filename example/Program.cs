// The start: plays the host's part for each scene in turn and prints what the player would see.
using Console = System.Console;
using System.Linq;
using UnityEngine;
using static Scenes;

// Seeds UnityEngine.Random so that anything the scripts draw from it comes out the same on every
// run.
Random.InitState(7);

Console.WriteLine("== Windows");
var ui = Ui();
// Activating the root woke the scene's components; this first frame runs their Start before
// anything is read.
Engine.Frame();
Console.WriteLine($"on start: {Shown(ui.Canvas)}; main menu: {ui.Level.text}");
ui.Ui.ShowGamePlay();
Console.WriteLine($"ShowGamePlay: {Shown(ui.Canvas)}; caught {ui.Caught.text} of {ui.Must.text}, timer {ui.Timer.text}");
ui.Ui.ScaleTimer();
// 35 frames of 0.02 s make 0.7 s after ScaleTimer.
Frames(35);
Console.WriteLine($"ScaleTimer, 0.7 s later: timer scale {ui.Timer.transform.localScale.x:0.00}");
// 30 more frames bring it to 1.3 s after ScaleTimer.
Frames(30);
Console.WriteLine($"1.3 s later: timer scale {ui.Timer.transform.localScale.x:0.00}");
// The level is raised before the win window is shown, so PreviousLevel, which is CurrentLevel - 1,
// then names the level just passed.
LevelController.Instance.CurrentLevel++;
ui.Ui.ShowWinWindow();
Console.WriteLine($"level passed, ShowWinWindow: {Shown(ui.Canvas)}; {ui.Passed.text}");
ui.Ui.HideAllUI();
ui.Ui.ShowCoinPopup();
Console.WriteLine($"HideAllUI, ShowCoinPopup: {Shown(ui.Canvas)}");
// 100 frames make 2 s, the CoinPopup's default _hideDelay, which the UI scene leaves unset.
Frames(100);
Console.WriteLine($"2 s later: [{Shown(ui.Canvas)}]");
// The popup's sprites are Cow, Pig and Sheep in that order, counted from 0.
ui.Ui.ShowAnimalPopup(1);
Console.WriteLine($"ShowAnimalPopup(1): {Shown(ui.Canvas)} showing {ui.Animal.sprite.name}");
Frames(100);
Console.WriteLine($"2 s later: [{Shown(ui.Canvas)}]");

Console.WriteLine("== Praise words");
var effects = Effects();
Engine.Frame();
// Three hits at the same spot, 10 frames or 0.2 s apart.
foreach (var hit in Enumerable.Range(0, 3))
{
    effects.Praise.OnHit(new Vector3(1, 0, 2));
    Frames(10);
}
// The prefab sits under the inactive Prefabs root and FindObjectOfType skips inactive objects, so
// this finds a spawned copy.
var particle = Object.FindObjectOfType<TextParticle>();
Console.WriteLine($"three hits 0.2 s apart at (1, 0, 2): {particle.gameObject.name} at {particle.transform.position} says \"{particle.TextCamera.Text.text}\", playing {particle.ParticleSystem.isPlaying}");
// With the 10 frames after the third hit, 40 more make 1 s, the lifetime Scenes.TextParticle gives
// its particle system.
Frames(40);
Console.WriteLine($"after its 1 s lifetime: {(particle == null ? "destroyed" : "still there")}");
// The same three hits, now 50 frames or 1 s apart.
foreach (var hit in Enumerable.Range(0, 3))
{
    effects.Praise.OnHit(new Vector3(1, 0, 2));
    Frames(50);
}
Console.WriteLine($"three hits 1 s apart: {(Object.FindObjectOfType<TextParticle>() == null ? "no word" : "a word")}");

Console.WriteLine("== Button particle");
// Invokes the click as a press on the button would.
effects.Button.onClick.Invoke();
particle = Object.FindObjectOfType<TextParticle>();
Console.WriteLine($"click: {particle.gameObject.name} at {particle.transform.position} says \"{particle.TextCamera.Text.text}\"");
// 50 frames make the particle system's 1 s lifetime.
Frames(50);
Console.WriteLine($"after its lifetime: {(particle == null ? "destroyed" : "still there")}");

Console.WriteLine("== Map");
// The four shares add up to 100 percent of the spawn points.
var map = Map(new LevelData { AnimalsAtStart = 30, BoxesAtStart = 20, YardGroupAtStart = 20, HayAtStart = 30 });
Frames(2);
// The points stand at x -20, -10, 0, 10 and 20 on z 30, and Point0 is the player's.
foreach (var point in map.Points)
    Console.WriteLine($"{point.gameObject.name} at {point.position}{(point.GetComponent<MapSpawner>().isPlayerPosition ? " (player)" : "")}: {At(map.Map, point.position)}");
void PrintYard(string when) => Console.WriteLine($"yard {when}: heading {Heading(map.Yard.transform.parent)}, " +
    string.Join("; ", map.Yard.SpawnPoints.Select(p => $"{At(map.Map, p.position)} at {p.position}")));
PrintYard("on start");
// The same trigger is sent once untagged and once tagged YardFence, as a contact would send it, so
// the yard can be compared before and after.
map.Fence.gameObject.tag = "Untagged";
map.Yard.gameObject.SendMessage("OnTriggerEnter", map.Fence);
PrintYard("after an untagged trigger");
map.Fence.gameObject.tag = "YardFence";
map.Yard.gameObject.SendMessage("OnTriggerEnter", map.Fence);
PrintYard("after a YardFence trigger");
Console.WriteLine($"YardSpawner at {map.YardSpawner.position}: {At(map.Map, map.YardSpawner.position)}");
Console.WriteLine($"MapComponents points: {string.Join(", ", MapComponents.Instance.GetTransformsPoints().Select(p => p.gameObject.name))}");

Console.WriteLine("== Animal");
var (cow, firstCow) = Animals();
Engine.Frame();
// Runs first with the pointer on and isRun 1, then off with 0.
foreach (var run in new[] { 1, 0 })
{
    cow.SetActiveCirclePointer(run == 1, run);
    Console.WriteLine($"SetActiveCirclePointer({run == 1}, {run}): pointer {cow.transform.GetChild(1).gameObject.activeSelf}, isRun {cow.transform.GetChild(0).GetComponent<Animator>().GetInteger("isRun")}");
}
// FirstCow was built with no animalAnimator set, so the value printed is read straight from its
// model's Animator.
firstCow.EnableAnimationOnFirstCow();
Console.WriteLine($"EnableAnimationOnFirstCow with no animator assigned: first child's isRun {firstCow.transform.GetChild(0).GetComponent<Animator>().GetInteger("isRun")}");
cow.DelayedRotationAndDestroy();
// 100 frames make 2 s.
Frames(100);
Console.WriteLine($"DelayedRotationAndDestroy, 100 frames: rotation {cow.transform.rotation}");
// 151 more make 251 frames, 5.02 s, since the call.
Frames(151);
Console.WriteLine($"251 frames: {(cow == null ? "destroyed" : "still there")}");

Console.WriteLine("== Rotator");
var rotator = Rotator();
// Prints at frames 0, 25 and 50, that is 0, 0.5 and 1 s.
for (int frame = 0; frame <= 50; frame += 25)
{
    Console.WriteLine($"frame {frame}: heading {Heading(rotator.transform)}, up {rotator.transform.rotation * Vector3.up}");
    Frames(25);
}

Console.WriteLine("== Sprite animation");
// Idle loops and Jump plays once; each has two frames.
var image = Sprites(Animation("Idle", true, "idle0", "idle1"), Animation("Jump", false, "jump0", "jump1"));
for (int frame = 5; frame <= 60; frame += 5)
{
    Frames(5);
    if (frame == 30)
        image.GetComponent<SpriteAnimationController>().StopAnimating();
    Console.WriteLine($"{frame * 0.02:0.00} s: {image.sprite?.name ?? "none"}{(frame == 30 ? " (StopAnimating)" : "")}");
}

Console.WriteLine("== Ids");
Console.WriteLine($"NextId: {IdFactory.NextId}, {IdFactory.NextId}, {IdFactory.NextId}; RandomString: {IdFactory.RandomString}, {IdFactory.RandomString}");

Console.WriteLine("== Singleton");
// Clear destroys every root not kept across loads, as a scene load does, before the
// LevelController is fetched again.
Engine.Clear();
var level = CrossSceneSingelton<LevelController>.Instance;
Console.WriteLine($"kept across scene loads: {level.gameObject.name}, CurrentLevel {level.CurrentLevel}");

Console.WriteLine("== Scroll examples");
// Each example gets a fresh scene, and one frame so that its scene script's Start runs before the
// cells are read.
foreach (var (scene, scrollView) in ScrollExamples)
{
    var content = Scroll(scene, scrollView);
    Engine.Frame();
    Console.WriteLine($"{scene.Name}: {string.Join(", ", Cells(content))}");
}
