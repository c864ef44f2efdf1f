// Plays the anaesthesia scene the way the engine would: builds the objects the scene holds from the
// game's scripts, runs the stand-in engine's loop, moves the pointer through the four steps as a
// player would, and prints what the scripts do.
using System;
using UnityEngine;
using UnityEngine.UI;

// Wires up the scene's objects by hand, with each tool a fixed distance left of its target. It
// then plays the four steps as press, move and release on the engine and prints after each step.
// Show keeps printed and secondsLeft between calls, so every log entry and every change of the
// countdown text is printed only once. After the machine button, the engine runs one second at a
// time until a next scene is asked for.
int printed = 0;
string secondsLeft = "";

// Every object gets the same four components whatever part it plays; only its name and place
// differ.
GameObject Obj(string name, float x, float y)
{
    GameObject o = new GameObject(name);
    o.transform.position = new Vector3(x, y, 0);
    o.AddComponent<Collider2D>();
    o.AddComponent<Animator>();
    o.AddComponent<AudioSource>();
    o.AddComponent<SpriteRenderer>();
    return o;
}

Text timeText = new GameObject("time").AddComponent<Text>();
timeText.gameObject.AddComponent<CalculateTime>().time = timeText;
GameObject ads = new GameObject("ads");
ShowAdmob showAdmob = ads.AddComponent<ShowAdmob>();
showAdmob.googleAnalytics = ads.AddComponent<GoogleAnalyticsV3>();
showAdmob.scenename = "Anaesthesia";
showAdmob.currentScene = "main";

GameObject machine = Obj("setMachine", 0, 8);
Obj("EyeBlink", 3, 8);
DragMask mask = Obj("mask", -4, 0).AddComponent<DragMask>();
mask.dragTo = Obj("face", 4, 0);
// The mask drags itself: the object that moves is the one carrying the script.
mask.child = mask.gameObject;
mask.sprite = new Sprite();
DragPipe pipe = Obj("tubing", -4, 3).AddComponent<DragPipe>();
pipe.dragTo = Obj("tubingPlace", 4, 3);
pipe.dragTo.SetActive(false);
pipe.child = pipe.gameObject;
pipe.sprite = new Sprite();
DragInjection syringe = Obj("syringe", -4, -3).AddComponent<DragInjection>();
syringe.dragTo = Obj("vein", 4, -3);
syringe.tip = syringe.gameObject;
syringe.nohil = Obj("injected", 4, -5);
syringe.nohil.SetActive(false);
syringe.injectStart = Obj("injection", 6, -3);
syringe.setMachine = machine;
OnButtonClick button = Obj("machineButton", 0, -6).AddComponent<OnButtonClick>();
button.breath = Obj("breath", 6, 6);

void Show(string step)
{
    Console.WriteLine("== " + step);
    // Resumes where the last call stopped: if three entries were printed before, printing starts
    // at index 3.
    for (; printed < Engine.log.Count; printed++)
        Console.WriteLine("   " + Engine.log[printed]);
    if (timeText.text != secondsLeft)
        Console.WriteLine("   seconds left: " + (secondsLeft = timeText.text));
}

Engine.Frame();
Show("scene loaded");
Engine.Press(-4, 0);
Engine.MoveTo(4, 0);
Engine.Release();
Show("mask onto the face");
Engine.Press(-4, 3);
Engine.MoveTo(4, 3);
Engine.Release();
Show("tubing onto its place");
Engine.Press(-4, -3);
Engine.MoveTo(4, -3);
Engine.Release();
Show("syringe tip onto the vein");
Engine.Press(0, -6);
Engine.Release();
Show("machine button");
while (Engine.scene == null)
{
    Engine.Run(1);
    Show("waiting");
}
Console.WriteLine("next scene asked for: " + Engine.scene);
