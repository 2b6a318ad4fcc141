using System.IO;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Platform
{
    /// <summary>
    /// Plays a WAV sound, kept under the data folder by its key so it is written only once.
    /// </summary>
    class SoundPlayer : ISoundPlayer
    {
        public void Play(byte[] sound, string fileKey)
        {
            var path = Path.Combine(DataStorage.Directory, fileKey);
            if (!File.Exists(path))
            {
                File.WriteAllBytes(path, sound);
            }

            new System.Media.SoundPlayer(path).Play();
        }
    }
}
