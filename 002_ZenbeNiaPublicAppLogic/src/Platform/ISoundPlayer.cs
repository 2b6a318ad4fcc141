/*
 * Plays a sound from raw bytes together with a fileKey string.
 */
namespace ZenbeNia.Public.AppLogic.Platform
{
    public interface ISoundPlayer
    {
        void Play(byte[] sound, string fileKey);
    }
}
