/*
 * Holds one piece of on-screen text whose position, colour, font and visibility can be changed
 * while TextManager draws it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
  public class Text : IDisposable
  {
    internal string data_;
    internal string[] lines_;
    public Vector2 Pos;
    public Color Color;
    public SpriteFont Font;
    public bool Visible = false;
    public void Dispose()
    {
      TextManager.Global.RemoveText(this);
    }

    /// <summary>
    /// The constructor registers the text, so every Text is drawn until Dispose removes it.
    /// </summary>
    internal Text(string text, Vector2 pos, Color color, SpriteFont font)
    {
      TextManager.Global.AddText(this);
      Data = text;
      Pos = pos;
      Color = color;
      Font = font;
      Visible = true;
    }

    public string Data
    {
      get
      {
        return data_;
      }
      set
      {
        data_ = value;
        // Clearing the cached lines makes TextManager rewrap the new string at its next draw.
        lines_ = null;
      }
    }
  } // Text
} // NS
