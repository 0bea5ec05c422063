/*
 * xUnit tests that drive EyeContactHitter and SlowTrigger by sending Start and Update by hand,
 * checking the local player's health, fear level, sound and slowdown.
 */
#:package xunit.v3@3.2.2
#:project ../src/HotelScripts.csproj
using System.Threading;
using GameNetcodeStuff;
using HotelScripts;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    private readonly PlayerControllerB player = new GameObject().AddComponent<PlayerControllerB>();
    private readonly GameObject room = new GameObject();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a fresh player and room, and
    /// the shared static GameNetworkManager.Instance is pointed at that player.
    /// </summary>
    public ScriptTests() => GameNetworkManager.Instance.localPlayerController = player;

    [Fact]
    public void EyeContactHitterHitsOncePerInterval()
    {
        var hitter = room.AddComponent<EyeContactHitter>();
        hitter.obj = room.transform;
        hitter.hitSoundEffect = room.AddComponent<AudioSource>();
        hitter.damageInterval = 0.1f;
        room.SendMessage("Update");
        // Both Updates fall within one 0.1 s interval, so only one hit is expected, taking health
        // from 100 to 90.
        room.SendMessage("Update");
        Assert.Equal((90, true, 1f), (player.health, hitter.hitSoundEffect.isPlaying, player.fearLevel));
        // Sleeping 150 ms lets the interval run out, so the next Update is expected to hit again,
        // 90 to 80.
        Thread.Sleep(150);
        room.SendMessage("Update");
        Assert.Equal(80, player.health);
    }

    [Fact]
    public void SlowTriggerSlowsOnlyInside()
    {
        player.hinderedMultiplier = 1.5f;
        room.AddComponent<Collider>().bounds = new Bounds(new Vector3(0, 0, 0), new Vector3(4, 4, 4));
        room.AddComponent<SlowTrigger>();
        room.SendMessage("Start");
        room.SendMessage("Update");
        // Two Updates while inside are expected to hinder only once, doubling the multiplier from
        // 1.5 to 3.
        room.SendMessage("Update");
        Assert.Equal((1, 3f), (player.isMovementHindered, player.hinderedMultiplier));
        // At x = 5 the player is outside the box, whose half-size is 2, so hindrance and
        // multiplier are expected to go back to 0 and 1.5.
        player.transform.position = new Vector3(5, 0, 0);
        room.SendMessage("Update");
        Assert.Equal((0, 1.5f), (player.isMovementHindered, player.hinderedMultiplier));
    }
}
