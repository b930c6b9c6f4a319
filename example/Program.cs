// The start: walks through the scene and prints what the scripts did after each step.
using System;
using UnityEngine;
using static Scene;

var scene = new Scene();
var door0 = scene.door0;
var doorsAnim = scene.doors.GetComponent<Animator>();
var doorsNPCAnim = scene.doorsNPC.GetComponent<Animator>();

// Reads the button that DoorController shows, both Door0 animator bools and the sound, so each
// printed line shows every part that a press or a trigger can change.
string Door0State()
{
    return $"button {scene.controller.doorButton.activeSelf}, Open {door0._anim.GetBool("Open")}, Close {door0._anim.GetBool("Close")}, sound {door0._as.isPlaying}";
}

// Sends first, then reads, so the printed state is what the message left behind.
void Pass(string message, Component trigger, GameObject other, Func<string> read)
{
    Send(message, trigger, other);
    Console.WriteLine($"{other.tag} {message} {trigger.GetType().Name}: {read()}");
}

Func<string> Trigger(Animator anim, string name)
{
    return () => $"{name} trigger set {anim.GetBool(name)}";
}

void PressE(string when, Func<string> read)
{
    // Each press lasts one 0.02-second frame, since Frame clears the key at its end.
    scene.Frame(true, 0.02f);
    Console.WriteLine($"E {when}: {read()}");
}

Pass(Enter, door0, scene.player, Door0State);
PressE("at Door0", Door0State);
PressE("while the sound plays", Door0State);
// The sound plays until stopped; stopping it marks the clip's end, so the next press is no longer
// held back by it.
door0._as.Stop();
PressE("after the sound", Door0State);
door0._as.Stop();
Pass(Exit, door0, scene.player, Door0State);
PressE("with no door in range", Door0State);

Pass(Enter, scene.doors, scene.player, () => $"button {scene.doors.DoorButton.activeSelf}");
PressE("at Doors", Trigger(doorsAnim, "Open"));
PressE("in the cooldown", Trigger(doorsAnim, "Close"));
// Three seconds with no press let the cooldown run out; in the tests, a press after 2 seconds
// leaves Close unset and one after 3 sets it.
scene.Frame(false, 3f);
PressE("after 3 seconds", Trigger(doorsAnim, "Close"));
Pass(Exit, scene.doors, scene.player, () => $"button {scene.doors.DoorButton.activeSelf}");

Pass(Enter, scene.doorsNPC, scene.hand, Trigger(doorsNPCAnim, "Open"));
Pass(Exit, scene.doorsNPC, scene.hand, Trigger(doorsNPCAnim, "Close"));
foreach (var (trigger, target) in scene.appear)
{
    Pass(Enter, trigger, scene.player, () => $"object active {target.activeSelf}");
    Pass(Exit, trigger, scene.player, () => $"object active {target.activeSelf}");
}
Pass(Enter, scene.npcTrigger, scene.npc, Door0State);
// Without this stop, the exit would arrive while the sound plays, and the tests show that the door
// then stays open.
door0._as.Stop();
Pass(Exit, scene.npcTrigger, scene.npc, Door0State);
Pass(Enter, scene.view, scene.area, () => $"object active {scene.unseen.activeSelf}");
Pass(Exit, scene.view, scene.area, () => $"object active {scene.unseen.activeSelf}");
