// Native layouts of the feature-extraction core that Module1 and the talmeTro wrappers point at.
// Each type has the size the code allocates for it (new/delete sizes); std.* are the standard
// library holders (unique_ptr, vector, list nodes, iterator tags) only reached through pointers.
using System.Runtime.InteropServices;

namespace cylerelFeatureExtraction
{
    /// <summary>Holder: unique_ptr to Impl.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct AdaptiveThreshold
    {
        /// <summary>Median/mean threshold over a sliding window of past values.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 96)]
        public unsafe struct Impl
        {
            public uint winSize;
            public uint count;
            public uint pos;
            public uint pad;
            public double sensitivity;
            public double* history;
            public double* sorted;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct ComplexDomain
    {
        [StructLayout(LayoutKind.Sequential, Size = 224)]
        public unsafe struct Impl
        {
            public Frame frame;
            public double* prevMag;
            public double* prevPhase;
            public double* prevPhase2;
            public double phaseDev;
            public double rectPhaseDev;
            public double rawCD;
            public double halfCD;
            public double prevCD;
            public double rawCDFlux;
            public double halfCDFlux;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct EnvelopeFollower
    {
        [StructLayout(LayoutKind.Sequential, Size = 64)]
        public unsafe struct Impl
        {
            public uint winSize;
            public uint hopSize;
            public double* input;
            public double noiseFloor;
            public double amplitude;
            public double energy;
            public double prevEnergy;
            public double energyDerivative;
            public double logEnergyDerivative;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct EventDetector
    {
        [StructLayout(LayoutKind.Sequential, Size = 128)]
        public unsafe struct Impl
        {
            public uint winSize;
            public uint hopSize;
            public uint minInterval;
            public uint sinceLast;
            public uint pos;
            public uint sinceHop;
            public double sensitivity;
            public double noiseFloor;
            public double* ring;
            public double* scratch;
            public EnvelopeFollower* envelope;
            public AdaptiveThreshold* threshold;
        }
    }

    /// <summary>Ring of columns (frames) of fixed height; the oldest column is overwritten first.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct FIFORingMatrix
    {
        [StructLayout(LayoutKind.Sequential, Size = 96)]
        public unsafe struct Impl
        {
            public uint columns;
            public uint rows;
            public uint overlap;
            public uint head;
            public double* data;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Noisiness
    {
        [StructLayout(LayoutKind.Sequential, Size = 120)]
        public unsafe struct Impl
        {
            public Frame frame;
            public double sensitivity;
            public uint cepstrumLength;
            public uint pad;
            public double noisiness;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PitchFollower
    {
        [StructLayout(LayoutKind.Sequential, Size = 232)]
        public unsafe struct Impl
        {
            public Frame frame;
            public double minFreq;
            public double maxFreq;
            public uint sampleRate;
            public uint pad;
            public double sensitivity;
            public double* nsdf;
            public double pitch;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct SpectralFlux
    {
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        public unsafe struct Impl
        {
            public Frame frame;
            public double* prevMag;
            public double hfc;
            public double raw;
            public double half;
            public double squared;
        }
    }

    /// <summary>
    /// Analysis frame shared by the spectral Impls: window, hop, input frame, windowed copy,
    /// spectrum (interleaved re/im) and magnitude, plus the FFT and window function.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Frame
    {
        public uint winSize;
        public uint hopSize;
        public uint fftSize;
        public uint pad;
        public double noiseFloor;
        public double* input;
        public double* spec;
        public double* mag;
        public cylerelFFT.Impl* fft;
        public WinFun.Impl* window;
        public double energy;
    }

    public struct cylerelFFT
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        public unsafe struct Impl
        {
            public uint size;
            public uint log2;
            public double* cosTable;
            public double* sinTable;
            public uint* bitRev;
        }
    }

    public struct WinFun
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        public unsafe struct Impl
        {
            public uint size;
            public uint pad;
            public double* coefs;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Utils
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct Impl { }
    }

    /// <summary>Time (int) at offset 0, value at offset 8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Event
    {
        public int time;
        public double value;
    }

    /// <summary>DurationMean at offset 0.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct Statistic
    {
        public double durationMean;
        public double durationVariance;
        public double valueMean;
        public double valueVariance;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Column { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct AmplitudeAnalysisSetting
    {
        public uint winSize;
        public uint hopSize;
        public double noiseFloor;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct NoisinessAnalysisSetting
    {
        public uint winSize;
        public uint hopSize;
        public double sensitivity;
        public double noiseFloor;
        public uint cepstrumLength;
    }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    public struct PitchAnalysisSetting
    {
        public uint winSize;
        public uint hopSize;
        public uint sampleRate;
        public double minFreq;
        public double maxFreq;
        public double sensitivity;
        public double noiseFloor;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct EventDetectionAnalysisSetting
    {
        public uint winSize;
        public uint hopSize;
        public double sensitivity;
        public uint minInterval;
        public double noiseFloor;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct EntropyAnalysisSetting
    {
        public uint winSize;
        public uint hopSize;
        public double noiseFloor;
    }

    /// <summary>Holds an EventDetector whose event spacing gives the tempo.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    public unsafe struct BeatTracker
    {
        public EventDetector detector;
        public uint sampleRate;
        public uint hopSize;
        public double minBPM;
        public double maxBPM;
        public double bpm;
        public double lastBeat;
        public double time;
    }

    public struct s
    {
        public struct __l2
        {
            [StructLayout(LayoutKind.Sequential, Size = 1)]
            public struct el { }
        }
    }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Container_proxy { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Exact_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _General_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Iterator_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _One_then_variadic_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Really_trivial_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Ref_count_base { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Trivially_copyable_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Unused_parameter { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Zero_then_variadic_args_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct piecewise_construct_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct random_access_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct exception_ptr { }
    // iterator/allocator tags
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct y { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct bh { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct fa { }
    // vectors: first, last, end
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct bi { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct bk { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ek { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct go { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct es { [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Bxty { } }
    public struct q { public struct __l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ei { } } }
    // pointer-sized holders, iterators, allocators and pair/compressed-pair bases
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct br { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bs { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct bx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ca { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ch { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ci { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct cj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ck { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ct { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct da { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct db { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct de { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct df { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct di { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ds { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct du { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct dz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ej { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct em { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct en { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct eo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct eq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct eu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ev { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ew { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ey { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fe { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fr { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct ft { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct fy { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct fz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ga { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct gb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct gc { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct gd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ge { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct gf { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct gg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gh { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct gi { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct gj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct gm { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct gn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gv { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct gw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct gx { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct gy { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct gz { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct ha { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hc { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct hd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct he { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hg { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct hh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hk { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hl { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hm { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hn { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ho { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hp { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct hq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hs { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ht { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct hw { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hx { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct hy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ik { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct im { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct io { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ip { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct iq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ir { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct it { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct iu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct iv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct iw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ix { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct iy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct iz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ja { }
}

/// <summary>Copy of an exception's message (what, do-free flag).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __std_exception_data { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct _s__ThrowInfo { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _EXCEPTION_POINTERS { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct type_info { }

/// <summary>Peak picker state (stateless: everything is passed per call).</summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct FindPeaks { }

/// <summary>gcroot&lt;string&gt;: a GCHandle stored as a 64-bit integer.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ni { }

internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized,
}

namespace b
{
    internal enum Progress
    {
        NotStarted,
        Started,
        Finished,
    }

    /// <summary>Load context: holds the gcroot of the current stage message.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LanguageSupport { }

    internal class ModuleLoadException : System.Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public System.Exception NestedException { get; }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }

    /// <summary>Runs the registered handlers when the domain unloads or the process exits.</summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        internal void AddHandler(System.EventHandler handler)
        {
            System.AppDomain.CurrentDomain.DomainUnload += handler;
            System.AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }

    internal class ThisModule { }
}
