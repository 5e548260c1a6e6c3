/*
 * Models one debris sprite that is launched, falls under gravity until it reaches a fixed ground
 * height, rests there, and goes inactive once it is far from the camera. LaunchGib resets the
 * gib's speed and direction and starts the flight. Update moves the status from Active to OnGround
 * to Inactive, and Draw shows the sprite in any status except Inactive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
  public class Gib
  {
    public GibType CurrentGibType { get; set; }
    public GibStatus CurrentGibStatus { get; set; }
    public Vector2 Position { get; set; }

    Vector2 initialSpeed, initialDirection;

    public Vector2 Speed { get; set; }
    public Vector2 Direction { get; set; }
    public Texture2D Texture { get; set; }

    /// <summary>
    /// A new gib starts Inactive, so it neither moves nor draws until LaunchGib is called.
    /// </summary>
    public Gib(GibType initialGibType, ContentManager content, Vector2 initialSetDirection)
    {
      CurrentGibType = initialGibType;
      Direction = initialDirection;
      initialSpeed = new Vector2(200, 100);
      initialDirection = initialSetDirection;
      CurrentGibStatus = GibStatus.Inactive;

      if (CurrentGibType == GibType.Small)
      {
        Texture = content.Load<Texture2D>("Enemies\\SmallGib");
      }
      else if (CurrentGibType == GibType.Alien)
      {
        Texture = content.Load<Texture2D>("Enemies\\AlienGib");
      }
      else
      {
        Texture = content.Load<Texture2D>("Enemies\\SmallGib");
      }

      GameObject.FixSpriteZeroAlphaColors(Texture);
    }

    public void LaunchGib(float randomDirection)
    {
      Speed = initialSpeed;
      Direction = initialDirection;
      CurrentGibStatus = GibStatus.Active;
      // Speed and direction are reset first, so a gib can be relaunched; the random offset changes
      // only the horizontal component.
      Direction = new Vector2(Direction.X + randomDirection, Direction.Y);
    }

    public void Update(GameTime gameTime, Camera currentCamera)
    {
      float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

      if (CurrentGibStatus == GibStatus.Active)
      {
        Speed = new Vector2(Speed.X, Speed.Y - GameObject.Gravity * elapsed);
        // Speed and Direction multiply per component, so Direction scales and signs each axis
        // separately.
        Position += Speed * Direction * elapsed;

        // 1120 acts as the ground line, and the gib is snapped so that its bottom edge rests on
        // it.
        if (Position.Y > 1120)
        {
          CurrentGibStatus = GibStatus.OnGround;
          Position = new Vector2(Position.X, 1120 - Texture.Height);
        }
      }
      else if(CurrentGibStatus == GibStatus.OnGround)
      {
        Rectangle gibRectangle = new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y), Texture.Width, Texture.Height);
        // This is a 2560 by 1440 area offset from the camera position; a camera at (2000, 500)
        // gives x from 720 to 3280 and y from -220 to 1220.
        Rectangle cameraRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280), Convert.ToInt32(currentCamera.Position.Y - 720), 2560, 1440);

        if (!cameraRectangle.Intersects(gibRectangle))
        {
          CurrentGibStatus = GibStatus.Inactive;
        }
      }
    }
    public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
    {
      if (CurrentGibStatus != GibStatus.Inactive)
        spriteBatch.Draw(Texture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).Y), Texture.Width, Texture.Height), Color.White);
    }
  }
}
