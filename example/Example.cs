/*
 * Builds a player, makes it the local player, and fits one object with an eye-contact hitter, a
 * 4-unit box collider and a slow trigger, then moves the player away and prints health and
 * slowdown after each Update.
 */
#:project ../src/HotelScripts.csproj
using System;
using System.Threading;
using GameNetcodeStuff;
using HotelScripts;
using UnityEngine;

var player = new GameObject().AddComponent<PlayerControllerB>();
GameNetworkManager.Instance.localPlayerController = player;

var room = new GameObject();
var hitter = room.AddComponent<EyeContactHitter>();
hitter.obj = room.transform;
hitter.hitSoundEffect = room.AddComponent<AudioSource>();
room.AddComponent<Collider>().bounds = new Bounds(new Vector3(0, 0, 0), new Vector3(4, 4, 4));
room.AddComponent<SlowTrigger>();
room.SendMessage("Start");

// x takes 0, 8, 16, 24, 32 and 40; only x = 0 lies inside the box, whose half-size is 2.
for (int x = 0; x <= 40; x += 8)
{
    player.transform.position = new Vector3(x, 0, 0);
    room.SendMessage("Update");
    Console.WriteLine($"health {player.health}, hindered {player.isMovementHindered}, multiplier {player.hinderedMultiplier}");
    Thread.Sleep(600);
}
