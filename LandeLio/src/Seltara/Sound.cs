/*
 * Plays sound files asynchronously through the Windows CE PlaySound API, either once or looping,
 * and stops playback by passing a null sound.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltara
{
    class Sound
    {
        [DllImport("coredll")]
        static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);
        /// <summary>
        /// The methods below use only SND_ASYNC, SND_LOOP and SND_FILENAME.
        /// </summary>
        [Flags]
        enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_MEMORY = 0x0004,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
        }

        public static void PlayOnce(string strFileName)
        {
            PlaySound(strFileName, IntPtr.Zero,
                PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);

        }
        /// <summary>
        /// Keeps looping until Silence or another PlaySound call replaces it.
        /// </summary>
        public static void PlayContinuous(string strFileName)
        {
            PlaySound(strFileName, IntPtr.Zero,
                PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
        }
        public static void Silence()
        {
            // A null sound name stops whatever this API is currently playing.
            PlaySound(null, IntPtr.Zero,
                PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
        }
    }
}
