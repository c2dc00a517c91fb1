/*
 * Plays an embedded sound on a background thread. Playback starts only when no earlier playback
 * thread is still alive, so a request made during playback is dropped rather than queued.
 */
using System.IO;
using System.Media;
using System.Threading;

namespace BelveLia.Utils
{
    public class AudioUtils
    {
        private static Thread PlaySoundThread;

        public static void PlayWeShallSailTogether() {
            PlaySound(Properties.Resources.WeShallSaillTogether);
        }

        private static void PlaySound(UnmanagedMemoryStream sound) {
            if (PlaySoundThread == null || !PlaySoundThread.IsAlive) {
                PlaySoundThread = new Thread(() => PlaySoundCallback(sound));
                PlaySoundThread.Name = "SoundPlayerLoop";
                PlaySoundThread.IsBackground = true;
                PlaySoundThread.Start();                
            }
        }

        private static void PlaySoundCallback(UnmanagedMemoryStream sound) {
            var player = new SoundPlayer(sound);
            // PlaySync blocks this worker until the sound ends, which keeps IsAlive true for that
            // whole time.
            player.PlaySync();
            PlaySoundThread.Abort();
        }
    }
}
