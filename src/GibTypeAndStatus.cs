/*
 * Declares two enums for gibs, one for their kind and one for their state; each member is numbered
 * explicitly from one, so none equals zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Abduction
{
    public enum GibType { Small = 1, Large = 2, Alien = 3 };
    public enum GibStatus { Active = 1, Inactive = 2, OnGround = 3 };
}
