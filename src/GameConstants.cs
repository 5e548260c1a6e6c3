/*
 * Holds the screen height, 720 pixels, as a constant for the namespace.
 */
namespace Abduction
{
    public static class GameConstants
    {
        public const int SCREEN_HEIGHT = 720;
    }
}
