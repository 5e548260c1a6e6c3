/*
 * Draws every registered Text each frame as a game component, wraps each string into lines on its
 * first draw, and caches those lines on the Text until its data changes. Text objects add
 * themselves through AddText when they are constructed and leave through RemoveText when they are
 * disposed. NewText creates them, with white and the high-scores font as defaults.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
  public class TextManager : DrawableGameComponent
  {
    // For access from other classes
    public static TextManager Global;
    Game1 game_;
    List<Text> texts_ = new List<Text>();

    public TextManager(Game1 g)
      : base(g)
    {
      game_ = g;
      // A high draw order places this component's drawing after components that have lower orders.
      this.DrawOrder = 100000;
      Global = this;
    }

    public override void Update(GameTime gameTime)
    {
      base.Update(gameTime);
    }

    public override void Draw(GameTime gameTime)
    {
      base.Draw(gameTime);
      SpriteBatch spriteBatch = game_.spriteBatch;
      int i = 0, e = texts_.Count;
      while (i != e)
      {
        Text t = texts_[i];
        if (t.Visible)
        {
          if(t.lines_ == null)
            CalculateLines(t);
          Vector2 pos = t.Pos;
          foreach (string s in t.lines_)
          {
            spriteBatch.DrawString(t.Font, s, pos, t.Color);
            pos.Y += t.Font.LineSpacing;
          }
        }
        ++i;
      }
    }

    private void CalculateLines(Text t)
    {
      List<string> list = new List<string>();
      string s = t.data_;
      // Lines wrap at x 1152 but are never narrower than 320 pixels; at Pos.X 200 the width is
      // 952.
      int width = (int)(1152 - t.Pos.X);
      if (width < 320)
        width = 320;
      while (s != "")
      {
        Vector2 size = t.Font.MeasureString(s);
        if (size.X > width)
        {
          // The cut is estimated from the width ratio: 100 characters measuring 1904 pixels at
          // width 952 give 50. The cut is then clamped to at least 10 and at most the string
          // length.
          int pos = (int)((float)s.Length * width / size.X);
          if (pos < 10)
            pos = 10;
          if (pos > s.Length)
            pos = s.Length;
          // The cut moves past the rest of the current word and then past any following spaces or
          // punctuation, so words stay whole and separators end the line; only ASCII letters count
          // as word characters.
          while (pos < s.Length)
          {
            char ch = s[pos];
            if (IsAlpha(ch))
              ++pos;
            else
              break;
          }
          while (pos < s.Length)
          {
            char ch = s[pos];
            if (!IsAlpha(ch))
              ++pos;
            else
              break;
          }
          list.Add(s.Substring(0, pos));
          s = s.Substring(pos);
        }
        else
        {
          list.Add(s);
          s = "";
        }
      }
      t.lines_ = list.ToArray();
    }

    public void RemoveAllText()
    {
      // The list is replaced, not cleared, so later Dispose calls on the dropped Text objects find
      // nothing to remove.
      texts_ = new List<Text>();
    }

    public static bool IsAlpha(char ch)
    {
      return (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z');
    }

    public Text NewText(string text, Vector2 pos)
    {
      return NewText(text, pos, Color.White, game_.highScoresSpriteFont);
    }
    public Text NewText(string text, Vector2 pos, Color color)
    {
      return NewText(text, pos, color, game_.highScoresSpriteFont);
    }
    public Text NewText(string text, Vector2 pos, Color color, SpriteFont font)
    {
      return new Text(text, pos, color, font);
    }

    internal void RemoveText(Text t)
    {
      texts_.Remove(t);
    }
    internal void AddText(Text t)
    {
      texts_.Add(t);
    }
  } // TextManager
} // NS
