using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts: sets up the scene, then rolls the wheel into one object
/// for each tag given on the command line, in order.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var scene = new Scene();
        foreach (var tag in args)
        {
            Console.WriteLine(tag);
            scene.Roll(tag);
        }
        // The longest timed Destroy in the scripts is the candy debris, 8 s.
        Engine.EndFrame(8f);
    }
}

/// <summary>
/// One scene: the sound player, woken, and the wheel with its scripts, started.
/// </summary>
public class Scene
{
    public readonly GameObject wheel = new GameObject("wheel") { tag = "Wheel" };
    readonly Collider wheelCollider;
    int props;

    public Scene()
    {
        var player = new GameObject("sfx");
        player.AddComponent<AudioSource>();
        Assign(player.AddComponent<sfx>());
        player.SendMessage("Awake");
        wheelCollider = wheel.AddComponent<Collider>();
        Assign(wheel.AddComponent<Wheelmovement>());
        Assign(wheel.AddComponent<Wheeltrackprint>());
        wheel.SendMessage("Start");
    }

    /// <summary>
    /// Gives every public GameObject and AudioClip field an object of its own, named after the
    /// field, as the Inspector assigns prefabs and clips.
    /// </summary>
    public static void Assign(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name));
            if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
        }
    }

    /// <summary>
    /// Makes an object with that tag at a position of its own, delivers the contact both ways as the
    /// physics would, then ends the frame.
    /// </summary>
    public void Roll(string tag)
    {
        var prop = new GameObject(tag) { tag = tag };
        prop.transform.position = new Vector3(++props, 0, 0);
        var collider = prop.AddComponent<Collider>();
        if (tag == "broken") Assign(prop.AddComponent<truckbrokeneffect>());
        wheel.SendMessage("OnTriggerEnter", collider);
        wheel.SendMessage("OnTriggerStay", collider);
        prop.SendMessage("OnTriggerEnter", wheelCollider);
        Engine.EndFrame(0.1f);
    }
}
