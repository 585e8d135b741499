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
        /// <summary>Median threshold over a sliding window of past values.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 96)]
        public unsafe struct Impl
        {
            /// <summary>
            /// In field order, winSize, count, pos and pad take offsets 0 to 15, sensitivity 16,
            /// history 24 and sorted 32, so the named fields end at byte 40 of the 96 declared; the
            /// remaining bytes have no field and can only be read by offset from the Impl address.
            /// </summary>
            public uint winSize;
            public uint count;
            public uint pos;
            public uint pad;
            public double sensitivity;
            /// <summary>
            /// history and sorted hold only addresses, so copying an Impl by value copies the two
            /// pointers, not the buffers, and both copies then refer to the same memory.
            /// </summary>
            public double* history;
            public double* sorted;
        }
    }

    /// <summary>
    /// The holder declares 16 bytes and no fields, twice the 8 bytes of the AdaptiveThreshold,
    /// EventDetector and FIFORingMatrix holders.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct ComplexDomain
    {
        /// <summary>
        /// Frame takes offsets 0 to 71 in a 64-bit process, the three pointers 72 to 95, and the
        /// seven doubles from phaseDev to halfCDFlux 96 to 151; bytes 152 to 223 have no field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 224)]
        public unsafe struct Impl
        {
            /// <summary>
            /// Frame is embedded by value, not by pointer, so adding or resizing a Frame field
            /// moves every later field here and in Noisiness, PitchFollower and SpectralFlux.
            /// </summary>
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

    /// <summary>
    /// Also a 16-byte holder with no fields; EventDetector.Impl refers to this holder type through
    /// its envelope pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct EnvelopeFollower
    {
        /// <summary>
        /// The fields fill the declared 64 bytes exactly: winSize 0, hopSize 4, input 8, noiseFloor
        /// 16, and amplitude through logEnergyDerivative at 24, 32, 40, 48 and 56, so any added
        /// field makes the struct larger than 64 bytes.
        /// </summary>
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

    /// <summary>
    /// This 8-byte holder is also the first field of BeatTracker, so a BeatTracker address is the
    /// address of its EventDetector holder.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct EventDetector
    {
        /// <summary>
        /// The six uints take offsets 0 to 23, sensitivity and noiseFloor 24 and 32, and the four
        /// pointers 40, 48, 56 and 64, ending at byte 72 of the declared 128.
        /// </summary>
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
            /// <summary>
            /// envelope and threshold are typed as pointers to the holder structs, not to their
            /// Impl types, so an Impl is not reached directly through these fields.
            /// </summary>
            public EnvelopeFollower* envelope;
            public AdaptiveThreshold* threshold;
        }
    }

    /// <summary>Ring of columns (frames) of fixed height; the oldest column is overwritten first.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct FIFORingMatrix
    {
        /// <summary>
        /// columns, rows, overlap and head fill offsets 0 to 15 and data sits at 16, so the named
        /// part ends at byte 24 of 96.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 96)]
        public unsafe struct Impl
        {
            public uint columns;
            public uint rows;
            public uint overlap;
            /// <summary>
            /// head is a uint, so decrementing it at 0 wraps to uint.MaxValue instead of becoming
            /// -1.
            /// </summary>
            public uint head;
            public double* data;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Noisiness
    {
        /// <summary>
        /// After the 72-byte Frame, sensitivity is at 72, cepstrumLength at 80 and pad at 84, which
        /// puts noisiness at 88; the fields end at byte 96 of the declared 120.
        /// </summary>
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
        /// <summary>
        /// After Frame come minFreq 72, maxFreq 80, sampleRate 88, pad 92, sensitivity 96, nsdf 104
        /// and pitch 112, ending at byte 120 of the declared 232.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 232)]
        public unsafe struct Impl
        {
            public Frame frame;
            public double minFreq;
            public double maxFreq;
            public uint sampleRate;
            /// <summary>
            /// Sequential layout would align sensitivity to 96 even without pad, so deleting pad
            /// moves nothing, but moving sampleRate elsewhere would shift the doubles around it.
            /// </summary>
            public uint pad;
            public double sensitivity;
            public double* nsdf;
            public double pitch;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct SpectralFlux
    {
        /// <summary>
        /// prevMag follows Frame at 72, and hfc, raw, half and squared take 80, 88, 96 and 104,
        /// ending at byte 112 of 192.
        /// </summary>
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
        /// <summary>
        /// Frame declares no Size, so its size comes from its fields: four uints in 16 bytes,
        /// noiseFloor at 16, five pointers from 24 to 63 and energy at 64, 72 bytes in a 64-bit
        /// process; a different pointer size changes it and shifts every Impl that embeds it.
        /// </summary>
        public uint winSize;
        public uint hopSize;
        public uint fftSize;
        /// <summary>
        /// pad brings noiseFloor to offset 16, where alignment of the double would place it anyway.
        /// </summary>
        public uint pad;
        public double noiseFloor;
        public double* input;
        public double* spec;
        public double* mag;
        /// <summary>
        /// fft and window point straight at the Impl types of cylerelFFT and WinFun, unlike the
        /// holder-typed pointers in EventDetector.Impl.
        /// </summary>
        public cylerelFFT.Impl* fft;
        public WinFun.Impl* window;
        public double energy;
    }

    /// <summary>
    /// cylerelFFT has no fields or declared Size and takes one byte; here it only scopes the Impl
    /// that Frame.fft points at.
    /// </summary>
    public struct cylerelFFT
    {
        /// <summary>
        /// size at 0 and log2 at 4, then cosTable, sinTable and bitRev at 8, 16 and 24, ending at
        /// byte 32 of 48.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        public unsafe struct Impl
        {
            public uint size;
            public uint log2;
            public double* cosTable;
            public double* sinTable;
            /// <summary>
            /// bitRev is uint*, so its entries are 4 bytes while the two tables hold 8-byte
            /// doubles; the same index steps 4 bytes in one and 8 in the others.
            /// </summary>
            public uint* bitRev;
        }
    }

    /// <summary>
    /// Like cylerelFFT, WinFun has no fields of its own and scopes the Impl that Frame.window
    /// points at.
    /// </summary>
    public struct WinFun
    {
        /// <summary>
        /// size at 0, pad at 4, coefs at 8, ending at byte 16 of the declared 48.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        public unsafe struct Impl
        {
            public uint size;
            public uint pad;
            public double* coefs;
        }
    }

    /// <summary>
    /// Both the 8-byte Utils and its 16-byte Impl declare no fields, so nothing inside either can
    /// be read by name.
    /// </summary>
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
        /// <summary>
        /// time is a 4-byte int, so bytes 4 to 7 are alignment padding before value; reading time
        /// as a 64-bit integer would take those bytes as well.
        /// </summary>
        public int time;
        public double value;
    }

    /// <summary>DurationMean at offset 0.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct Statistic
    {
        /// <summary>
        /// The four doubles fill the 32 bytes exactly, with durationVariance at 8, valueMean at 16
        /// and valueVariance at 24.
        /// </summary>
        public double durationMean;
        public double durationVariance;
        public double valueMean;
        public double valueVariance;
    }

    /// <summary>
    /// Column declares 8 bytes and no fields; it can be stored or passed by value but has no
    /// members to read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Column { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct AmplitudeAnalysisSetting
    {
        /// <summary>
        /// winSize 0, hopSize 4 and noiseFloor 8 fill 16 bytes exactly; EntropyAnalysisSetting has
        /// the identical layout field for field.
        /// </summary>
        public uint winSize;
        public uint hopSize;
        public double noiseFloor;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct NoisinessAnalysisSetting
    {
        /// <summary>
        /// winSize 0, hopSize 4, sensitivity 8, noiseFloor 16 and cepstrumLength 24; bytes 28 to 31
        /// are padding up to the 8-byte alignment.
        /// </summary>
        public uint winSize;
        public uint hopSize;
        public double sensitivity;
        public double noiseFloor;
        public uint cepstrumLength;
    }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    public struct PitchAnalysisSetting
    {
        /// <summary>
        /// The three uints take 0 to 11, four padding bytes put minFreq at 16, and maxFreq,
        /// sensitivity and noiseFloor follow at 24, 32 and 40; the order differs from
        /// PitchFollower.Impl, so values move between them by field name, not as one block.
        /// </summary>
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
        /// <summary>
        /// minInterval sits between the two doubles at 16, with padding up to noiseFloor at 24; in
        /// EventDetector.Impl it is among the leading uints, so the two layouts do not line up.
        /// </summary>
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
        /// <summary>
        /// detector is the 8-byte holder at 0, sampleRate and hopSize take 8 to 15, and the five
        /// doubles 16 to 55, leaving 16 of the declared 72 bytes without a field.
        /// </summary>
        public EventDetector detector;
        /// <summary>
        /// Both are uints, so a per-hop duration taken as hopSize / sampleRate in integer
        /// arithmetic gives 0 for 512 / 44100; it has to be computed in floating point.
        /// </summary>
        public uint sampleRate;
        public uint hopSize;
        public double minBPM;
        public double maxBPM;
        public double bpm;
        public double lastBeat;
        public double time;
    }

    /// <summary>
    /// s and __l2 have no fields; the nested el declares one byte, the size an empty struct gets
    /// anyway.
    /// </summary>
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
    /// <summary>
    /// Empty structs like this take one byte in C# and carry no data.
    /// </summary>
    public struct _Container_base0 { }
    /// <summary>
    /// The single IntPtr makes this 8 bytes in a 64-bit process and 4 in a 32-bit one.
    /// </summary>
    public struct _Container_base12 { System.IntPtr p0; }
    public struct _Container_proxy { System.IntPtr p0; System.IntPtr p1; }
    public struct _Exact_args_t { }
    public struct _General_ptr_iterator_tag { }
    public struct _Iterator_base0 { }
    public struct _Iterator_base12 { System.IntPtr p0; System.IntPtr p1; }
    public struct _One_then_variadic_args_t { }
    public struct _Really_trivial_ptr_iterator_tag { }
    /// <summary>
    /// Two IntPtr fields, 16 bytes in a 64-bit process.
    /// </summary>
    public struct _Ref_count_base { System.IntPtr p0; System.IntPtr p1; }
    public struct _Trivially_copyable_ptr_iterator_tag { }
    public struct _Unused_parameter { }
    public struct _Zero_then_variadic_args_t { }
    public struct piecewise_construct_t { }
    public struct random_access_iterator_tag { }
    public struct exception_ptr { System.IntPtr p0; }
    // iterator/allocator tags
    public struct y { }
    public struct bh { }
    public struct fa { }
    // vectors: first, last, end
    public struct bi { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct bk { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct ek { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct go { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    /// <summary>
    /// es declares 32 bytes and no fields of its own; the nested _Bxty (two IntPtr fields) is a
    /// separate type, not a field of es.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct es { public struct _Bxty { System.IntPtr p0; System.IntPtr p1; } }
    /// <summary>
    /// The only data here is the single IntPtr in the innermost ei; q and __l2 have no fields.
    /// </summary>
    public struct q { public struct __l2 { public struct ei { System.IntPtr p0; } } }
    // pointer-sized holders, iterators, allocators and pair/compressed-pair bases
    public struct bj { System.IntPtr p0; }
    public struct bl { System.IntPtr p0; }
    public struct bm { System.IntPtr p0; }
    public struct bn { System.IntPtr p0; }
    public struct bo { System.IntPtr p0; }
    public struct bp { System.IntPtr p0; }
    public struct bq { System.IntPtr p0; }
    public struct br { System.IntPtr p0; }
    public struct bs { System.IntPtr p0; }
    public struct bt { System.IntPtr p0; }
    public struct bu { System.IntPtr p0; }
    public struct bv { System.IntPtr p0; }
    public struct bw { System.IntPtr p0; }
    public struct bx { System.IntPtr p0; }
    public struct ca { System.IntPtr p0; }
    public struct cf { System.IntPtr p0; }
    public struct cg { System.IntPtr p0; }
    public struct ch { System.IntPtr p0; }
    /// <summary>
    /// ci and cj hold two IntPtr fields each, unlike the single-pointer structs around them.
    /// </summary>
    public struct ci { System.IntPtr p0; System.IntPtr p1; }
    public struct cj { System.IntPtr p0; System.IntPtr p1; }
    public struct ck { System.IntPtr p0; }
    public struct cl { System.IntPtr p0; }
    public struct cm { System.IntPtr p0; }
    public struct ct { System.IntPtr p0; }
    public struct cu { System.IntPtr p0; }
    public struct cv { System.IntPtr p0; }
    public struct cw { System.IntPtr p0; }
    public struct cy { System.IntPtr p0; }
    public struct cz { System.IntPtr p0; }
    public struct da { System.IntPtr p0; }
    public struct db { System.IntPtr p0; }
    public struct dc { System.IntPtr p0; }
    public struct dd { System.IntPtr p0; }
    public struct de { System.IntPtr p0; }
    public struct df { System.IntPtr p0; }
    public struct dg { System.IntPtr p0; }
    public struct dh { System.IntPtr p0; }
    public struct di { System.IntPtr p0; }
    public struct dj { System.IntPtr p0; }
    public struct dk { System.IntPtr p0; }
    public struct dl { System.IntPtr p0; }
    public struct dm { System.IntPtr p0; }
    public struct dn { System.IntPtr p0; }
    public struct dp { System.IntPtr p0; }
    public struct dq { System.IntPtr p0; }
    public struct ds { System.IntPtr p0; }
    public struct dt { System.IntPtr p0; }
    public struct du { System.IntPtr p0; }
    public struct dv { System.IntPtr p0; }
    public struct dw { System.IntPtr p0; }
    public struct dx { System.IntPtr p0; }
    public struct dy { System.IntPtr p0; }
    public struct dz { System.IntPtr p0; }
    public struct ej { System.IntPtr p0; }
    public struct em { System.IntPtr p0; }
    public struct en { System.IntPtr p0; }
    public struct eo { System.IntPtr p0; }
    public struct eq { System.IntPtr p0; }
    public struct eu { System.IntPtr p0; }
    public struct ev { System.IntPtr p0; }
    public struct ew { System.IntPtr p0; }
    public struct ey { System.IntPtr p0; }
    public struct fb { System.IntPtr p0; }
    public struct fc { System.IntPtr p0; }
    public struct fd { System.IntPtr p0; }
    public struct fe { System.IntPtr p0; }
    public struct fj { System.IntPtr p0; }
    public struct fk { System.IntPtr p0; }
    public struct fl { System.IntPtr p0; }
    public struct fm { System.IntPtr p0; }
    public struct fp { System.IntPtr p0; }
    public struct fq { System.IntPtr p0; }
    public struct fr { System.IntPtr p0; }
    public struct ft { }
    public struct fu { System.IntPtr p0; }
    public struct fx { System.IntPtr p0; }
    public struct fy { System.IntPtr p0; System.IntPtr p1; }
    public struct fz { System.IntPtr p0; System.IntPtr p1; }
    public struct ga { System.IntPtr p0; System.IntPtr p1; }
    public struct gb { System.IntPtr p0; System.IntPtr p1; }
    public struct gc { System.IntPtr p0; System.IntPtr p1; }
    public struct gd { System.IntPtr p0; System.IntPtr p1; }
    public struct ge { System.IntPtr p0; }
    public struct gf { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct gg { System.IntPtr p0; System.IntPtr p1; }
    public struct gh { System.IntPtr p0; }
    public struct gi { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct gj { System.IntPtr p0; System.IntPtr p1; }
    public struct gk { System.IntPtr p0; }
    public struct gl { System.IntPtr p0; }
    public struct gm { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct gn { System.IntPtr p0; System.IntPtr p1; }
    public struct gp { System.IntPtr p0; }
    public struct gt { System.IntPtr p0; }
    public struct gu { System.IntPtr p0; }
    public struct gv { System.IntPtr p0; }
    /// <summary>
    /// gw declares 56 bytes and no fields, as do ha and hd below, so nothing inside them can be
    /// read by field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct gw { }
    public struct gx { System.IntPtr p0; }
    public struct gy { System.IntPtr p0; System.IntPtr p1; }
    public struct gz { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct ha { }
    public struct hb { System.IntPtr p0; }
    public struct hc { System.IntPtr p0; System.IntPtr p1; }
    [StructLayout(LayoutKind.Sequential, Size = 56)] public struct hd { }
    public struct he { System.IntPtr p0; }
    public struct hf { System.IntPtr p0; System.IntPtr p1; }
    public struct hg { System.IntPtr p0; }
    public struct hh { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct hi { System.IntPtr p0; }
    public struct hj { System.IntPtr p0; }
    public struct hk { System.IntPtr p0; System.IntPtr p1; }
    public struct hl { System.IntPtr p0; System.IntPtr p1; }
    public struct hm { System.IntPtr p0; System.IntPtr p1; }
    public struct hn { System.IntPtr p0; System.IntPtr p1; }
    public struct ho { System.IntPtr p0; System.IntPtr p1; }
    public struct hp { System.IntPtr p0; System.IntPtr p1; }
    public struct hq { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct hr { System.IntPtr p0; }
    public struct hs { System.IntPtr p0; }
    public struct ht { System.IntPtr p0; }
    public struct hu { System.IntPtr p0; }
    public struct hv { System.IntPtr p0; }
    public struct hw { System.IntPtr p0; }
    public struct hx { System.IntPtr p0; System.IntPtr p1; }
    public struct hy { System.IntPtr p0; System.IntPtr p1; }
    public struct ik { System.IntPtr p0; }
    public struct im { System.IntPtr p0; }
    public struct io { System.IntPtr p0; System.IntPtr p1; System.IntPtr p2; }
    public struct ip { System.IntPtr p0; }
    public struct iq { System.IntPtr p0; }
    public struct ir { System.IntPtr p0; }
    public struct it { System.IntPtr p0; }
    public struct iu { System.IntPtr p0; }
    public struct iv { System.IntPtr p0; }
    public struct iw { System.IntPtr p0; }
    public struct ix { System.IntPtr p0; }
    public struct iy { System.IntPtr p0; }
    public struct iz { System.IntPtr p0; }
    public struct ja { System.IntPtr p0; }
}

/// <summary>Copy of an exception's message (what, do-free flag).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __std_exception_data { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct _s__ThrowInfo { }

/// <summary>
/// In a 64-bit process the 16 bytes match the two pointers of the Windows EXCEPTION_POINTERS
/// structure, the exception record followed by the context record.
/// </summary>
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

/// <summary>
/// Members take 0, 1 and 2 in order, so zero-filled storage reads as uninitialized.
/// </summary>
internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized,
}

namespace b
{
    /// <summary>
    /// NotStarted is 0, so a default Progress value reads as NotStarted; Started is 1 and Finished
    /// 2.
    /// </summary>
    internal enum Progress
    {
        NotStarted,
        Started,
        Finished,
    }

    /// <summary>Load context: holds the gcroot of the current stage message.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LanguageSupport { }

    /// <summary>
    /// Both constructors pass straight to System.Exception; the second keeps its cause as
    /// InnerException.
    /// </summary>
    internal class ModuleLoadException : System.Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Two exceptions travel with one throw: innerException goes to the base InnerException and
    /// nestedException to NestedException.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Get-only and set once in the constructor; it is null when the caller passes null.
        /// </summary>
        public System.Exception NestedException { get; }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }

    /// <summary>Runs the registered handlers when the domain unloads or the process exits.</summary>
    internal class ModuleUninitializer
    {
        /// <summary>
        /// Created once at class initialization; static readonly means every caller adds handlers
        /// through this same instance.
        /// </summary>
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// The same handler is added to both DomainUnload and ProcessExit, so if both events are
        /// raised it runs once for each and must tolerate a second call; calling AddHandler again
        /// with the same delegate subscribes it again.
        /// </summary>
        internal void AddHandler(System.EventHandler handler)
        {
            System.AppDomain.CurrentDomain.DomainUnload += handler;
            System.AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }

    /// <summary>
    /// ThisModule has no members and carries no state.
    /// </summary>
    internal class ThisModule { }
}
