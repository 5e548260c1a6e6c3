/*
 * Handles this enemy's per-frame rendering and its scripted intro movement. Draw picks one sprite
 * from the status, downward speed, movement state, facing, class and type, and sometimes the UFO's
 * height, then draws it with a red hit tint and a small jitter while the enemy is in the beam on
 * the ground. Shots and gibs go beneath the body, and death particles and front shots go on top.
 * DrawArrow, DrawHealthBar and DrawAbductedText add markers, a health bar and a fading abduction
 * message. ResetIntro puts the enemy back at its start, and repeated UpdateIntro calls then walk
 * it, lift it and mark it dead on a fixed timeline.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Abduction
{
    public partial class Enemy
    {
        /// <summary>
        /// Passes every texture in the twelve directional and state animation lists to
        /// GameObject.FixSpriteZeroAlphaColors. inBeamTextures and the single tank and helicopter
        /// shooting-angle textures are not in these lists, so they are not processed here. An empty
        /// list just skips its loop.
        /// </summary>
        private void FixTextureAlpha()
        {
            // The twelve loops are independent, so their order doesn't matter. A new animation
            // list that needs the same treatment needs its own loop here.
            foreach (Texture2D theTexture in walkingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in walkingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in shootingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in shootingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in dazedTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in flyingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in flyingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture); 
            }
            foreach (Texture2D theTexture in protectingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture); 
            }
            foreach (Texture2D theTexture in protectingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in duckingTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture);
            }
            foreach (Texture2D theTexture in fallingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture); 
            }
            foreach (Texture2D theTexture in fallingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(theTexture); 
            }
        }

        /// <summary>
        /// Draws a half-transparent down arrow that marks an on-ground enemy while the UFO is
        /// higher than a zoom-dependent screen height. The arrow's colour and size depend on the
        /// enemy class.
        /// </summary>
        public void DrawArrow(SpriteBatch spriteBatch, Camera currentCamera, float currentUFOHeight)
        {
            // Non-bunker enemies need Active status. Bunkers ignore status and show the arrow only
            // while AllowDamage is set.
            if (((CurrentStatus == Status.Active) && (CurrentEnemyType != EnemyType.Bunker)) || ((CurrentEnemyType == EnemyType.Bunker) && (AllowDamage)))
            {
                float opacity = 0.5f;
                // Centres the arrow on the enemy horizontally. For example, Position.X 1000, Width
                // 100 and an arrow 40 wide give 1000 + 50 - 20 = 1030.
                float startPosition = Position.X + (Width / 2) - (arrowDownGreen.Width / 2);
                int arrowHeight = 0;
                int arrowDialogHeight = 0;
                // Exact float comparisons: only zooms of exactly 0.75 and 1.0 get their own
                // heights, and every other zoom falls into the last branch. With a 50-pixel arrow,
                // zoom 0.75 gives a threshold of 400 and draws at Y 600, zoom 1.0 gives 550 for
                // both, and any other zoom gives a threshold of 575 and draws at 525.
                if (currentCamera.Zoom == 0.75f)
                {
                    arrowHeight = 450 - arrowDownGreen.Height;
                    arrowDialogHeight = arrowHeight + 200;
                }
                else if (currentCamera.Zoom == 1.0f)
                {
                    arrowHeight = 600 - arrowDownGreen.Height;
                    arrowDialogHeight = arrowHeight;
                }
                else
                {
                    arrowHeight = 625 - arrowDownGreen.Height;
                    arrowDialogHeight = arrowHeight - 50;
                }
                // Smaller Y is higher on screen, so the arrow shows only while the UFO is above
                // the threshold and the enemy stands on the ground. arrowDialogHeight is used as
                // the screen Y as it is, and only the X coordinate goes through the camera.
                if ((currentUFOHeight < arrowHeight) && (onGround))
                {
                    switch (currentEnemyClass)
                    {
                        // Helpless enemies get the green arrow, positioned with the startPosition
                        // computed above.
                        case EnemyClass.Helpless:
                            spriteBatch.Draw(arrowDownGreen, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(new Vector2(startPosition, 0.0f)).X), arrowDialogHeight, arrowDownGreen.Width, arrowDownGreen.Height), new Color(1.0f,1.0f,1.0f,opacity));
                            break;
                        case EnemyClass.Soldier:
                            if (currentEnemyType == EnemyType.Mascot1)
                            {
                                // The large arrow is wider, so the centring is redone with its own
                                // width before drawing.
                                startPosition = Position.X + (Width / 2) - (arrowDownLargeRed.Width / 2);
                                spriteBatch.Draw(arrowDownLargeRed, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(new Vector2(startPosition, 0.0f)).X), arrowDialogHeight, arrowDownLargeRed.Width, arrowDownLargeRed.Height), new Color(1.0f, 1.0f, 1.0f, opacity));
                            }
                            else
                            {
                                // The red arrow is drawn in a rectangle sized from
                                // arrowDownGreen's width and height, and it uses the green-based
                                // startPosition.
                                spriteBatch.Draw(arrowDownRed, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(new Vector2(startPosition, 0.0f)).X), arrowDialogHeight, arrowDownGreen.Width, arrowDownGreen.Height), new Color(1.0f, 1.0f, 1.0f, opacity));
                            }
                            break;
                        // Vehicles and stationary enemies share the large red arrow, recentred for
                        // its width. Classes with no case here, such as Bird, get no arrow.
                        case EnemyClass.Vehicle:
                        case EnemyClass.Stationary:
                            startPosition = Position.X + (Width / 2) - (arrowDownLargeRed.Width / 2);
                            spriteBatch.Draw(arrowDownLargeRed, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(new Vector2(startPosition, 0.0f)).X), arrowDialogHeight, arrowDownLargeRed.Width, arrowDownLargeRed.Height), new Color(1.0f, 1.0f, 1.0f, opacity));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the enemy's shots, gibs, body sprite and death particles for one frame. Only the
        /// body is skipped when it lies outside the view rectangle or the enemy is inactive.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, UFO currentUFO)
        {
            Rectangle screenRectangle;
            
            // Builds a culling rectangle centred on the camera: 3440 by 2400 for any zoom other
            // than 1.0 or 0.5, and 2560 by 1440 otherwise. For example, a camera at (2000, 1000)
            // with zoom 1.0 gives a rectangle starting at (720, 280).
            if(currentCamera.Zoom != 1.0f && currentCamera.Zoom != 0.5f)
            {
                screenRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1720.0f), Convert.ToInt32(currentCamera.Position.Y - 1200.0f), 3440, 2400);
            }
            else
            {
                screenRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280.0f), Convert.ToInt32(currentCamera.Position.Y - 720.0f), 2560, 1440);
            }

            // Shots and gibs are drawn before the visibility test and before the body. They stay
            // visible when the body is culled and appear beneath it.
            CurrentShots.Draw(spriteBatch, currentCamera);
            foreach (Gib theGib in Gibs)
            {
                theGib.Draw(spriteBatch, currentCamera);
            }

            if (screenRectangle.Intersects(EnemyRectangle))
            {
                int theXOffset = 0;

                // Random.Next excludes its upper bound, so the offset is -2, -1, 0 or 1. It is
                // added to both X and Y of every body sprite except while Flying.
                if (inBeam && onGround)
                {
                    //Add the random X offset to give the bright effect to enemies in the beam
                    theXOffset = newRandom.Next(-2, 2);
                }

                // Bunkers are drawn whatever their status. Other enemies are drawn only while
                // Active.
                if (CurrentStatus == Status.Active || (CurrentEnemyType == EnemyType.Bunker))
                {
                    Color theShading;

                    // The colour multiplies the texture, so a positive HitCooldown keeps only the
                    // red channel for the whole sprite. Both tints are fully opaque.
                    if (HitCooldown > 0.0f)
                    {
                        //This will tint the enemy sprite red when hit (when active)
                        theShading = new Color(1.0f, 0.0f, 0.0f, 1.0f);
                    }
                    else
                    {
                        //Otherwise, the default enemy sprite will be used
                        theShading = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                    }

                    //Draw the health bar
                    if(ShowHealthCooldown > 0.0f)
                    {
                        // The bar is drawn before the body, and only while ShowHealthCooldown is
                        // positive.
                        DrawHealthBar(spriteBatch, currentCamera);
                    }
                    
                    
                    //Select the correct falling animation
                    if ((Speed.Y > 0.0f) && ((CurrentEnemyClass == EnemyClass.Helpless) || (CurrentEnemyClass == EnemyClass.Soldier)))
                    {
                        // Positive Speed.Y makes helpless and soldier enemies use the first
                        // falling frame whatever their movement state. Facing counts as right only
                        // for a positive X direction, so zero faces left.
                        if (CurrentDirection.X > 0.0f)
                        {
                            spriteBatch.Draw(fallingRightTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                        }
                        else
                        {
                            spriteBatch.Draw(fallingLeftTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                        }
                    }
                    else //Or the correct movement animation
                    {
                        // Only the states listed below draw a body. Any other movement state
                        // leaves only shots and particles.
                        switch (CurrentMovementState)
                        {
                            case MovementState.Walking:
                            case MovementState.Stopped:
                                // While dazed, the dazed frame chosen by dazedIndex is shown
                                // whatever the facing. Stopped enemies otherwise share the walking
                                // frames.
                                if (DazeTimer > 0.0f)
                                {
                                    spriteBatch.Draw(dazedTextures[dazedIndex], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                }
                                else
                                {
                                    if (CurrentDirection.X > 0.0f)
                                    {
                                        // currentFrame indexes the walking lists here and the
                                        // flying lists later, so it must stay within the length of
                                        // whichever list the current state uses.
                                        spriteBatch.Draw(walkingRightTextures[currentFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(walkingLeftTextures[currentFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    }
                                }
                                break;
                            // Ducking always shows the first ducking frame and ignores facing.
                            case MovementState.Ducking:
                                //Ducking animation
                                spriteBatch.Draw(duckingTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                break;

                            case MovementState.Shooting:
                                //Shooting animations except for tanks
                                switch (currentEnemyType)
                                {
                                    // Tanks pick one of three barrel angles from the UFO's
                                    // absolute Y: above 800 is down, above 600 up to 800 is
                                    // straight, and 600 or less is up. For example, a UFO at Y 700
                                    // gives the straight texture.
                                    case EnemyType.Tank1:
                                        //Tanks always face the player
                                        if (CurrentDirection.X > 0.0f)
                                        {
                                            if(currentUFO.Position.Y > 800.0f)
                                            {
                                                //Down angle
                                                spriteBatch.Draw(rightShootingDown, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                            }
                                            else if (currentUFO.Position.Y > 600.0f)
                                            {
                                                //Straight angle
                                                spriteBatch.Draw(rightShootingStraight, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                            }
                                            else
                                            {
                                                //Up angle
                                                spriteBatch.Draw(rightShootingUp, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                            }
                                        }
                                        else
                                        {
                                            if (currentUFO.Position.Y > 800.0f)
                                            {
                                                //Down angle
                                                spriteBatch.Draw(leftShootingDown, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                            }
                                            else if (currentUFO.Position.Y > 600.0f)
                                            {
                                                //Straight angle
                                                spriteBatch.Draw(leftShootingStraight, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                            }
                                            else
                                            {
                                                //Up angle
                                                spriteBatch.Draw(leftShootingUp, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                            }
                                        }
                                        break;
                                    // Every other type in the Shooting state shows the first
                                    // shooting frame for its facing.
                                    default:
                                        //Everything else needs to check the direction
                                        if (CurrentDirection.X > 0.0f)
                                        {
                                            spriteBatch.Draw(shootingRightTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        else
                                        {
                                            spriteBatch.Draw(shootingLeftTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        break;
                                }
                                break;

                            // A Falling state that reaches here belongs to a class other than
                            // helpless or soldier, or has non-positive Speed.Y. The others were
                            // caught by the falling check above. It shows the first walking frame.
                            case MovementState.Falling:
                                
                                //Walking animations can replace these animations if necessary
                                if (CurrentDirection.X > 0.0f)
                                {
                                    spriteBatch.Draw(walkingRightTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                }
                                else
                                {
                                    spriteBatch.Draw(walkingLeftTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                }
                                break;

                            case MovementState.Captured:
                                // Captured enemies face by capturedDirectionLeft instead of
                                // CurrentDirection. Birds keep flapping through the flying frames
                                // at currentFrame.
                                if (currentEnemyClass == EnemyClass.Bird)
                                {
                                    if (capturedDirectionLeft)
                                    {
                                        spriteBatch.Draw(flyingLeftTextures[currentFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(flyingRightTextures[currentFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    }
                                }
                                else if (currentEnemyClass != EnemyClass.Soldier)
                                {
                                    //A single frame walking or shooting animation if the in beam animations are not available
                                    if (inBeamTextures.Count > 0)
                                    {
                                        // Non-soldiers animate through the in-beam frames at
                                        // inBeamFrame when the list has any. Otherwise they freeze
                                        // on the first walking frame.
                                        spriteBatch.Draw(inBeamTextures[inBeamFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    }
                                    else
                                    {
                                        if (capturedDirectionLeft)
                                        {
                                            spriteBatch.Draw(walkingLeftTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        else
                                        {
                                            spriteBatch.Draw(walkingRightTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                    }
                                }
                                else //Soldiers
                                {
                                    if (inBeamTextures.Count > 0)
                                    {
                                        // Soldiers always use the first in-beam frame, and they
                                        // fall back to the first shooting frame when there are no
                                        // in-beam textures.
                                        spriteBatch.Draw(inBeamTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    }
                                    else
                                    {
                                        if (capturedDirectionLeft)
                                        {
                                            spriteBatch.Draw(shootingLeftTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        else
                                        {
                                            spriteBatch.Draw(shootingRightTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                    }
                                }

                                break;
                            // Flying sprites are drawn without the beam jitter offset.
                            case MovementState.Flying:

                                //Moving left or right
                                if (CurrentDirection.X > 0.0f)
                                {
                                    //Move to the right
                                    spriteBatch.Draw(flyingRightTextures[currentFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    // Police helicopters get a gun texture drawn over the flying
                                    // frame. The angle is chosen relative to the helicopter's own
                                    // Y, not absolute heights.
                                    if (currentEnemyType == EnemyType.PoliceHelicopter)
                                    {
                                        // UFO more than 100 below gives down, within 100 above or
                                        // below gives straight, and otherwise up. For example,
                                        // with the helicopter at Y 400, a UFO at 450 gives
                                        // straight and one at 550 gives down.
                                        if (currentUFO.Position.Y > (Position.Y + 100.0f))
                                        {
                                            //Shooting down
                                            spriteBatch.Draw(rightShootingDown, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        else if((currentUFO.Position.Y <= (Position.Y + 100.0f))
                                            && (currentUFO.Position.Y > (Position.Y - 100.0f)))
                                        {
                                            //Shooting straight
                                            spriteBatch.Draw(rightShootingStraight, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        else
                                        {
                                            //Shooting up
                                            spriteBatch.Draw(rightShootingUp, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                    }
                                }
                                else
                                {
                                    //Move to the left 
                                    spriteBatch.Draw(flyingLeftTextures[currentFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                    // Same three-way choice as the right-facing branch, using the
                                    // left-facing textures.
                                    if (currentEnemyType == EnemyType.PoliceHelicopter)
                                    {
                                        if (currentUFO.Position.Y > (Position.Y + 100.0f))
                                        {
                                            //Shooting down
                                            spriteBatch.Draw(leftShootingDown, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        else if((currentUFO.Position.Y <= (Position.Y + 100.0f)) 
                                            && (currentUFO.Position.Y > (Position.Y - 100.0f)))
                                        {
                                            //Shooting straight
                                            spriteBatch.Draw(leftShootingStraight, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                        else
                                        {
                                            //Shooting up
                                            spriteBatch.Draw(leftShootingUp, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                        }
                                    }
                                }

                                break;

                            // Protecting shows the first protecting frame for the current facing.
                            case MovementState.Protecting:
                                if (CurrentDirection.X > 0.0f)
                                {
                                    spriteBatch.Draw(protectingRightTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                }
                                else
                                {
                                    spriteBatch.Draw(protectingLeftTextures[0], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + theXOffset), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + theXOffset), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), theShading);
                                }
                                break;
                        }
                    }
                }
            }
            // Death particles and front shots are drawn after the body so they appear over it,
            // even when the body itself was skipped.
            DeathParticles.Draw(spriteBatch, currentCamera);
            CurrentShots.DrawFrontShots(spriteBatch, currentCamera);
        }
        /// <summary>
        /// Draws a half-transparent 10-pixel bar 25 pixels above the sprite's top. Its full width
        /// in pixels equals initialHealth and the filled part equals Health. For example,
        /// Position.X 1000, Width 100 and initialHealth 60 start it at 1020, and Health 30 fills
        /// half.
        /// </summary>
        private void DrawHealthBar(SpriteBatch spriteBatch, Camera currentCamera)
        {
            // X is taken from the centred start position and Y from the enemy position, so the two
            // camera calls each supply one coordinate.
            float startPosition = Position.X + Width/2f - initialHealth/2f;
            Vector2 temp = new Vector2(startPosition, Position.Y);
            spriteBatch.Draw(HealthMeterOff, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(temp).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y - 25.0f), initialHealth, 10), new Color(1f, 1f, 1f, 0.5f));
            spriteBatch.Draw(HealthMeterOn, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(temp).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y - 25.0f), Health, 10), new Color(1f, 1f, 1f, 0.5f));
        }

        /// <summary>
        /// Draws the abduction particles every call, then, while displayAbductionTimer is positive,
        /// draws the abducted message at abductionPosition at its native size.
        /// </summary>
        public void DrawAbductedText(SpriteBatch spriteBatch, Camera currentCamera)
        {
            abductionParticles.Draw(spriteBatch, currentCamera);

            if (displayAbductionTimer > 0.0f)
            {
                // Only alpha varies, and it equals the remaining timer: 0.25 seconds left gives
                // quarter opacity, fading to nothing as the timer runs out.
                Color theOpacity = new Color(255.0f, 255.0f, 255.0f, displayAbductionTimer / 1.0f);
                // doubleAbduction swaps in the double message texture, with the same position and
                // fade.
                if (doubleAbduction)
                {
                    spriteBatch.Draw(DoubleAbductedMessage, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(abductionPosition).X), Convert.ToInt32(currentCamera.GetDrawPosition(abductionPosition).Y), DoubleAbductedMessage.Width, DoubleAbductedMessage.Height), theOpacity);
                }
                else
                {
                    spriteBatch.Draw(AbductedMessage, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(abductionPosition).X), Convert.ToInt32(currentCamera.GetDrawPosition(abductionPosition).Y), AbductedMessage.Width, AbductedMessage.Height), theOpacity);
                }
            }
        }

        /// <summary>
        /// Doubles the respawn delay base on each call, so 5 becomes 10 and then 20.
        /// </summary>
        public void IncreaseRespawn()
        {
            respawnTimerInitialAmount *= 2.0f;
        }

        /// <summary>
        /// Restarts the intro timeline at its beginning: clock, starting position, walking and
        /// Active. UpdateIntro only moves the enemy while it is Active, so a replay needs this call
        /// first.
        /// </summary>
        public void ResetIntro()
        {
            IntroTime = 0.0f;
            Position = initialPosition;
            CurrentMovementState = MovementState.Walking;
            CurrentStatus = Status.Active;
        }

        /// <summary>
        /// Advances the scripted intro by one frame of elapsed time. The enemy walks from 3
        /// seconds, rises from 8 seconds and is marked dead once above Y 470.
        /// </summary>
        public void UpdateIntro(GameTime gameTime)
        {
            // IntroTime accumulates across calls and keeps growing after the enemy dies, until
            // ResetIntro clears it.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            IntroTime += elapsedTime;
            if (CurrentStatus == Status.Active)
            {
                //After intro time 3: Walking
                if ((IntroTime > 3.0f) && (Position.X < 565.0f))
                {
                    // Walking stops once X reaches 565, which stops the walking animation timer
                    // too. Only X changes here because Speed.Y is zero. For example, speed 100,
                    // direction (1, 0) and 0.016 seconds move the enemy 1.6 pixels.
                    UpdateWalkingAnimationTimer(elapsedTime);
                    CurrentMovementState = MovementState.Walking;
                    Speed = new Vector2(movementSpeed.X, 0.0f);
                    Position = Position + (Speed * (CurrentDirection * elapsedTime));
                }
                //After intro time 8: Being abducted
                if (IntroTime > 8.0f)
                {
                    // After 8 seconds this overrides the state, even on a frame when the walking
                    // block also ran. The enemy rises at 300 pixels per second, so from Y 620 it
                    // passes 470 after 0.5 seconds.
                    CurrentMovementState = MovementState.Captured;
                    Speed = new Vector2(0.0f, -300.0f);
                    Position = Position + (Speed * (new Vector2(0.0f, 1.0f) * elapsedTime));
                }
                // Once Dead, the Active check above stops every later update, freezing the enemy's
                // intro movement.
                if (Position.Y < 470.0f)
                {
                    CurrentStatus = Status.Dead;
                }
            }
        }
    }
}
