/*
 * Plays a sound by writing its bytes once to a cache file named by fileKey, then preparing a new
 * MediaPlayer on that file asynchronously and starting it when ready.
 */
using System.IO;
using Android.Media;
using ZenbeNia.Public.AppLogic.Platform;
using Xamarin.Essentials;

namespace ZenbeNia.Droid.Platform
{
    class SoundPlayer : ISoundPlayer
    {
        public void Play(byte[] sound, string fileKey)
        {
            var path = Path.Combine(FileSystem.CacheDirectory, fileKey);

            // An existing file with the same key is reused as it is, even when the new bytes
            // differ.
            if (!File.Exists(path))
            {
                File.WriteAllBytes(path, sound);
            }

            var player = new MediaPlayer();

            player.Prepared += (s, e) =>
            {
                player.Start();
            };

            // Completion also follows a playback error, so the native player is freed either way.
            player.Completion += (s, e) =>
            {
                player.Release();
            };

            player.SetDataSource(path);

            player.PrepareAsync();
        }
    }
}
