using System;
using System.Runtime.InteropServices; 

using Gebaerdenschule.Data;

namespace Gebaerdenschule {
    /// <summary>
    /// Stellt Methoden zum abspielen von Wav-Dateien bereit.
    /// </summary>
    static class SoundPlayer {

        public static int SND_ASYNC = 0x0001;         // non blocking call the sound being played in the background
        public static int SND_FILENAME = 0x00020000;  // filename
        public static int SND_PURGE = 0x0040;         // stop all sounds with this argument


        /// <summary>
        /// Win32 PlaySound from winmm. The second argument is the module handle, which is always 0
        /// here because sounds are read from files and not from resources.
        /// </summary>
        [DllImport("WinMM.dll", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(String fname, int Mod, int flag);

        /// <summary>
        /// Play a sound file (after the file has been selected by OpenFileDialog or similar)
        /// </summary>
        /// <param name="fname">Filename</param>
        /// <param name="SoundFlags">Sound flags</param>
        public static void Play(String fname, int SoundFlags) {
            PlaySound(fname, 0, SoundFlags);
        }

        /// <summary>
        /// Stops playing sound.
        /// </summary>
        public static void StopPlay() {
            // Passing null as the sound name stops the waveform sound that is currently playing.
            PlaySound(null, 0, SND_PURGE);
        }


        public static void playSoundFile(Gebaerde gebaerde) {
            // SND_ASYNC returns at once, and SND_FILENAME makes the path be read as a file name.
            // Starting a new sound replaces one that is still playing.
            SoundPlayer.Play(gebaerde.getSoundFilePath(),(SND_ASYNC | SND_FILENAME));
        }
    }
}
