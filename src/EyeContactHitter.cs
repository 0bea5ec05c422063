/*
 * Each frame, checks whether the local player can see the obj point within viewAngle and maxRange,
 * and if so damages them, plays the hit sound and raises their fear, then holds off further hits
 * for damageInterval seconds.
 */
using GameNetcodeStuff;
using UnityEngine;

namespace HotelScripts
{
    public partial class EyeContactHitter : MonoBehaviour
    {
        public int damage = 10;
        public float damageInterval = 0.5f;
        public bool giveFearLevel = true;
        public float viewAngle = 45f;
        public int maxRange = 30;
        public Transform obj;
        public AudioSource hitSoundEffect;

        private float nextHit;

        private void Update()
        {
            var player = GameNetworkManager.Instance.localPlayerController;
            if (player == null || player.isPlayerDead) return;
            if (obj == null) return;
            if (Time.realtimeSinceStartup < nextHit) return;

            if (player.HasLineOfSightToPosition(obj.position, viewAngle, maxRange))
            {
                // For example, a hit at 10.0 s with damageInterval 0.5 sets nextHit to 10.5, so no
                // damage lands before then.
                nextHit = Time.realtimeSinceStartup + damageInterval;
                player.DamagePlayer(damage, true, true);

                if (hitSoundEffect != null && !hitSoundEffect.isPlaying)
                    hitSoundEffect.Play();

                if (giveFearLevel)
                    player.JumpToFearLevel(1f);
            }
        }
    }
}
