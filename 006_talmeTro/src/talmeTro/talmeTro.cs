/*
 * Wraps native feature-extraction objects in disposable managed classes, each holding one raw
 * pointer, m_impl, to its native counterpart. The analyzer classes build their object in Init:
 * they allocate a fixed-size block through Module1.@new, run the matching Module1 construct
 * function on it, and later run the destruct function before handing the block to Module1.delete.
 * Their getters and setters simply pass m_impl to Module1 calls. Event, Statistic and the
 * analysis-setting classes instead read and write fields at fixed offsets inside their block, and
 * free it without a destruct call. In every class, Dispose() reaches a teardown that nulls m_impl,
 * so repeated calls do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using talmeTro;
namespace talmeTro {
public class SpectralFlux : IDisposable
{
  unsafe cylerelFeatureExtraction.SpectralFlux* m_impl;
  /// <summary>
  /// Dispose reaches the teardown through here, so disposal and an explicit Release run the same
  /// destruct-then-free sequence.
  /// </summary>
  void Destroy() {
    Release();
  }
  /// <summary>
  /// Calling Init on a live instance destroys the earlier native object first, so any state it held
  /// is lost. For example, Init(1024, 512) followed by Init(2048, 512) leaves only the object built
  /// with 2048.
  /// </summary>
  public unsafe void Init(uint winSize, uint hopSize)
  {
    cylerelFeatureExtraction.SpectralFlux* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.SpectralFlux* obj = saved_impl;
    // The native destructor runs before the block is freed. The 16 passed to delete must stay
    // equal to the 16 requested from @new below.
    Module1.SpectralFluxDestruct(obj);
      Module1.delete(obj, 16);
      // Clearing the pointer here means that if the later allocation or construction throws, the
      // instance is left empty rather than holding a freed pointer.
      m_impl = null;
  }
    cylerelFeatureExtraction.SpectralFlux* allocated = (cylerelFeatureExtraction.SpectralFlux*)Module1.@new(16uL);
    cylerelFeatureExtraction.SpectralFlux* constructed;
    try
  {
    // If @new hands back no block, construction is skipped and m_impl stays null after Init
    // returns.
    if (allocated!=null)
  {
    constructed = Module1.SpectralFluxConstruct(allocated, winSize, hopSize);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    // Construction did not complete, so only the raw block is freed, without a destruct call. The
    // exception then propagates to the caller.
    Module1.delete(allocated, 16);
      throw ;
  }
    // m_impl is assigned only after construction returned, never while the object is half built.
    m_impl = constructed;
  }
  public unsafe void Release()
  {
    cylerelFeatureExtraction.SpectralFlux* saved_impl = m_impl;
    // A null pointer makes this a no-op, so Release can run more than once, and before any Init.
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.SpectralFlux* obj = saved_impl;
    Module1.SpectralFluxDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
  }
  /// <summary>
  /// These four getters pass m_impl to Module1 with no null check, so they rely on Init having
  /// built the object. Before that, they pass a null pointer through.
  /// </summary>
  public unsafe double HighFrequencyComponents()
  {
    return Module1.SpectralFluxGetHighFrequencyComponents(m_impl);
  }
  public unsafe double RawSpectralFlux()
  {
    return Module1.SpectralFluxGetRaw(m_impl);
  }
  public unsafe double HalfRectifiedSpectralFlux()
  {
    return Module1.SpectralFluxGetHalfRectified(m_impl);
  }
  public unsafe double SquaredSpectralFlux()
  {
    return Module1.SpectralFluxGetSquared(m_impl);
  }
  /// <summary>
  /// Native memory is released only when A_0 is true; a call with false does nothing here.
  /// </summary>
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    // Tells the runtime not to run a finalizer for this instance, since the native block was just
    // freed.
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class PitchFollower : IDisposable
{
  /// <summary>
  /// Owned pointer to a 16-byte native object. It is null until one of the Init overloads succeeds.
  /// </summary>
  unsafe cylerelFeatureExtraction.PitchFollower* m_impl;
  void Destroy() {
    Release();
  }
  /// <summary>
  /// This seven-argument overload passes every tuning value to the native constructor. The
  /// two-argument overload below builds the same 16-byte object from window and hop sizes only.
  /// </summary>
  public unsafe void Init(uint winSize, uint hopSize, double minFreq, double maxFreq, uint sampleRate, double sensitivity, double noiseFloor)
  {
    cylerelFeatureExtraction.PitchFollower* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.PitchFollower* obj = saved_impl;
    Module1.PitchFollowerDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
    cylerelFeatureExtraction.PitchFollower* allocated = (cylerelFeatureExtraction.PitchFollower*)Module1.@new(16uL);
    cylerelFeatureExtraction.PitchFollower* constructed;
    try
  {
    if (allocated!=null)
  {
    constructed = Module1.PitchFollowerConstruct(allocated, winSize, hopSize, minFreq, maxFreq, sampleRate, sensitivity, noiseFloor);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    Module1.delete(allocated, 16);
      throw ;
  }
    m_impl = constructed;
  }
  /// <summary>
  /// Apart from the argument list, the teardown, allocation and error handling match the
  /// seven-argument overload, so a change to one should be mirrored in the other.
  /// </summary>
  public unsafe void Init(uint winSize, uint hopSize)
  {
    cylerelFeatureExtraction.PitchFollower* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.PitchFollower* obj = saved_impl;
    Module1.PitchFollowerDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
    cylerelFeatureExtraction.PitchFollower* allocated = (cylerelFeatureExtraction.PitchFollower*)Module1.@new(16uL);
    cylerelFeatureExtraction.PitchFollower* constructed;
    try
  {
    if (allocated!=null)
  {
    constructed = Module1.PitchFollowerConstruct(allocated, winSize, hopSize);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    Module1.delete(allocated, 16);
      throw ;
  }
    m_impl = constructed;
  }
  public unsafe void Release()
  {
    cylerelFeatureExtraction.PitchFollower* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.PitchFollower* obj = saved_impl;
    Module1.PitchFollowerDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
  }
  /// <summary>
  /// Each property forwards to a native get/set pair. Values set here live in the current native
  /// object and are discarded when Init rebuilds it.
  /// </summary>
  public unsafe double Sensitivity
  {
    get {
      return Module1.PitchFollowerGetSensitivity(m_impl);
  }
    set {
      Module1.PitchFollowerSetSensitivity(m_impl, value);
  }
  }
  public unsafe double MinFrequency
  {
    get {
      return Module1.PitchFollowerGetMinFrequency(m_impl);
  }
    set {
      Module1.PitchFollowerSetMinFrequency(m_impl, value);
  }
  }
  public unsafe double MaxFrequency
  {
    get {
      return Module1.PitchFollowerGetMaxFrequency(m_impl);
  }
    set {
      Module1.PitchFollowerSetMaxFrequency(m_impl, value);
  }
  }
  public unsafe double NoiseFloor
  {
    get {
      return Module1.PitchFollowerGetNoiseFloor(m_impl);
  }
    set {
      Module1.PitchFollowerSetNoiseFloor(m_impl, value);
  }
  }
  /// <summary>
  /// Reads the pitch the native follower currently reports. No input passes through this wrapper,
  /// so the value comes from the native object's own state.
  /// </summary>
  public unsafe double GetPitch()
  {
    return Module1.PitchFollowerGetPitch(m_impl);
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class Event : IDisposable
{
  /// <summary>
  /// Public so other code can pass the raw 16-byte block to native calls directly.
  /// </summary>
  public unsafe cylerelFeatureExtraction.Event* m_impl;
  public unsafe Event()
  {
    cylerelFeatureExtraction.Event* allocated = (cylerelFeatureExtraction.Event*)Module1.@new(16uL);
    cylerelFeatureExtraction.Event* constructed;
    try
  {
    constructed = allocated;
  }
    catch
  {
    Module1.delete(allocated, 16);
      throw ;
  }
    m_impl = constructed;
  }
  /// <summary>
  /// Frees the block without a destruct call, matching the constructor, which never ran one. The
  /// size 16 matches the allocation.
  /// </summary>
  unsafe void Destroy() {
    cylerelFeatureExtraction.Event* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    Module1.delete(saved_impl, 16);
      m_impl = null;
  }
  }
  /// <summary>
  /// Stores the value in the first 4 bytes as an int and reinterprets it on the way back. For
  /// example, setting 3000000000 writes the bit pattern of -1294967296, and reading it returns
  /// 3000000000 again.
  /// </summary>
  public unsafe uint Time
  {
    get {
      return (uint)*(int*)m_impl;
  }
    set {
      *(int*)m_impl = (int)value;
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class Statistic : IDisposable
{
  /// <summary>
  /// Public pointer to a 32-byte block that is allocated in the constructor without a native
  /// construct call.
  /// </summary>
  public unsafe cylerelFeatureExtraction.Statistic* m_impl;
  public unsafe Statistic()
  {
    cylerelFeatureExtraction.Statistic* allocated = (cylerelFeatureExtraction.Statistic*)Module1.@new(32uL);
    cylerelFeatureExtraction.Statistic* constructed;
    try
  {
    constructed = allocated;
  }
    catch
  {
    Module1.delete(allocated, 32);
      throw ;
  }
    m_impl = constructed;
  }
  /// <summary>
  /// Frees with size 32, which must match the constructor's request.
  /// </summary>
  unsafe void Destroy() {
    cylerelFeatureExtraction.Statistic* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    Module1.delete(saved_impl, 32);
      m_impl = null;
  }
  }
  /// <summary>
  /// Reads and writes the first 8 bytes of the block as a double. This wrapper never reaches the
  /// other 24 bytes.
  /// </summary>
  public unsafe double DurationMean
  {
    get {
      return *(double*)m_impl;
  }
    set {
      *(double*)m_impl = value;
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class EventDetector : IDisposable
{
  unsafe cylerelFeatureExtraction.EventDetector* m_impl;
  void Destroy() {
    Release();
  }
  /// <summary>
  /// The short overload gives only window and hop sizes. The overload below also passes
  /// sensitivity, minimum interval and noise floor to the native constructor.
  /// </summary>
  public unsafe void Init(uint winSize, uint hopSize)
  {
    cylerelFeatureExtraction.EventDetector* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.EventDetector* obj = saved_impl;
    Module1.EventDetectorDestruct(obj);
      Module1.delete(obj, 8);
      m_impl = null;
  }
    cylerelFeatureExtraction.EventDetector* allocated = (cylerelFeatureExtraction.EventDetector*)Module1.@new(8uL);
    cylerelFeatureExtraction.EventDetector* constructed;
    try
  {
    if (allocated!=null)
  {
    constructed = Module1.EventDetectorConstruct(allocated, winSize, hopSize);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    Module1.delete(allocated, 8);
      throw ;
  }
    m_impl = constructed;
  }
  /// <summary>
  /// Shares the rebuild sequence of the overload above. Calling it on a live detector discards the
  /// earlier object and its state.
  /// </summary>
  public unsafe void Init(uint winSize, uint hopSize, double sensitivity, uint minInterval, double noiseFloor)
  {
    cylerelFeatureExtraction.EventDetector* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.EventDetector* obj = saved_impl;
    Module1.EventDetectorDestruct(obj);
      Module1.delete(obj, 8);
      m_impl = null;
  }
    cylerelFeatureExtraction.EventDetector* allocated = (cylerelFeatureExtraction.EventDetector*)Module1.@new(8uL);
    cylerelFeatureExtraction.EventDetector* constructed;
    try
  {
    if (allocated!=null)
  {
    constructed = Module1.EventDetectorConstruct(allocated, winSize, hopSize, sensitivity, minInterval, noiseFloor);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    Module1.delete(allocated, 8);
      throw ;
  }
    m_impl = constructed;
  }
  public unsafe void Release()
  {
    cylerelFeatureExtraction.EventDetector* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.EventDetector* obj = saved_impl;
    Module1.EventDetectorDestruct(obj);
      Module1.delete(obj, 8);
      m_impl = null;
  }
  }
  /// <summary>
  /// Keeps the same native object and calls the native reset on it; unlike Init, it neither frees
  /// nor reallocates.
  /// </summary>
  public unsafe void Reset()
  {
    Module1.EventDetectorReset(m_impl);
  }
  /// <summary>
  /// Each call feeds one input value to the native detector and returns its bool result. The bool
  /// is marshalled as a single byte, as the attribute specifies.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool Tick(double input)
  {
    return Module1.EventDetectorTick(m_impl, input);
  }
  /// <summary>
  /// WinSize and HopSize have getters only. Changing them means calling Init again, which rebuilds
  /// the object.
  /// </summary>
  public unsafe uint WinSize
  {
    get {
      return Module1.EventDetectorGetWinSize(m_impl);
  }
  }
  public unsafe uint HopSize
  {
    get {
      return Module1.EventDetectorGetHopSize(m_impl);
  }
  }
  /// <summary>
  /// Unlike the sizes, MinInterval, NoiseFloor and Sensitivity can be changed on the live object
  /// through native setters.
  /// </summary>
  public unsafe uint MinInterval
  {
    get {
      return Module1.EventDetectorGetMinInterval(m_impl);
  }
    set {
      Module1.EventDetectorSetMinInterval(m_impl, value);
  }
  }
  public unsafe double NoiseFloor
  {
    get {
      return Module1.EventDetectorGetNoiseFloor(m_impl);
  }
    set {
      Module1.EventDetectorSetNoiseFloor(m_impl, value);
  }
  }
  public unsafe double Sensitivity
  {
    get {
      return Module1.EventDetectorGetSensitivity(m_impl);
  }
    set {
      Module1.EventDetectorSetSensitivity(m_impl, value);
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public partial class AmplitudeAnalysisSetting : IDisposable
{
  /// <summary>
  /// No constructor in this part allocates the block. The field is public and must be assigned by
  /// other code; until then Destroy does nothing.
  /// </summary>
  public unsafe cylerelFeatureExtraction.AmplitudeAnalysisSetting* m_impl;
  /// <summary>
  /// Frees the 16-byte block with no destruct call and clears the pointer, so a second Dispose does
  /// nothing.
  /// </summary>
  unsafe void Destroy() {
    cylerelFeatureExtraction.AmplitudeAnalysisSetting* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.AmplitudeAnalysisSetting* obj = saved_impl;
    Module1.delete(obj, 16);
      m_impl = null;
  }
  }
  /// <summary>
  /// Uses the first 4 bytes of the block as an int reinterpreted as uint. The same offset is used
  /// in every setting class here.
  /// </summary>
  public unsafe uint WinSize
  {
    get {
      return (uint)*(int*)m_impl;
  }
    set {
      *(int*)m_impl = (int)value;
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public partial class NoisinessAnalysisSetting : IDisposable
{
  /// <summary>
  /// Points at a 32-byte block, which Destroy frees with the same size.
  /// </summary>
  public unsafe cylerelFeatureExtraction.NoisinessAnalysisSetting* m_impl;
  /// <summary>
  /// Frees with size 32 and no destruct call; any other size here would not match the block's
  /// layout.
  /// </summary>
  unsafe void Destroy() {
    cylerelFeatureExtraction.NoisinessAnalysisSetting* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.NoisinessAnalysisSetting* obj = saved_impl;
    Module1.delete(obj, 32);
      m_impl = null;
  }
  }
  public unsafe uint WinSize
  {
    get {
      return (uint)*(int*)m_impl;
  }
    set {
      *(int*)m_impl = (int)value;
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public partial class PitchAnalysisSetting : IDisposable
{
  /// <summary>
  /// Points at a 48-byte block, the largest setting block in this file.
  /// </summary>
  public unsafe cylerelFeatureExtraction.PitchAnalysisSetting* m_impl;
  unsafe void Destroy() {
    cylerelFeatureExtraction.PitchAnalysisSetting* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.PitchAnalysisSetting* obj = saved_impl;
    // The 48 must stay equal to the block's real size, since delete is given it explicitly.
    Module1.delete(obj, 48);
      m_impl = null;
  }
  }
  public unsafe uint WinSize
  {
    get {
      return (uint)*(int*)m_impl;
  }
    set {
      *(int*)m_impl = (int)value;
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class EventDetectionAnalysisSetting : IDisposable
{
  /// <summary>
  /// This class declares no constructor, so the 32-byte block must come from outside through this
  /// public field.
  /// </summary>
  public unsafe cylerelFeatureExtraction.EventDetectionAnalysisSetting* m_impl;
  unsafe void Destroy() {
    cylerelFeatureExtraction.EventDetectionAnalysisSetting* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.EventDetectionAnalysisSetting* obj = saved_impl;
    // Frees with size 32 and no destruct call, then clears the pointer.
    Module1.delete(obj, 32);
      m_impl = null;
  }
  }
  public unsafe uint WinSize
  {
    get {
      return (uint)*(int*)m_impl;
  }
    set {
      *(int*)m_impl = (int)value;
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class Noisiness : IDisposable
{
  /// <summary>
  /// Owned pointer to a 16-byte native object, built by Init and torn down by Release.
  /// </summary>
  unsafe cylerelFeatureExtraction.Noisiness* m_impl;
  void Destroy() {
    Release();
  }
  public unsafe void Init(uint winSize, uint hopSize)
  {
    cylerelFeatureExtraction.Noisiness* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.Noisiness* obj = saved_impl;
    Module1.NoisinessDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
    cylerelFeatureExtraction.Noisiness* allocated = (cylerelFeatureExtraction.Noisiness*)Module1.@new(16uL);
    cylerelFeatureExtraction.Noisiness* constructed;
    try
  {
    if (allocated!=null)
  {
    constructed = Module1.NoisinessConstruct(allocated, winSize, hopSize);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    Module1.delete(allocated, 16);
      throw ;
  }
    m_impl = constructed;
  }
  public unsafe void Release()
  {
    cylerelFeatureExtraction.Noisiness* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.Noisiness* obj = saved_impl;
    Module1.NoisinessDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
  }
  /// <summary>
  /// Forwarded to native getter and setter calls, like CepstrumLength below.
  /// </summary>
  public unsafe double Sensitivity
  {
    get {
      return Module1.NoisinessGetSensitivity(m_impl);
  }
    set {
      Module1.NoisinessSetSensitivity(m_impl, value);
  }
  }
  /// <summary>
  /// Bypasses Module1: it reads the first pointer-sized field of the native object as a pointer to
  /// its Impl and reaches frame.noiseFloor directly. Both m_impl and that inner pointer are
  /// dereferenced, so Init must have succeeded first.
  /// </summary>
  public unsafe double NoiseFloor
  {
    get {
      return (*(cylerelFeatureExtraction.Noisiness.Impl**)m_impl)->frame.noiseFloor;
  }
    set {
      (*(cylerelFeatureExtraction.Noisiness.Impl**)m_impl)->frame.noiseFloor = value;
  }
  }
  /// <summary>
  /// Forwarded to the native object, and kept only until the next Init.
  /// </summary>
  public unsafe uint CepstrumLength
  {
    get {
      return Module1.NoisinessGetCepstrumLength(m_impl);
  }
    set {
      Module1.NoisinessSetCepstrumLength(m_impl, value);
  }
  }
  /// <summary>
  /// Returns the native object's current noisiness value, with no null check on m_impl.
  /// </summary>
  public unsafe double GetNoisiness()
  {
    return Module1.NoisinessGetNoisiness(m_impl);
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class EnvelopeFollower : IDisposable
{
  /// <summary>
  /// Owned pointer to a 16-byte native object, set by Init.
  /// </summary>
  unsafe cylerelFeatureExtraction.EnvelopeFollower* m_impl;
  void Destroy() {
    Release();
  }
  public unsafe void Init(uint winSize, uint hopSize)
  {
    cylerelFeatureExtraction.EnvelopeFollower* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.EnvelopeFollower* obj = saved_impl;
    Module1.EnvelopeFollowerDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
    cylerelFeatureExtraction.EnvelopeFollower* allocated = (cylerelFeatureExtraction.EnvelopeFollower*)Module1.@new(16uL);
    cylerelFeatureExtraction.EnvelopeFollower* constructed;
    try
  {
    if (allocated!=null)
  {
    constructed = Module1.EnvelopeFollowerConstruct(allocated, winSize, hopSize);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    Module1.delete(allocated, 16);
      throw ;
  }
    m_impl = constructed;
  }
  public unsafe void Release()
  {
    cylerelFeatureExtraction.EnvelopeFollower* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.EnvelopeFollower* obj = saved_impl;
    Module1.EnvelopeFollowerDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
  }
  /// <summary>
  /// These four getters read values from the native follower without passing input, and they need a
  /// successful Init.
  /// </summary>
  public unsafe double FollowAmplitude()
  {
    return Module1.EnvelopeFollowerGetAmplitude(m_impl);
  }
  public unsafe double LocalEnergy()
  {
    return Module1.EnvelopeFollowerGetEnergy(m_impl);
  }
  public unsafe double EnergyDerivative()
  {
    return Module1.EnvelopeFollowerGetEnergyDerivative(m_impl);
  }
  public unsafe double LogEnergyDerivative()
  {
    return Module1.EnvelopeFollowerGetLogEnergyDerivative(m_impl);
  }
  /// <summary>
  /// Unlike Noisiness.NoiseFloor, this goes through Module1 calls rather than touching the native
  /// layout.
  /// </summary>
  public unsafe double NoiseFloor
  {
    get {
      return Module1.EnvelopeFollowerGetNoiseFloor(m_impl);
  }
    set {
      Module1.EnvelopeFollowerSetNoiseFloor(m_impl, value);
  }
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
namespace talmeTro {
public class ComplexDomain : IDisposable
{
  /// <summary>
  /// Owned pointer to a 16-byte native object, set by Init.
  /// </summary>
  unsafe cylerelFeatureExtraction.ComplexDomain* m_impl;
  void Destroy() {
    Release();
  }
  /// <summary>
  /// Same rebuild pattern as the other analyzers: tear down any old object, allocate 16 bytes,
  /// construct, then assign.
  /// </summary>
  public unsafe void Init(uint winSize, uint hopSize)
  {
    cylerelFeatureExtraction.ComplexDomain* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.ComplexDomain* obj = saved_impl;
    Module1.ComplexDomainDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
    cylerelFeatureExtraction.ComplexDomain* allocated = (cylerelFeatureExtraction.ComplexDomain*)Module1.@new(16uL);
    cylerelFeatureExtraction.ComplexDomain* constructed;
    try
  {
    if (allocated!=null)
  {
    constructed = Module1.ComplexDomainConstruct(allocated, winSize, hopSize);
  }
    else {
    constructed = null;
  }
  }
    catch
  {
    Module1.delete(allocated, 16);
      throw ;
  }
    m_impl = constructed;
  }
  public unsafe void Release()
  {
    cylerelFeatureExtraction.ComplexDomain* saved_impl = m_impl;
    if (saved_impl!=null)
  {
    cylerelFeatureExtraction.ComplexDomain* obj = saved_impl;
    Module1.ComplexDomainDestruct(obj);
      Module1.delete(obj, 16);
      m_impl = null;
  }
  }
  /// <summary>
  /// These six getters pass m_impl to separate native reads, and each needs a successful Init.
  /// </summary>
  public unsafe double PhaseDeviation()
  {
    return Module1.ComplexDomainGetPhaseDeviation(m_impl);
  }
  public unsafe double RectifiedPhaseDeviation()
  {
    return Module1.ComplexDomainGetRectifiedPhaseDeviation(m_impl);
  }
  public unsafe double RawComplexDomain()
  {
    return Module1.ComplexDomainGetRaw(m_impl);
  }
  public unsafe double HalfRectifiedComplexDomain()
  {
    return Module1.ComplexDomainGetHalfRectified(m_impl);
  }
  public unsafe double RawComplexDomainFlux()
  {
    return Module1.ComplexDomainGetRawFlux(m_impl);
  }
  public unsafe double HalfRectifiedComplexDomainFlux()
  {
    return Module1.ComplexDomainGetHalfRectifiedFlux(m_impl);
  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
  {
    Destroy();
  }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
