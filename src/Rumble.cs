/*
 * Drives gamepad vibration as a one-shot timer. Each Rumble_ method sets a motor strength and a
 * duration in seconds and starts vibrating at once. Update, called every frame, counts the
 * duration down and switches the motors off once it runs out, or whenever rumble is off in the
 * options. StopRumble ends vibration immediately. There is only one timer, so a new trigger
 * replaces whatever effect was running.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
    public class Rumble
    {
        /// <summary>
        /// Seconds of vibration left; each trigger overwrites it rather than adding to it.
        /// </summary>
        float rumbleTimer;
        bool enableRumble;

        public Rumble() { }

        public void StopRumble(PlayerIndex playerIndex)
        {
            enableRumble = false;
            rumbleTimer = 0f;
            GamePad.SetVibration(playerIndex, 0f, 0f);
        }

        public void Update(float elapsed, PlayerIndex playerIndex, bool rumbleOptionEnabled)
        {
            //Rumble at will
            if (enableRumble && rumbleOptionEnabled)
            {
                // The motors stop on the first Update after the timer reaches zero or below: with
                // 0.3 s and 1/60 s frames, about 18 frames subtract before the else branch runs.
                if (rumbleTimer > 0f)
                {
                    rumbleTimer -= elapsed;
                }
                else
                {
                    enableRumble = false;
                    rumbleTimer = 0f;
                    GamePad.SetVibration(playerIndex, 0f, 0f);
                }
            }
            else
            {
                // Runs every frame while rumble is idle or disabled, keeping both motors at zero;
                // because the timer is cleared, re-enabling the option mid-effect ends that effect
                // on the next frame instead of resuming it.
                rumbleTimer = 0f;
                GamePad.SetVibration(playerIndex, 0f, 0f);
            }
        }

        public void Rumble_GunShot(PlayerIndex? playerIndex)
        {
            // A null player index makes each trigger do nothing, leaving the timer and flag
            // untouched.
            if (playerIndex.HasValue == true)
            {
                rumbleTimer = 0.3f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 0.75f, 0.75f);
            }
        }

        public void Rumble_HitGround(PlayerIndex? playerIndex)
        {
            if (playerIndex.HasValue == true)
            {
                rumbleTimer = 0.75f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 0.8f, 0.8f);
            }
        }

        public void Rumble_FlashBomb(PlayerIndex? playerIndex)
        {
            if (playerIndex.HasValue == true)
            {
                rumbleTimer = 0.6f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 1.0f, 1.0f);
            }
        }

        public void Rumble_Killed(PlayerIndex? playerIndex)
        {
            if (playerIndex.HasValue == true)
            {
                // The longest effect: one second at full strength on both motors.
                rumbleTimer = 1f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 1.0f, 1.0f);
            }
        }

        public void Rumble_EnemyKilled(PlayerIndex? playerIndex)
        {
            if (playerIndex.HasValue == true)
            {
                rumbleTimer = 0.5f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 0.55f, 0.55f);
            }
        }

        public void Rumble_BirdHit(PlayerIndex? playerIndex)
        {
            if (playerIndex.HasValue == true)
            {
                rumbleTimer = 0.35f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 0.45f, 0.45f);
            }
        }

        public void Rumble_EnemyDazed(PlayerIndex? playerIndex)
        {
            if (playerIndex.HasValue == true)
            {
                rumbleTimer = 0.3f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 0.35f, 0.35f);
            }
        }

        public void Rumble_BlockHitsGround(PlayerIndex? playerIndex)
        {
            if (playerIndex.HasValue == true)
            {
                rumbleTimer = 0.4f;
                enableRumble = true;
                GamePad.SetVibration(playerIndex.Value, 0.75f, 0.75f);
            }
        }        
    }
}
