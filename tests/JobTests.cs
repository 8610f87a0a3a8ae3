/*
 * Each test builds a fresh Scene, rolls props into its wheel by tag and searches the captured
 * console text. The engine's clock and timed queue are static and shared by every test. Each
 * printed line starts with a time, so some checks match the end of a line or its last word.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each test rolls the wheel of a new scene, as the example joins the scripts, and reads the lines
/// that the engine's stand-in prints.
/// </summary>
public class JobTests
{
    readonly StringWriter output = new();
    readonly Scene scene;

    public JobTests()
    {
        Engine.EndFrame(100f); // what an earlier test left timed takes effect before this one reads
        // Output is captured before the scene is built, so the lines printed while it wakes and
        // starts, such as hiding the tracks, are part of what the tests read.
        Console.SetOut(output);
        scene = new Scene();
    }

    string Printed() => output.ToString();

    [Fact]
    public void CandyIsCrushedAndItsDebrisGoesAfterEightSeconds()
    {
        scene.Roll("Candy");
        Assert.Contains("play Candybroke", Printed());
        // Roll ends its frame 0.1 s later, so a Destroy with no delay has printed by the time Roll
        // returns; the newline keeps longer names from matching.
        Assert.Contains("destroy Candy\n", Printed());
        Assert.Contains("spawn Greencandyeffect(Clone) at (1, 0, 0)", Printed());
        // The debris is due 8 s after the contact: 0.1 + 7.8 = 7.9 s falls short, and 0.2 more
        // reaches 8.1 s.
        Engine.EndFrame(7.8f);
        Assert.DoesNotContain("destroy Greencandyeffect(Clone)", Printed());
        Engine.EndFrame(0.2f);
        Assert.Contains("destroy Greencandyeffect(Clone)", Printed());
    }

    [Fact]
    public void ADestroyedPropIsStillReadInTheSameCall()
    {
        scene.Roll("rubix");
        // Destroy only queues its effect, so the prop at x = 1 can still be read after it is
        // destroyed.
        Assert.Contains("spawn rubixobjects(Clone) at (1, 0, 0)", Printed());
        Assert.Contains("destroy rubix\n", Printed());
    }

    [Fact]
    public void SpikesSoundAndBreakNothing()
    {
        scene.Roll("spikes");
        Assert.Contains("play Tyrepuncture", Printed());
        Assert.DoesNotContain("destroy", Printed());
    }

    [Fact]
    public void ChipsSoundOnceForTheWheelsLifetime()
    {
        scene.Roll("Chips");
        scene.Roll("Chips");
        Assert.Single(Printed().Split('\n'), line => line.EndsWith("play Chips"));
    }

    [Fact]
    public void EachMouseShowsItsOwnPiecesAndTheCapSpawnsAtTheWheel()
    {
        scene.Roll("mouse3");
        Assert.Contains("show mouseobjects3", Printed());
        Assert.DoesNotContain("show mouseobjects\n", Printed());
        scene.Roll("beachball");
        Assert.Contains("hide beachball", Printed());
        // The cap is this scene's third prop, at x = 3, so a spawn at y = 5 shows that it follows
        // the wheel and not the prop.
        scene.wheel.transform.position = new Vector3(0, 5, 0);
        scene.Roll("milkcan cap");
        Assert.Contains("spawn Bottlecap(Clone) at (0, 5, 0)", Printed());
    }

    [Fact]
    public void TracksStartHiddenAndStayOnOncePasteIsMet()
    {
        Assert.Contains("hide WheeltrackBlue", Printed());
        // Marks where the construction output ends, so the later check for hide sees only the
        // rolls.
        var started = Printed().Length;
        scene.Roll("Bluepaste");
        scene.Roll("Redpaste");
        Assert.Contains("show WheeltrackBlue", Printed());
        Assert.Contains("show WheeltrackRed", Printed());
        Assert.DoesNotContain("hide", Printed().Substring(started));
    }

    [Fact]
    public void TheTruckBreaksUnderTheWheelOnly()
    {
        scene.Roll("broken");
        Assert.Contains("spawn Truckobjects(Clone) at (1, 0, 0)", Printed());
        Assert.Contains("destroy broken", Printed());

        var truck = new GameObject("truck");
        Scene.Assign(truck.AddComponent<truckbrokeneffect>());
        // A collider that is not tagged Wheel must not break the truck, which leaves only the
        // spawn from the first roll.
        var other = new GameObject("rock") { tag = "Untagged" };
        truck.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
        Assert.Single(Printed().Split('\n'), line => line.Contains("spawn Truckobjects"));
    }

    [Fact]
    public void EachSoundPlaysItsOwnClip()
    {
        var player = sfx.instance;
        var started = Printed().Length;
        player.Candybrokesound();
        player.Rubixcube();
        player.tyrepuncture();
        player.Squeezesound();
        player.Toysoundbroken();
        player.ballonsound();
        player.Chipssound();
        player.glassbroken();
        player.pastessound();
        // The last word of each line is the clip's name, which Assign takes from its field.
        var clips = Printed().Substring(started).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(' ').Last());
        Assert.Equal(new[] { "Candybroke", "Rubix", "Tyrepuncture", "Squeeze", "Toybroken", "Ballon", "Chips", "Glassbroken", "Paste" }, clips);
    }

    [Fact]
    public void AnUnknownTagChangesNothing()
    {
        var started = Printed().Length;
        scene.Roll("Nothing");
        // An equal length means nothing was printed, not even a timed effect within the roll's 0.1
        // s frame.
        Assert.Equal(started, Printed().Length);
    }

    [Fact]
    public void TheStartRollsTheWheelIntoEachTagGiven()
    {
        // Main builds its own scene and ends with an 8 s frame, which is long enough for the candy
        // debris to be destroyed.
        Program.Main(new[] { "Candy", "Nothing" });
        Assert.Contains("Candy\n", Printed());
        Assert.Contains("Nothing\n", Printed());
        Assert.Contains("destroy Greencandyeffect(Clone)", Printed());
    }
}
