// Stand-in for the Xbox 360 controller (a device these machines do not have): an SDL virtual
// game controller, attached in-process once the game's window exists and fed from the keyboard
// every frame, so that GamePad.GetState(PlayerIndex.One) reports it connected. A key tapped
// between two frames still counts as held for one frame. The key map is in the README.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class VirtualGamePad
    {
        private const string SDL = "libSDL2-2.0.so.0";

        [DllImport(SDL)]
        private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(SDL)]
        private static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(SDL)]
        private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(SDL)]
        private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        [DllImport(SDL)]
        private static extern void SDL_JoystickUpdate();

        // SDL's button order: A, B, X, Y, Back, Guide, Start, LeftStick, RightStick,
        // LeftShoulder, RightShoulder, DPadUp, DPadDown, DPadLeft, DPadRight
        private static readonly Keys[] buttonKeys =
        {
            Keys.A, Keys.B, Keys.X, Keys.Y, Keys.Escape, Keys.None, Keys.Enter, Keys.None, Keys.None,
            Keys.Q, Keys.E, Keys.I, Keys.K, Keys.J, Keys.L
        };

        private static readonly HashSet<Keys> tapped = new HashSet<Keys>();
        private static IntPtr joystick;

        public static void Attach(GameWindow window)
        {
            if (joystick == IntPtr.Zero)
                joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
            window.KeyDown += (sender, e) => Tap(e.Key);
        }

        public static void Tap(Keys key)
        {
            lock (tapped)
                tapped.Add(key);
        }

        public static void Update()
        {
            KeyboardState keyboard = Keyboard.GetState();
            lock (tapped)
            {
                for (int i = 0; i < buttonKeys.Length; i++)
                    SDL_JoystickSetVirtualButton(joystick, i, (byte)(IsDown(keyboard, buttonKeys[i]) ? 1 : 0));

                // Axes: LeftX, LeftY, RightX, RightY (SDL's Y grows downwards), LeftTrigger, RightTrigger
                SDL_JoystickSetVirtualAxis(joystick, 0, Axis(keyboard, Keys.Left, Keys.Right));
                SDL_JoystickSetVirtualAxis(joystick, 1, Axis(keyboard, Keys.Up, Keys.Down));
                SDL_JoystickSetVirtualAxis(joystick, 2, Axis(keyboard, Keys.F, Keys.H));
                SDL_JoystickSetVirtualAxis(joystick, 3, Axis(keyboard, Keys.T, Keys.G));
                SDL_JoystickSetVirtualAxis(joystick, 4, (short)(IsDown(keyboard, Keys.Z) ? short.MaxValue : 0));
                SDL_JoystickSetVirtualAxis(joystick, 5, (short)(IsDown(keyboard, Keys.C) ? short.MaxValue : 0));
                tapped.Clear();
            }
            // The game may update more than once between two event pumps: apply the state now
            SDL_JoystickUpdate();
        }

        private static bool IsDown(KeyboardState keyboard, Keys key)
        {
            return key != Keys.None && (keyboard.IsKeyDown(key) || tapped.Contains(key));
        }

        private static short Axis(KeyboardState keyboard, Keys negative, Keys positive)
        {
            if (IsDown(keyboard, negative))
                return short.MinValue;
            if (IsDown(keyboard, positive))
                return short.MaxValue;
            return 0;
        }
    }
}
