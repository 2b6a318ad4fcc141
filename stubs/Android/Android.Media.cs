// A plain stand-in of the Android host for compiling here: the android.media classes of Mono.Android.
// There is no audio output here: a player or track takes its source or samples and no sound is made.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Media
{
    /// <summary>Preparing finishes at once and raises Prepared; playing finishes at once and raises Completion.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        public event EventHandler Prepared;
        public event EventHandler Completion;
        public void SetDataSource(string path) { }
        public void PrepareAsync() => Prepared?.Invoke(this, EventArgs.Empty);
        public void Start() => Completion?.Invoke(this, EventArgs.Empty);
        public void Release() { }
    }

    public enum Encoding { Pcm16bit = 2 }
    public enum AudioTrackMode { Static = 0 }
    public enum AudioUsageKind { Alarm = 4 }
    public enum AudioContentType { Sonification = 4 }
    [Flags]
    public enum ChannelOut { Mono = 4 }

    public class AudioAttributes : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly AudioAttributes _attributes = new AudioAttributes();
            public Builder SetUsage(AudioUsageKind usage) { return this; }
            public Builder SetContentType(AudioContentType contentType) { return this; }
            public AudioAttributes Build() => _attributes;
        }
    }

    public class AudioFormat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly AudioFormat _format = new AudioFormat();
            public Builder SetEncoding(Encoding encoding) { return this; }
            public Builder SetSampleRate(int sampleRate) { return this; }
            public Builder SetChannelMask(ChannelOut channelMask) { return this; }
            public AudioFormat Build() => _format;
        }
    }

    public enum PlayState { Stopped = 1, Paused = 2, Playing = 3 }

    /// <summary>Playing finishes at once: the head stands at the end of what was written.</summary>
    public class AudioTrack : Java.Lang.Object
    {
        int _written;

        public PlayState PlayState { get; private set; } = PlayState.Stopped;
        public int PlaybackHeadPosition => PlayState == PlayState.Stopped ? 0 : _written;

        public int Write(short[] audioData, int offsetInShorts, int sizeInShorts)
        {
            _written += sizeInShorts;
            return sizeInShorts;
        }

        public void Play() => PlayState = PlayState.Playing;
        public void Stop() => PlayState = PlayState.Stopped;
        public void Release() => PlayState = PlayState.Stopped;

        public class Builder : Java.Lang.Object
        {
            readonly AudioTrack _track = new AudioTrack();
            public Builder SetAudioAttributes(AudioAttributes attributes) { return this; }
            public Builder SetAudioFormat(AudioFormat format) { return this; }
            public Builder SetBufferSizeInBytes(int bufferSizeInBytes) { return this; }
            public Builder SetTransferMode(AudioTrackMode mode) { return this; }
            public AudioTrack Build() => _track;
        }
    }
}
