/*
 * Checks each script's trigger and key handling on the objects that Scene builds; xUnit makes a
 * new ScriptTests for every test, so each test starts from new objects. Tests send trigger
 * messages and frames themselves and stop the door sound by hand where a clip would end, then
 * assert on animator bools, the sound and activeSelf.
 */
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// Each test walks through a new scene of the start's.
/// </summary>
public class ScriptTests
{
    readonly Scene scene = new Scene();

    static bool IsOpen(Animator anim)
    {
        // Exactly one of Open and Close must be set, so a door that was never opened or closed
        // fails here instead of counting as closed.
        Assert.NotEqual(anim.GetBool("Open"), anim.GetBool("Close"));
        return anim.GetBool("Open");
    }

    [Fact]
    public void PlayerTogglesDoor0WithE()
    {
        var door = scene.door0;
        var button = scene.controller.doorButton;
        // With notInteractible set, the player's entry, and any NPC's, must leave the button
        // hidden.
        door.notInteractible = true;
        Send(Enter, door, scene.player);
        door.notInteractible = false;
        Send(Enter, door, scene.npc);
        Assert.False(button.activeSelf);

        Send(Enter, door, scene.player);
        // An NPC leaving must not hide the button that the player's entry showed.
        Send(Exit, door, scene.npc);
        Assert.True(button.activeSelf);
        scene.Frame(true, 0f);
        Assert.True(door._as.isPlaying);
        Assert.True(IsOpen(door._anim));
        // A second interaction while the sound still plays leaves the door open; after Stop, the
        // next one closes it.
        scene.controller.InteractWithDoor();
        Assert.True(IsOpen(door._anim));
        door._as.Stop();
        scene.controller.InteractWithDoor();
        Assert.False(IsOpen(door._anim));

        door._as.Stop();
        Send(Exit, door, scene.player);
        Assert.False(button.activeSelf);
        // Out of range, E must not play the sound; the Stop before the exit ensures that any sound
        // here would come from this press.
        scene.Frame(true, 0f);
        Assert.False(door._as.isPlaying);
    }

    [Fact]
    public void DoorsToggleWithEAfterTheCooldown()
    {
        var doors = scene.doors;
        var anim = doors.GetComponent<Animator>();
        scene.Frame(true, 0f);
        Assert.False(anim.GetBool("Open"));
        Send(Enter, doors, scene.player);
        Assert.True(doors.DoorButton.activeSelf);
        scene.Frame(true, 0f);
        Assert.True(anim.GetBool("Open"));
        // The press after 2 seconds in total still falls in the cooldown; the one after 3 seconds
        // sets Close.
        scene.Frame(true, 2f);
        Assert.False(anim.GetBool("Close"));
        scene.Frame(true, 1f);
        Assert.True(anim.GetBool("Close"));
        Send(Exit, doors, scene.player);
        Assert.False(doors.DoorButton.activeSelf);
    }

    [Fact]
    public void DoorsNPCOpensForAHandOnly()
    {
        var anim = scene.doorsNPC.GetComponent<Animator>();
        Send(Enter, scene.doorsNPC, scene.npc);
        Send(Exit, scene.doorsNPC, scene.npc);
        Assert.False(anim.GetBool("Open") || anim.GetBool("Close"));
        Send(Enter, scene.doorsNPC, scene.hand);
        Assert.True(anim.GetBool("Open"));
        Send(Exit, scene.doorsNPC, scene.hand);
        Assert.True(anim.GetBool("Close"));
    }

    [Fact]
    public void ShowAndHideTriggersFollowThePlayerOnly()
    {
        // Four digits per pair, in appear order: activeSelf after NPC enter, NPC exit, player
        // enter and player exit. For exittrigger, 0001 means hidden at the start and shown only
        // when the player leaves.
        var seen = "";
        foreach (var (trigger, target) in scene.appear)
        {
            foreach (var other in new[] { scene.npc, scene.player })
            {
                Send(Enter, trigger, other);
                seen += target.activeSelf ? 1 : 0;
                Send(Exit, trigger, other);
                seen += target.activeSelf ? 1 : 0;
            }
            seen += " ";
        }
        Assert.Equal("0011 1100 0001 1110 0011 ", seen);
    }

    [Fact]
    public void TriggernpcOpensAndClosesDoor0ForAnNPCOnly()
    {
        var door = scene.door0;
        Send(Enter, scene.npcTrigger, scene.player);
        Assert.False(door._as.isPlaying);
        Send(Enter, scene.npcTrigger, scene.npc);
        // The exit arrives while the opening sound plays, so the door stays open.
        Send(Exit, scene.npcTrigger, scene.npc);
        Assert.True(IsOpen(door._anim));
        door._as.Stop();
        // A second NPC entry on an open door keeps it open.
        Send(Enter, scene.npcTrigger, scene.npc);
        Assert.True(IsOpen(door._anim));
        door._as.Stop();
        Send(Exit, scene.npcTrigger, scene.player);
        Assert.False(door._as.isPlaying);
        Send(Exit, scene.npcTrigger, scene.npc);
        Assert.False(IsOpen(door._anim));
    }

    [Fact]
    public void ViewtriggerLeavesViewInsideCantseeareaOnly()
    {
        // The player changes nothing; only the Cantseearea object hides unseen on entering and
        // shows it on leaving.
        Send(Enter, scene.view, scene.player);
        Assert.True(scene.unseen.activeSelf);
        Send(Enter, scene.view, scene.area);
        Assert.False(scene.unseen.activeSelf);
        Send(Exit, scene.view, scene.player);
        Assert.False(scene.unseen.activeSelf);
        Send(Exit, scene.view, scene.area);
        Assert.True(scene.unseen.activeSelf);
    }
}
