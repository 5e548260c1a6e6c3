/*
 * Follows the UFO with a camera offset in world space, keeps it inside zoom-dependent bounds, and
 * converts points between world and screen for the main layer and two slower parallax layers.
 * UpdatePosition sets Position from the current UFO, and every conversion method reads it.
 * GetTransformation builds the zoom and rotation matrix around the centre of a fixed 1280x720
 * viewport.
 */
#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace Abduction
{
    public class Camera
    {
        #region Fields and Properties

        Vector2 newCameraPosition;
        /// <summary>
        /// Added to the target Y, which moves the camera down so the UFO appears 200 pixels above
        /// the screen's vertical centre. UpdatePosition resets it to MAX_TRACTOR_OFFSET on every
        /// call.
        /// </summary>
        float yTractorBeamOffset;
        private const float MAX_TRACTOR_OFFSET = 200f;
        private const float TRACTORBEAM_OFFSET_SPEED = 100f;
        const int ViewportWidth = 1280;
        const int ViewportHeight = 720;

        public Vector2 Position { get; set; }
        public int MaxXPosition { get; set; }
        public int MinXPosition { get; set; }
        public int MaxYPosition { get; set; }
        public int MinYPosition { get; set; }

        public Matrix TransformMatrix { get; set; }

        public float Rotation { get; set; }

        public float Zoom { get; set; }

        #endregion

        #region Initialization

        public Camera()
        {
            Rotation = 0.0f;
            Zoom = 1.0f;
            Position = Vector2.Zero;
            yTractorBeamOffset = MAX_TRACTOR_OFFSET;
        }

        #endregion

        #region Public Methods

        public Vector2 GetDrawPosition(Vector2 nodePosition)
        {
            return (nodePosition - this.Position);
        }

        /// <summary>
        /// This layer scrolls at two thirds of camera speed: with Position (300, 150) a node shifts
        /// by (200, 100).
        /// </summary>
        public Vector2 GetParallax1DrawPosition(Vector2 nodePosition)
        {
            return (nodePosition - (this.Position / 1.5f));
        }

        /// <summary>
        /// Scrolls at one third of camera speed horizontally and two thirds vertically: camera X
        /// 900 shifts the node by 300.
        /// </summary>
        public Vector2 GetParallax2DrawPosition(Vector2 nodePosition)
        {
            Vector2 drawPosition = new Vector2(nodePosition.X - (Position.X / 3), nodePosition.Y - (Position.Y / 1.5f));
            return drawPosition;
        }

        /// <summary>
        /// Moves the viewport centre to the origin, rotates, scales, then moves it back, so zoom
        /// and rotation pivot on the screen centre. The result is also stored in TransformMatrix.
        /// </summary>
        public Matrix GetTransformation(GraphicsDevice graphicsDevice)
        {
            Vector2 centerOfViewport = new Vector2(ViewportWidth / 2.0f, ViewportHeight / 2.0f);

            TransformMatrix = Matrix.CreateTranslation(new Vector3(-centerOfViewport.X, -centerOfViewport.Y, 0)) *
                           Matrix.CreateRotationZ(Rotation) *
                           Matrix.CreateScale(new Vector3(Zoom, Zoom, 0)) *
                           Matrix.CreateTranslation(new Vector3(centerOfViewport.X, centerOfViewport.Y, 0));
            return TransformMatrix;
        }

        public Vector2 GetActualPosition(Vector2 nodePosition)
        {
            return nodePosition + this.Position;
        }

        public Vector2 GetActualParallaxPosition(Vector2 nodePosition)
        {
            // Reverses GetParallax1DrawPosition, then rounds each axis with Convert.ToInt32, which
            // rounds halves to even: 10.5 becomes 10 and 11.5 becomes 12.
            Vector2 actualParallaxPosition = nodePosition + (this.Position / 1.5f);
            actualParallaxPosition = new Vector2((float)Convert.ToInt32(actualParallaxPosition.X), (float)Convert.ToInt32(actualParallaxPosition.Y));
            return actualParallaxPosition;
        }

        public void UpdatePosition(UFO currentUFO, GameTime gameTime)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // A UFO at (2000, 500) with width 64 gives (2000 - 608, 500 - 360) = (1392, 140). The
            // offset then makes Y 340.
            newCameraPosition = currentUFO.Position - new Vector2((ViewportWidth / 2) - (currentUFO.Width / 2), ViewportHeight / 2);

            yTractorBeamOffset = MAX_TRACTOR_OFFSET;

            newCameraPosition = new Vector2(newCameraPosition.X, newCameraPosition.Y + yTractorBeamOffset);

            
            // The bounds depend on exact equality with 1.25 or 1.0, and any other Zoom takes the
            // last branch. At zoom 1.0 the view's right edge can reach 5120 + 1280 = 6400.
            if (Zoom == 1.25f)
            {
                MinXPosition = -120;
                MaxXPosition = 5240;

                MinYPosition = -70;
                MaxYPosition = 550;
            }
            else if (Zoom == 1.0f)
            {
                MinXPosition = 0;
                MaxXPosition = 5120;

                MinYPosition = 0;
                MaxYPosition = 480;
            }
            else
            {
                MinXPosition = 220;
                MaxXPosition = 4900;

                MinYPosition = 120;
                MaxYPosition = 376;
            }                    


            if (newCameraPosition.X < MinXPosition)
            {
                newCameraPosition.X = MinXPosition;
            }

            if (newCameraPosition.X > MaxXPosition)
            {
                newCameraPosition.X = MaxXPosition;
            }

            if (newCameraPosition.Y < MinYPosition)
            {
                newCameraPosition.Y = MinYPosition;
            }

            if (newCameraPosition.Y > MaxYPosition)
            {
                newCameraPosition.Y = MaxYPosition;
            }

            // Position is assigned only after clamping, so the conversion methods never see an
            // out-of-bounds camera.
            Position = newCameraPosition;
        }

        #endregion
    }
}
