/*
 * Builds each object of the walk-through in a fixed order, keeps them in one list, assigns the
 * scripts' fields by hand, and then sends Start to every object in list order. Frame sets the
 * frame time, optionally presses E, sends Update to all objects and clears the key. Send hands a
 * trigger the other object's collider. Time and the pressed keys are static, so every Scene shares
 * them.
 */
using System;
using System.Collections.Generic;
using ControlFreak2;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The engine's part, played in code: builds the scene and wires its fields as the Inspector would,
/// sends Start, and sends the frames, key presses and trigger messages.
/// </summary>
public class Scene
{
    public const string Enter = "OnTriggerEnter", Exit = "OnTriggerExit";
    /// <summary>
    /// Creation order is also the order in which Start and Update reach the objects.
    /// </summary>
    readonly List<GameObject> objects = new List<GameObject>();
    public readonly GameObject player, hand, npc, area, unseen;
    public readonly DoorController controller;
    public readonly Door0 door0;
    public readonly Doors doors;
    public readonly DoorsNPC doorsNPC;
    public readonly triggernpc npcTrigger;
    public readonly viewtrigger view;

    /// <summary>
    /// The five triggers that show or hide an object, each with its object.
    /// </summary>
    public readonly List<(Component trigger, GameObject target)> appear = new List<(Component, GameObject)>();

    public Scene()
    {
        player = Make("Player");
        controller = player.AddComponent<DoorController>();
        // Starts hidden; the tests expect it shown only while the player is at an interactible
        // Door0.
        controller.doorButton = Make("Untagged", false);
        door0 = Add<Door0>();
        door0._anim = door0.gameObject.AddComponent<Animator>();
        door0._as = door0.gameObject.AddComponent<AudioSource>();
        doors = Add<Doors>();
        // No field holds this Animator; Program and the tests reach it with GetComponent, as the
        // only Animator on that object.
        doors.gameObject.AddComponent<Animator>();
        doors.DoorButton = Make("Untagged", false);
        doorsNPC = Add<DoorsNPC>();
        doorsNPC.gameObject.AddComponent<Animator>();
        hand = Make("Hand");
        // The flag is the target's starting activeSelf, true for the two dis variants; this call
        // order is the order of appear and of the groups in the show-and-hide test's expected
        // string.
        Wire<entertrigger>(false, (trigger, target) => trigger.ObjectAppear = target);
        Wire<entertriggerdis>(true, (trigger, target) => trigger.ObjectAppear = target);
        Wire<exittrigger>(false, (trigger, target) => trigger.ObjectAppear = target);
        Wire<exittriggerdis>(true, (trigger, target) => trigger.ObjectAppear = target);
        Wire<triggerwithTag>(false, (trigger, target) => trigger.Object = target);
        npc = Make("NPC");
        npcTrigger = Add<triggernpc>();
        npcTrigger.OnTriggerEnter1 = Event(door0.OpenDoor);
        npcTrigger.OnTriggerExit1 = Event(door0.CloseDoor);
        unseen = Make("Untagged");
        view = Add<viewtrigger>();
        view.OnViewExit1 = Event(() => unseen.SetActive(false));
        view.OnViewEnter1 = Event(() => unseen.SetActive(true));
        area = Make("Cantseearea");
        // Start comes after all wiring, so every field is set when it runs; objects with no Start
        // method are skipped.
        foreach (var go in objects)
        {
            go.SendMessage("Start");
        }
    }

    GameObject Make(string tag, bool active = true)
    {
        var go = new GameObject { tag = tag };
        go.SetActive(active);
        // Every object has a collider, so Send never passes null; inactive objects still get Start
        // and Update, since SendMessage ignores activeSelf.
        go.AddComponent<Collider>();
        objects.Add(go);
        return go;
    }

    T Add<T>() where T : Component, new()
    {
        return Make("Untagged").AddComponent<T>();
    }

    void Wire<T>(bool active, Action<T, GameObject> wire) where T : Component, new()
    {
        var target = Make("Untagged", active);
        var trigger = Add<T>();
        wire(trigger, target);
        appear.Add((trigger, target));
    }

    static UnityEvent Event(UnityAction call)
    {
        var unityEvent = new UnityEvent();
        unityEvent.AddListener(call);
        return unityEvent;
    }

    /// <summary>
    /// One frame of Update, with E down if pressE.
    /// </summary>
    public void Frame(bool pressE, float deltaTime)
    {
        Time.deltaTime = deltaTime;
        if (pressE)
        {
            // The press comes before the Update loop, so every object's Update sees E in this
            // frame.
            CF2Input.PressKey(KeyCode.E);
        }
        foreach (var go in objects)
        {
            go.SendMessage("Update");
        }
        CF2Input.EndFrame();
    }

    /// <summary>
    /// Sends Enter or Exit to the trigger with the other's collider.
    /// </summary>
    public static void Send(string message, Component trigger, GameObject other)
    {
        trigger.gameObject.SendMessage(message, other.GetComponent<Collider>());
    }
}
