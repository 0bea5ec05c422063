/*
 * Slows the local player while their position lies inside this object's collider bounds, polling
 * every frame to detect entering and leaving. Entry raises the hindrance counter and multiplies
 * hinderedMultiplier, while leaving or disabling undoes both, and isPlayerInside pairs each apply
 * with a single removal.
 */
using GameNetcodeStuff;
using UnityEngine;

namespace HotelScripts
{
    public partial class SlowTrigger : MonoBehaviour
    {
        public float slowMultiplier = 2f;

        private bool isPlayerInside = false;
        private Collider collider;

        void Start()
        {
            collider = GetComponent<Collider>();
        }

        void Update()
        {
            if (collider == null) return;

            PlayerControllerB player = GameNetworkManager.Instance?.localPlayerController;
            if (player == null) return;

            // Tests the collider's axis-aligned bounding box, not its exact shape.
            bool playerInside = collider.bounds.Contains(player.transform.position);

            if (playerInside && !isPlayerInside)
            {
                isPlayerInside = true;
                ApplySlow(player);
            }
            else if (!playerInside && isPlayerInside)
            {
                isPlayerInside = false;
                RemoveSlow(player);
            }
        }

        void ApplySlow(PlayerControllerB player)
        {
            player.isMovementHindered++;
            // For example, a multiplier of 1 with slowMultiplier 2 becomes 2 on entry, and
            // dividing on exit returns it to 1 while leaving other factors applied.
            player.hinderedMultiplier *= slowMultiplier;
        }

        void RemoveSlow(PlayerControllerB player)
        {
            player.isMovementHindered = Mathf.Max(0, player.isMovementHindered - 1);
            player.hinderedMultiplier /= slowMultiplier;
        }

        void OnDisable()
        {
            if (isPlayerInside)
            {
                isPlayerInside = false;
                PlayerControllerB player = GameNetworkManager.Instance?.localPlayerController;
                if (player != null)
                    RemoveSlow(player);
            }
        }
    }
}
