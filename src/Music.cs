/*
 * Plays background music through the global MediaPlayer and maps five-step volume levels onto
 * MediaPlayer and onto an XACT AudioCategory. Play, Pause, Stop and Resume only record a requested
 * state. Update, called repeatedly, compares that request with MediaPlayer.State and issues Pause,
 * Stop or Resume when they differ. SetSong chooses a track and starts it at once. The volume
 * setters must be called again after either volume level property changes, because the properties
 * alone do not apply anything.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Abduction
{
    public class Music
    {

        #region Fields and Properties

        /// <summary>
        /// The current play state of the music
        /// </summary>
        private PlayState currentPlayState;
        /// <summary>
        /// The songs are static and shared by all instances, and each construction loads and
        /// overwrites them.
        /// </summary>
        private static Song levelMusic1;
        private static Song levelMusic2;
        private static Song levelMusic3;
        private static Song levelMusic4;
        private static Song levelMusic5;
        private static Song introMusic;
        /// <summary>
        /// Holds MediaPlayer.State as it was at the end of the last Update.
        /// </summary>
        private MediaState previousMediaState;
        private Song currentPlayingSong;
        /// <summary>
        /// Latches true when Playing is requested but the player is not playing. It is cleared by
        /// Play, Stop, Pause and Resume.
        /// </summary>
        private bool mediaChanged;

        public enum VolumeLevel
        {
            Off = 0,
            One,
            Two,
            Three,
            Four,
            Five
        }

        public VolumeLevel CurrentMusicVolumeLevel { get; set; }
        public VolumeLevel CurrentSoundEffectVolumeLevel { get; set; }

        public enum PlayState
        {
            Playing = 1,
            Paused,
            Stopped,
            Resume,
        }

        public PlayState CurrentPlayState
        {
            get { return currentPlayState; }
            set { currentPlayState = value; }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// With IsRepeating set, the chosen song loops. The constructor records Stopped as the
        /// state without calling MediaPlayer.Stop. The first song starts only when SetSong is
        /// called.
        /// </summary>
        public Music(ContentManager content)
        {
            // Set the background music settings
            MediaPlayer.IsRepeating = true;
            MediaPlayer.IsShuffled = false;
            CurrentMusicVolumeLevel = VolumeLevel.Two;
            CurrentSoundEffectVolumeLevel = VolumeLevel.Three;
            SetMusicVolume();
            levelMusic1 = content.Load<Song>("Audio\\Funkorama");
            levelMusic2 = content.Load<Song>("Audio\\ColdFunk");
            levelMusic3 = content.Load<Song>("Audio\\NeoWestern");
            levelMusic4 = content.Load<Song>("Audio\\Hotrock");
            levelMusic5 = content.Load<Song>("Audio\\CoolHardFacts");
            introMusic = content.Load<Song>("Audio\\Intro");
            CurrentPlayState = PlayState.Stopped;
            mediaChanged = false;
            previousMediaState = MediaState.Stopped;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Levels 1 to 5 pick the level songs and 6 picks the intro. Any other number keeps
        /// whichever song was chosen last. The player is stopped and the song restarted from the
        /// beginning. The request ends as Playing, so the next Update does not stop it.
        /// mediaChanged is not cleared here.
        /// </summary>
        public void SetSong(int levelNumber)
        {
            switch (levelNumber)
            {
                case(1): currentPlayingSong = levelMusic1;
                    break;
                case(2): currentPlayingSong = levelMusic2;
                    break;
                case (3): currentPlayingSong = levelMusic3;
                    break;
                case (4): currentPlayingSong = levelMusic4;
                    break;
                case (5): currentPlayingSong = levelMusic5;
                    break;
                case (6): currentPlayingSong = introMusic;
                    break;
            }
            CurrentPlayState = Music.PlayState.Stopped;
            MediaPlayer.Stop();
            CurrentPlayState = Music.PlayState.Playing;
            MediaPlayer.Play(currentPlayingSong);

        }

        /// <summary>
        /// Off maps to 0, then 0.1, 0.25, 0.5, 0.75 and 1.0 for levels One to Five.
        /// </summary>
        public void SetMusicVolume()
        {
            switch (CurrentMusicVolumeLevel)
            {
                case VolumeLevel.Off:
                    MediaPlayer.Volume = 0.0f;
                    break;
                case VolumeLevel.One:
                    MediaPlayer.Volume = 0.1f;
                    break;
                case VolumeLevel.Two:
                    MediaPlayer.Volume = 0.25f;
                    break;
                case VolumeLevel.Three:
                    MediaPlayer.Volume = 0.5f;
                    break;
                case VolumeLevel.Four:
                    MediaPlayer.Volume = 0.75f;
                    break;
                case VolumeLevel.Five:
                    MediaPlayer.Volume = 1.0f;
                    break;
            }
        }

        /// <summary>
        /// Sound effects use a different scale from music. Three gives 1.0, and Four and Five give
        /// 1.5 and 2.0.
        /// </summary>
        public void SetSoundEffectVolume(AudioCategory soundEffectCategory)
        {
            switch (CurrentSoundEffectVolumeLevel)
            {
                case VolumeLevel.Off:
                    soundEffectCategory.SetVolume(0.0f);
                    break;
                case VolumeLevel.One:
                    soundEffectCategory.SetVolume(0.1f);
                    break;
                case VolumeLevel.Two:
                    soundEffectCategory.SetVolume(0.5f);
                    break;
                case VolumeLevel.Three:
                    soundEffectCategory.SetVolume(1.0f);
                    break;
                case VolumeLevel.Four:
                    soundEffectCategory.SetVolume(1.5f);
                    break;
                case VolumeLevel.Five:
                    soundEffectCategory.SetVolume(2.0f);
                    break;
            }
        }

        /// <summary>
        /// Each branch acts only when MediaPlayer.State differs from the request, so calling this
        /// every frame repeats no Pause or Stop.
        /// </summary>
        public void Update()
        {
            bool update;
            // Set the background music play settings
            switch (CurrentPlayState)
            {
                case PlayState.Playing:
                    // The Playing branch never calls MediaPlayer.Play. It only sets mediaChanged,
                    // because starting a track is left to SetSong.
                    update = (MediaPlayer.State == MediaState.Playing || mediaChanged);
                    if (!update)
                    {
                        mediaChanged = true;
                    }
                    break;
                case PlayState.Paused:
                    update = (MediaPlayer.State == MediaState.Paused);
                    if (!update)
                    {
                        MediaPlayer.Pause();
                    }
                    break;
                case PlayState.Stopped:
                    update = (MediaPlayer.State == MediaState.Stopped);
                    if (!update)
                    {
                        MediaPlayer.Stop();
                    }
                    break;
                case PlayState.Resume:
                    // After a successful Resume the request becomes Playing, so later updates use
                    // the Playing branch. If the player is already playing, the request stays
                    // Resume and is checked again next time.
                    update = (MediaPlayer.State == MediaState.Playing);
                    if (!update)
                    {
                        MediaPlayer.Resume();
                        CurrentPlayState = PlayState.Playing;
                    }
                    break;
            }
            previousMediaState = MediaPlayer.State;
        }

        #endregion

        /// <summary>
        /// Clearing mediaChanged lets the Playing branch latch again if the player stops.
        /// </summary>
        public void Play()
        {
            CurrentPlayState = Music.PlayState.Playing;
            mediaChanged = false;
        }

        public void Stop()
        {
            CurrentPlayState = PlayState.Stopped;
            mediaChanged = false;
        }

        public void Pause()
        {
            CurrentPlayState = PlayState.Paused;
            mediaChanged = false;
        }

        public void Resume()
        {
            CurrentPlayState = PlayState.Resume;
            mediaChanged = false;
        }

    }
}
