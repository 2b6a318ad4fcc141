// A plain stand-in of the Android host for compiling here: the android.media classes of Mono.Android.
// There is no audio output here: a player keeps its source and a track the samples written to it; no sound is made.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Media
{
    /// <summary>Preparing finishes at once and raises Prepared.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        public string DataSource { get; private set; }
        public bool IsPlaying { get; private set; }
        public event EventHandler Prepared;
        public void SetDataSource(string path) => DataSource = path;
        public void PrepareAsync() => Prepared?.Invoke(this, EventArgs.Empty);
        public void Start() => IsPlaying = true;
    }

    public enum Encoding { Pcm16bit = 2 }
    public enum AudioTrackMode { Static = 0, Stream = 1 }
    public enum AudioUsageKind { Alarm = 4 }
    public enum AudioContentType { Sonification = 4 }
    [Flags]
    public enum ChannelOut { Mono = 4 }

    public class AudioAttributes : Java.Lang.Object
    {
        public AudioUsageKind Usage { get; private set; }
        public AudioContentType ContentType { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly AudioAttributes _a = new AudioAttributes();
            public Builder SetUsage(AudioUsageKind usage) { _a.Usage = usage; return this; }
            public Builder SetContentType(AudioContentType contentType) { _a.ContentType = contentType; return this; }
            public AudioAttributes Build() => _a;
        }
    }

    public class AudioFormat : Java.Lang.Object
    {
        public Encoding Encoding { get; private set; }
        public int SampleRate { get; private set; }
        public ChannelOut ChannelMask { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly AudioFormat _f = new AudioFormat();
            public Builder SetEncoding(Encoding encoding) { _f.Encoding = encoding; return this; }
            public Builder SetSampleRate(int sampleRate) { _f.SampleRate = sampleRate; return this; }
            public Builder SetChannelMask(ChannelOut channelMask) { _f.ChannelMask = channelMask; return this; }
            public AudioFormat Build() => _f;
        }
    }

    public class AudioTrack : Java.Lang.Object
    {
        public AudioAttributes Attributes { get; private set; }
        public AudioFormat Format { get; private set; }
        public int BufferSizeInBytes { get; private set; }
        public AudioTrackMode Mode { get; private set; }
        public List<short> Samples { get; } = new List<short>();
        public bool Playing { get; private set; }

        public int Write(short[] audioData, int offsetInShorts, int sizeInShorts)
        {
            Samples.AddRange(new ArraySegment<short>(audioData, offsetInShorts, sizeInShorts));
            return sizeInShorts;
        }

        public void Play() => Playing = true;

        public class Builder : Java.Lang.Object
        {
            readonly AudioTrack _t = new AudioTrack();
            public Builder SetAudioAttributes(AudioAttributes attributes) { _t.Attributes = attributes; return this; }
            public Builder SetAudioFormat(AudioFormat format) { _t.Format = format; return this; }
            public Builder SetBufferSizeInBytes(int bufferSizeInBytes) { _t.BufferSizeInBytes = bufferSizeInBytes; return this; }
            public Builder SetTransferMode(AudioTrackMode mode) { _t.Mode = mode; return this; }
            public AudioTrack Build() => _t;
        }
    }
}
