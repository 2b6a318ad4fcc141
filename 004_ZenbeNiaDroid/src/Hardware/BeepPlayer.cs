/*
 * Plays short sine-wave beeps through AudioTrack. Positive beeps use a higher base tone and
 * negative beeps a lower one. For repeated beeps, each beep steps 80 Hz away from the base.
 * PlayTone fills a 16-bit mono buffer and starts playback without waiting. A background task then
 * polls until playback ends and frees the track, so beeps can overlap and no caller blocks on
 * audio.
 */
using System;
using System.Threading.Tasks;
using Android.Media;
using ZenbeNia.Public.AppLogic.Hardware;

namespace ZenbeNia.Droid.Hardware
{
    internal class BeepPlayer : IBeepPlayer
    {
        const int SampleRate = 44100;
        const double PositiveBaseFrequency = 660; // E5 (higher tone for positive)
        const double NegativeBaseFrequency = 440; // A4 (lower tone for negative)
        const double FrequencyStep = 80; // Frequency increment for each consecutive beep
        public void PlayPositiveBeep(int durationMs = 200)
        {
            PlayTone(PositiveBaseFrequency, durationMs);
        }
        public void PlayNegativeBeep(int durationMs = 200)
        {
            PlayTone(NegativeBaseFrequency, durationMs);
        }
        /// <summary>
        /// A repeatCount of zero or less plays nothing. Three positive beeps use 660, 740 and 820
        /// Hz. Three negative beeps use 440, 360 and 280 Hz. Each later beep starts 300 ms after
        /// the one before (200 ms beep plus 100 ms break), and there is no wait after the last one.
        /// </summary>
        public async Task PlayRepeatedBeepsAsync(bool isPositive, int repeatCount, int beepDurationMs = 200, int breakDurationMs = 100)
        {
            double baseFrequency = isPositive ? PositiveBaseFrequency : NegativeBaseFrequency;

            for (int i = 0; i < repeatCount; i++)
            {
                double frequency = isPositive
                    ? baseFrequency + (i * FrequencyStep) // Wyższe tony dla pozytywnego dźwięku
                    : baseFrequency - (i * FrequencyStep); // Niższe tony dla negatywnego dźwięku

                PlayTone(frequency, beepDurationMs);

                // Czekanie na zakończenie dźwięku i przerwy między sygnałami
                if (i < repeatCount - 1)
                {
                    // PlayTone returns as soon as playback starts, so this delay is what keeps the
                    // beeps from overlapping.
                    await Task.Delay(beepDurationMs + breakDurationMs);
                }
            }
        }
        void PlayTone(double frequency, int durationMs)
        {
            // At 200 ms this gives 44100 × 200 / 1000 = 8820 samples, which is 17640 bytes. The
            // peak value is 0.8 × 32767 ≈ 26213.
            int numSamples = (int)(SampleRate * durationMs / 1000.0);
            short[] buffer = new short[numSamples];

            // Generowanie próbek sinusoidalnych
            for (int i = 0; i < numSamples; i++)
            {
                double sample = Math.Sin(2 * Math.PI * frequency * i / SampleRate);
                buffer[i] = (short)(sample * short.MaxValue * 0.8); // Zmniejszenie o 20% (wolumen 80%)
            }

            int bufferSizeInBytes = buffer.Length * sizeof(short);
            // Inicjalizacja AudioTrack
            var audioTrack = new AudioTrack.Builder()
                .SetAudioAttributes(new AudioAttributes.Builder()
                .SetUsage(AudioUsageKind.Alarm)
                .SetContentType(AudioContentType.Sonification)
                .Build())
                 .SetAudioFormat(new AudioFormat.Builder()
                .SetEncoding(Android.Media.Encoding.Pcm16bit)
                .SetSampleRate(SampleRate)
                .SetChannelMask(ChannelOut.Mono)
                .Build())
                .SetBufferSizeInBytes(bufferSizeInBytes)
                .SetTransferMode(global::Android.Media.AudioTrackMode.Static)
                .Build();
            audioTrack.Write(buffer, 0, buffer.Length);
            audioTrack.Play();
            // Discarded on purpose: the tone plays on while this method returns, and the task
            // cleans up the track.
            _ = ReleaseWhenFinishedAsync(audioTrack, numSamples, durationMs);
        }

        /// <summary>
        /// Waits one duration per loop until the track stops playing or the play head reaches the
        /// last sample. The finally block releases the native track even if Stop throws.
        /// </summary>
        async Task ReleaseWhenFinishedAsync(AudioTrack track, int numSamples, int durationMs)
        {
            try
            {
                do
                {
                    await Task.Delay(durationMs);
                }
                while (track.PlayState == PlayState.Playing && track.PlaybackHeadPosition < numSamples);
                track.Stop();
            }
            finally
            {
                track.Release();
                track.Dispose();
            }
        }

        /// <summary>
        /// Fire-and-forget forms with the default 200 ms beeps and 100 ms breaks.
        /// </summary>
        public void PlayNegative(int count)
        {
            _ = PlayRepeatedBeepsAsync(false, count);
        }

        public void PlayPositive(int count)
        {
            _= PlayRepeatedBeepsAsync(true, count);
        }
    }
}
