internal static partial class Module1 {
    /// <summary>
    /// ejt swaps this to 1 with Interlocked.Exchange, and only the caller that sees the old value 0
    /// runs the teardown, so repeated unload events run it once; ejd resets it to 0.
    /// FixedAddressValueType keeps this static value at one fixed address.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int ccp;
    /// <summary>
    /// ccr is one of four Progress markers, with cct, cdb and cdd, that ejg, eji, ejf and ejh reset
    /// to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress ccr;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress cct;
    /// <summary>
    /// ejt does no teardown while this is 0, so it must be nonzero before unload handling does
    /// anything; ejc zeroes it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int ccy;
    /// <summary>
    /// eje clears this to false.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool cda;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress cdb;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress cdd;
    /// <summary>
    /// After _initatexit_app_domain sets up the list, this holds the same encoded value as
    /// __onexitbegin_app_domain, an EncodePointer result for a 256-byte block. It must go through
    /// DecodePointer before it is used as an address.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Holds raw GCHandle bits, not an object reference. ekd rebuilds a handle from it only when it
    /// is non-null, and eke nulls it before passing the new value on to ekf.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* cff;
    /// <summary>
    /// Nesting count shared by ekj and ekk. ekj resets it to 0 whenever it has to create a fresh
    /// object and then adds 1, while ekk subtracts 1 and calls ekh at 0. Two ekj calls followed by
    /// two ekk calls take it through 1, 2, 1, 0 and trigger ekh once.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int cfg;
    /// <summary>
    /// Capacity of the exit list in slots; the 32 written by _initatexit_app_domain is the 256
    /// allocated bytes divided by 8 bytes per function pointer.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start of the app-domain exit list, kept in EncodePointer form; the 256-byte block behind it
    /// comes from AllocHGlobal, which pairs with FreeHGlobal for release.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Windows API that reverses EncodePointer within the same process; the list pointers stored by
    /// _initatexit_m and _initatexit_app_domain must pass through it before they are dereferenced.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* _Ptr);
    /// <summary>
    /// Windows API that returns an encoded form of the pointer, meaningful only to DecodePointer in
    /// this process, so the stored value is not itself a usable address.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);
    /// <summary>
    /// Copies p2 bytes from p1 into p0 and returns p0. Buffer.MemoryCopy takes the source first,
    /// hence the swapped order, and passing p2 as the destination size means the length never
    /// exceeds it. MemoryCopy gives correct results when the two ranges overlap.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* memmove(void* p0, void* p1, ulong p2) { System.Buffer.MemoryCopy(p1, p0, p2, p2); return p0; }
    /// <summary>
    /// The message is read from a null-terminated sbyte string by the string(sbyte*) constructor,
    /// so p0 must point to a terminated buffer.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void ekt(sbyte* p0) { throw new System.ArgumentException(new string(p0)); }
    /// <summary>
    /// cnc raises this; it carries no message.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void eku() { throw new System.OutOfMemoryException(); }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void _invalid_parameter_noinfo_noreturn() { throw new System.ArgumentException(); }
    /// <summary>
    /// Both arguments are ignored, so whatever object and throw information are passed, callers
    /// receive a bare SEHException with no link back to the thrown value.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1) { throw new System.Runtime.InteropServices.SEHException(); }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1) { }
    /// <summary>
    /// Like __CxxUnregisterExceptionObject above, which does nothing, this method and the three
    /// helpers after it ignore their arguments, and each returns 0.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static int __CxxQueryExceptionSize() { return 0; }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __CxxDetectRethrow(void* p0) { return 0; }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1) { return 0; }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3) { return 0; }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void delete(void* p0, ulong p1) { System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p0); }
    /// <summary>
    /// Allocates p0 bytes with AllocHGlobal and then clears them one byte at a time, so each block
    /// handed out starts zeroed; AllocHGlobal throws OutOfMemoryException when it cannot allocate.
    /// The clearing loop runs once per byte, for example 224 times for a ComplexDomain.Impl.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* @new(ulong p0) { var p = (byte*)System.Runtime.InteropServices.Marshal.AllocHGlobal((System.IntPtr)(long)p0); for (ulong i = 0; i < p0; i++) p[i] = 0; return p; }
    /// <summary>
    /// Releases memory the same way as delete(void*, ulong); the count p1 plays no part in freeing.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void ekv(void* p0, ulong p1) { System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p0); }
    /// <summary>
    /// The single-string ArgumentOutOfRangeException constructor takes its argument as the
    /// parameter name, so the decoded text appears in ParamName rather than as the main message.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void ekw(sbyte* p0) { throw new System.ArgumentOutOfRangeException(new string(p0)); }
    /// <summary>
    /// Only the pointer stored at p0 is set to null; nothing it referred to is released here.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __ExceptionPtrDestroy(void* p0) { *(void**)p0 = null; }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void delete(void* p0) { System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p0); }
    /// <summary>
    /// Assigns the whole struct from p0 into p1, so the destination is the second argument, the
    /// reverse of __ExceptionPtrCopy below. Any pointer fields are copied as pointers, so both
    /// structs then share whatever those fields point at.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1) { *p1 = *p0; }
    /// <summary>
    /// Copies the pointer stored at p1 into p0; the destination comes first, unlike
    /// __std_exception_copy.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1) { *(void**)p0 = *(void**)p1; }
    /// <summary>
    /// Resets every field of the struct to its default without releasing anything the fields
    /// pointed to.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void __std_exception_destroy(__std_exception_data* p0) { *p0 = default(__std_exception_data); }
    /// <summary>
    /// Returns the managed thread id reinterpreted as a pointer, so the value identifies the
    /// current thread but is not an address and must not be dereferenced.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe void* _getFiberPtrId() { return (void*)System.Threading.Thread.CurrentThread.ManagedThreadId; }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void _cexit() { }
    /// <summary>
    /// The uint is cast to int before sleeping. uint.MaxValue becomes -1, which Thread.Sleep treats
    /// as an infinite wait; other values above int.MaxValue become other negative numbers, for
    /// which Thread.Sleep throws ArgumentOutOfRangeException.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void Sleep(uint p0) { System.Threading.Thread.Sleep((int)p0); }
    /// <summary>
    /// Environment.FailFast ends the process at once without running finally blocks or finalizers;
    /// null means no message is passed with the failure.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void abort() { System.Environment.FailFast(null); }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void __security_init_cookie() { }
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0) { return 0; }
    /// <summary>
    /// Ends the process the same way as abort.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static void terminate() { System.Environment.FailFast(null); }
    /// <summary>
    /// The AdaptiveThreshold holder is just the Impl pointer in its first 8 bytes, which is why ctk
    /// frees it with size 8. A non-null Impl goes to cic, with the holder reinterpreted as std.bp.
    /// The slot keeps its value, so the holder must not be used afterwards.
    /// </summary>
    internal static unsafe void AdaptiveThresholdDestruct(cylerelFeatureExtraction.AdaptiveThreshold* t) {
        var v = *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
        if (v != null) {
            cic((std.bp*)t, v);
        }
    }
    internal static unsafe void cgu(cylerelFeatureExtraction.AdaptiveThreshold* t, uint winSize, double sensitivity) {
        var ptr = (cylerelFeatureExtraction.AdaptiveThreshold.Impl*)@new(96);
        cylerelFeatureExtraction.AdaptiveThreshold.Impl* created = null;
        bool constructed = false;
        try {
            if (ptr != null) {
                created = AdaptiveThresholdImplConstruct(ptr, winSize, sensitivity);
            }
            // Set only after construction returns; this flag is what tells the finally block
            // whether the block is now owned through created or must be freed.
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete(ptr, 96);
            }
        }
        // The new pointer is stored before the old Impl goes to cic, so the holder never points at
        // an Impl that has already been handed over for release.
        var old = *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
        *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t = created;
        if (old != null) {
            cic((std.bp*)t, old);
        }
    }
    /// <summary>
    /// Empties the holder: the slot is nulled first and the previous Impl, if any, is then handed
    /// to cic, so a later cgx reports true.
    /// </summary>
    internal static unsafe void cgv(cylerelFeatureExtraction.AdaptiveThreshold* t) {
        var old = *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
        *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t = null;
        if (old != null) {
            cic((std.bp*)t, old);
        }
    }
    /// <summary>
    /// Forwards the stored pointer to AdaptiveThresholdImplReset as it is; after cgv that pointer
    /// is null, so the holder should be filled through cgu first.
    /// </summary>
    internal static unsafe void AdaptiveThresholdReset(cylerelFeatureExtraction.AdaptiveThreshold* t) {
        AdaptiveThresholdImplReset(*(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t);
    }
    /// <summary>
    /// True while the holder has no Impl, for example before cgu or after cgv.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cgx(cylerelFeatureExtraction.AdaptiveThreshold* t) {
        return *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t == null;
    }
    /// <summary>
    /// Hands the stored Impl to cgn and returns its answer unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool chc(cylerelFeatureExtraction.AdaptiveThreshold* t) {
        return cgn(*(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t);
    }
    /// <summary>
    /// Replace-and-release on a std.bj slot whose first 8 bytes hold an AdaptiveThreshold.Impl
    /// pointer. _Ptr must not be the pointer already stored, because the old value is handed to cic
    /// after the swap.
    /// </summary>
    internal static unsafe void chd(std.bj* t, cylerelFeatureExtraction.AdaptiveThreshold.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
        *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t = _Ptr;
        if (old != null) {
            cic((std.bp*)t, old);
        }
    }
    /// <summary>
    /// Reads the stored Impl pointer without changing ownership; cib below does the same.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold.Impl* che(std.bj* t) {
        return *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
    }
    /// <summary>
    /// Releases a held Impl through cic without nulling the slot, so the holder must not be read
    /// again afterwards.
    /// </summary>
    internal static unsafe void chf(std.bj* t) {
        var v = *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
        if (v != null) {
            cic((std.bp*)t, v);
        }
    }
    /// <summary>
    /// Assigns _Right into t. The self-assignment check matters because ciq runs on t before ciu
    /// copies from _Right, so with t equal to _Right the copy would read an object ciq has already
    /// worked on; in that case t is returned unchanged.
    /// </summary>
    internal static unsafe std.bk* chm(std.bk* t, std.bk* _Right) {
        if (t != _Right) {
            ciq(t);
            cim((std.bq*)t, (std.bl*)_Right);
            ciu(t, _Right, default(std.y));
        }
        return t;
    }
    /// <summary>
    /// Returns an element address: the start pointer sits in the first 8 bytes of t, and the result
    /// is that pointer plus _Pos doubles, so _Pos 3 lands 24 bytes in. No bounds check is made.
    /// </summary>
    internal static unsafe double* cho(std.bi* t, ulong _Pos) {
        return *(double**)t + _Pos;
    }
    /// <summary>
    /// Delegates to ciw, as dio below does before freeing its 24-byte object.
    /// </summary>
    internal static unsafe void chp(std.bi* t) {
        ciw(t);
    }
    internal static unsafe std.bl* chs(std.bl* t) {
        return t;
    }
    internal static unsafe void cht(std.bm* t) { }
    internal static unsafe double** chv(std.bn* t) {
        return (double**)t;
    }
    internal static unsafe std.bl* chw(std.bn* t) {
        return (std.bl*)t;
    }
    internal static unsafe void chx(std.bn* t, std.bl* _Al) { }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold.Impl** chz(std.bo* t) {
        return (cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold.Impl** eyq(std.bo* t) {
        return (cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
    }
    internal static unsafe std.bp* cia(std.bo* t) {
        return (std.bp*)t;
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold.Impl* cib(std.bj* t) {
        return *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
    }
    /// <summary>
    /// Passes t on to cjn, viewed as std.bs.
    /// </summary>
    internal static unsafe double* cif(std.bm* t) {
        return cjn((std.bs*)t);
    }
    internal static unsafe std.bl* cik(std.bq* t) {
        return (std.bl*)t;
    }
    internal static unsafe void cil(std.bq* t) { }
    internal static unsafe void cim(std.bq* t, std.bl* _Al) { }
    /// <summary>
    /// Writes _Count copies of *_Val starting at _Dest through cmg, with t as the allocator view,
    /// and returns cmg's result.
    /// </summary>
    internal static unsafe double* ciy(std.bi* t, double* _Dest, ulong _Count, double* _Val) {
        return cmg(_Dest, _Count, _Val, (std.bl*)t, default(std.bh));
    }
    /// <summary>
    /// Allocates room for _Count doubles through cne with element size 8 and alignment 8; t plays
    /// no part. ckg releases such blocks with the same size and count.
    /// </summary>
    internal static unsafe double* cja(std.bl* t, ulong _Count) {
        return (double*)cne(_Count, 8, 8);
    }
    internal static unsafe void cjd(std.br* t) { }
    internal static unsafe void cjf(std.bt* t) { }
    internal static unsafe std.bl* cjg(std.bu* t) {
        return (std.bl*)t;
    }
    internal static unsafe std.bv* cji(std.bn* t) {
        return (std.bv*)t;
    }
    internal static unsafe void cjj(std.bn* t) { }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold.Impl** cjk(std.bw* t) {
        return (cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold.Impl** eyy(std.bw* t) {
        return (cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t;
    }
    internal static unsafe std.bp* cjl(std.bw* t) {
        return (std.bp*)t;
    }
    internal static unsafe std.bl* cjm(std.br* t) {
        return (std.bl*)t;
    }
    /// <summary>
    /// Same as cja but for an array of double pointers, which are also 8 bytes each; cjs is the
    /// matching release.
    /// </summary>
    internal static unsafe double** cjr(std.bx* t, ulong _Count) {
        return (double**)cne(_Count, 8, 8);
    }
    /// <summary>
    /// Must receive the same _Count that was given to cjr, so cmw sees the size the block was
    /// allocated with.
    /// </summary>
    internal static unsafe void cjs(std.bx* t, double** _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 8, 8);
    }
    internal static unsafe std.bt* cjt(std.bq* t) {
        return (std.bt*)t;
    }
    internal static unsafe std.bt* eza(std.bq* t) {
        return (std.bt*)t;
    }
    /// <summary>
    /// Releases one 16-byte element, whose pointer is held in the first field of t, through cmw. It
    /// then nulls that field, so a second call passes null instead of the released address.
    /// </summary>
    internal static unsafe void cjv(std.bq* t) {
        cmw(*(double***)t, 1, 16, 8);
        *(double***)t = null;
    }
    /// <summary>
    /// Returns the largest element count whose byte size, at 8 bytes per double, still fits in a
    /// ulong: ulong.MaxValue / 8 = 2305843009213693951. cke and ckk below return the same bound
    /// whatever their argument.
    /// </summary>
    internal static unsafe ulong cka(std.bk* t) {
        return ulong.MaxValue / 8;
    }
    internal static unsafe void ckc(std.bi* t, double* _First, double* _Last) { }
    internal static unsafe ulong cke(std.bi* t) {
        return ulong.MaxValue / 8;
    }
    /// <summary>
    /// Releases _Count doubles starting at _Ptr; the count must match the one passed to cja.
    /// </summary>
    internal static unsafe void ckg(std.bl* t, double* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 8, 8);
    }
    internal static unsafe std.bv* ckh(std.bu* t) {
        return (std.bv*)t;
    }
    internal static unsafe double** eyo(std.bn* t) {
        return (double**)t;
    }
    internal static unsafe std.bl* eyp(std.bn* t) {
        return (std.bl*)t;
    }
    internal static unsafe void cki(std.bn* t, std.bn* __unnamed001) { }
    internal static unsafe std.bt* ckj(std.br* t) {
        return (std.bt*)t;
    }
    internal static unsafe std.bt* ezc(std.br* t) {
        return (std.bt*)t;
    }
    internal static unsafe ulong ckk(std.bl* A_0) {
        return ulong.MaxValue / 8;
    }
    internal static unsafe std.bl* eyt(std.bq* t) {
        return (std.bl*)t;
    }
    internal static unsafe std._Container_proxy** ckl(std.bq* t) {
        return (std._Container_proxy**)t;
    }
    /// <summary>
    /// Allocates _Count blocks of 16 bytes, aligned to 8, for _Container_proxy; clm frees one and
    /// clq frees a given count.
    /// </summary>
    internal static unsafe std._Container_proxy* ckm(std.ca* t, ulong _Count) {
        return (std._Container_proxy*)cne(_Count, 16, 8);
    }
    internal static unsafe std.bl* eyv(std.bu* t) {
        return (std.bl*)t;
    }
    internal static unsafe std.bv* eyx(std.bn* t) {
        return (std.bv*)t;
    }
    internal static unsafe std.bl* eyz(std.br* t) {
        return (std.bl*)t;
    }
    internal static unsafe std.bv* ezb(std.bu* t) {
        return (std.bv*)t;
    }
    /// <summary>
    /// Initializes the slot as empty, so cls returns false and ckp returns true until a pointer is
    /// stored.
    /// </summary>
    internal static unsafe std.bj* ckn(std.bj* t) {
        *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t = null;
        return t;
    }
    /// <summary>
    /// Compares the slot against a null argument; the second parameter is not read, and only
    /// whether the stored pointer is null matters.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ckp(std.bj* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)_Left == null;
    }
    internal static unsafe double* ckq(double* _Ptr) {
        return _Ptr;
    }
    /// <summary>
    /// Copies one double from t into _Ptr; the allocator argument is not used.
    /// </summary>
    internal static unsafe void ckr(std.bl* __unnamed000, double* _Ptr, double* t) {
        *_Ptr = *t;
    }
    internal static unsafe void cks(std.bl* __unnamed000, double* __unnamed001) { }
    internal static unsafe std.bk* ckt(std.bk* _val) {
        return _val;
    }
    internal static unsafe std.bk* cku(std.bk* _arg) {
        return _arg;
    }
    internal static unsafe std.bi* ckv(std.bi* _val) {
        return _val;
    }
    internal static unsafe std.bi* ckw(std.bi* _arg) {
        return _arg;
    }
    internal static unsafe void cky(std.bl* _Left, std.bl* _Right) { }
    internal static unsafe bool cla(std.bl* A_0, std.bl* A_1) {
        return false;
    }
    internal static unsafe std.bx* clc(std.bx* t, std.bl* A_0) {
        return t;
    }
    internal static unsafe double** cld(double** _val) {
        return _val;
    }
    internal static unsafe void cle(std.bx* __unnamed000, double** __unnamed001) { }
    internal static unsafe void clh(double** _First, double** _Last, std.bx* _Al) { }
    internal static unsafe std.bt* cli(std.bt* _val) {
        return _val;
    }
    /// <summary>
    /// Fills _Count doubles at _First with *_Val through cmg; it is the free-function form of ciy.
    /// </summary>
    internal static unsafe double* clj(double* _First, ulong _Count, double* _Val, std.bl* _Al) {
        return cmg(_First, _Count, _Val, _Al, default(std.bh));
    }
    internal static unsafe std.ca* clk(std.ca* t, std.bl* A_0) {
        return t;
    }
    internal static unsafe void cll(std.ca* __unnamed000, std._Container_proxy* __unnamed001) { }
    /// <summary>
    /// Releases exactly one 16-byte proxy block at _Ptr.
    /// </summary>
    internal static unsafe void clm(std.ca* _Al, std._Container_proxy* _Ptr) {
        cmw(_Ptr, 1, 16, 8);
    }
    internal static unsafe std._Container_proxy* cln(std._Container_proxy* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void clp(double* _First, double* _Last, std.bl* _Al) { }
    /// <summary>
    /// Releases _Count proxy blocks; _Count must match the ckm call that produced _Ptr.
    /// </summary>
    internal static unsafe void clq(std.ca* __unnamed000, std._Container_proxy* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 16, 8);
    }
    /// <summary>
    /// True when the holder owns an Impl; it is the negation of ckp.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cls(std.bj* t) {
        return *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t != null;
    }
    /// <summary>
    /// Stores _Ptr without releasing any previous value, so it belongs on a slot that holds nothing
    /// yet.
    /// </summary>
    internal static unsafe std.bo* clu(std.bo* t, cylerelFeatureExtraction.AdaptiveThreshold.Impl* _Ptr) {
        *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe uint* clv(uint* _arg) {
        return _arg;
    }
    internal static unsafe double* clw(double* _arg) {
        return _arg;
    }
    /// <summary>
    /// Overload of ckn that stores _Ptr instead of null, again without releasing a previous value.
    /// </summary>
    internal static unsafe std.bj* ckn(std.bj* t, cylerelFeatureExtraction.AdaptiveThreshold.Impl* _Ptr) {
        *(cylerelFeatureExtraction.AdaptiveThreshold.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe double* clx(double* _arg) {
        return _arg;
    }
    internal static unsafe std.bl* cly(std.bl* _arg) {
        return _arg;
    }
    internal static unsafe void cky(std.bl* _Left, std.bl* __unnamed001, std.y __unnamed002) { }
    internal static unsafe double** cma(double** _Src) {
        return _Src;
    }
    internal static unsafe std._Really_trivial_ptr_iterator_tag* cmb(std._Really_trivial_ptr_iterator_tag* t, double*** __unnamed001, double*** __unnamed002) {
        return t;
    }
    /// <summary>
    /// Writes _Src into the slot at _Dest and returns _Dest.
    /// </summary>
    internal static unsafe double*** cmd(double*** _Dest, double** _Src) {
        *_Dest = _Src;
        return _Dest;
    }
    internal static unsafe void cmf(double** A_0, double** A_1, std.bx* A_2, std.y A_3) { }
    internal static unsafe std._Container_proxy* cmh(std._Container_proxy* _arg) {
        return _arg;
    }
    internal static unsafe void cmi(double* A_0, double* A_1, std.bl* A_2, std.y A_3) { }
    /// <summary>
    /// Copies the Impl pointer held at v into t; the tag argument only selects this overload.
    /// </summary>
    internal static unsafe std.bw* cmj(std.bw* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.AdaptiveThreshold.Impl** v) {
        *(cylerelFeatureExtraction.AdaptiveThreshold.Impl***)t = *(cylerelFeatureExtraction.AdaptiveThreshold.Impl***)v;
        return t;
    }
    internal static unsafe std.bl* cmk(std.bl* _arg) {
        return _arg;
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold.Impl** cmn(cylerelFeatureExtraction.AdaptiveThreshold.Impl** _arg) {
        return _arg;
    }
    /// <summary>
    /// Clears the container's proxy pointer and returns t.
    /// </summary>
    internal static unsafe std._Container_base12* cmo(std._Container_base12* t) {
        *(std._Container_proxy***)t = null;
        return t;
    }
    /// <summary>
    /// Placement form that obtains no memory: it returns _Where as the address for the object and
    /// ignores _Size.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where) {
        return _Where;
    }
    /// <summary>
    /// Copies the first pointer of _Pdeque into t; a null _Pdeque leaves t as it was.
    /// </summary>
    internal static unsafe void cmp(std.bs* t, std.bt* _Pdeque) {
        if (_Pdeque != null) {
            *(double***)t = *(double***)_Pdeque;
        }
    }
    internal static unsafe void cmr(std._Container_base0* t, std._Container_base0* __unnamed001) { }
    /// <summary>
    /// Returns long.MaxValue, 9223372036854775807.
    /// </summary>
    internal static long cms() {
        return long.MaxValue;
    }
    /// <summary>
    /// Returns the pointer to the smaller value and keeps _Left on ties. With *_Left = 3 and
    /// *_Right = 3 it returns _Left; with *_Right = 2 it returns _Right.
    /// </summary>
    internal static unsafe ulong* cmt(ulong* _Left, ulong* _Right) {
        return *_Right < *_Left ? _Right : _Left;
    }
    internal static unsafe void cmy(std._Container_base0* t) { }
    internal static unsafe void cmz(std._Container_base12* t) { }
    /// <summary>
    /// Copies the parent container's proxy pointer into the iterator; a null parent leaves the
    /// iterator's slot unchanged.
    /// </summary>
    internal static unsafe void cna(std._Iterator_base12* t, std._Container_base12* _Parent) {
        if (_Parent != null) {
            *(std._Container_proxy***)t = *(std._Container_proxy***)_Parent;
        }
    }
    /// <summary>
    /// Raises OutOfMemoryException through eku, so it never returns normally.
    /// </summary>
    internal static void cnc() {
        eku();
    }
    internal static unsafe void* cnd(ulong _Bytes, ulong _Align) {
        var ptr = @new(_Bytes);
        if (ptr == null) {
            _invalid_parameter_noinfo_noreturn();
        }
        return ptr;
    }
    internal static unsafe void cnf(std._Container_base12* t) { }
    internal static unsafe void cng(std._Iterator_base12* t) { }
    internal static unsafe void cnh(std.bs* t) { }
    internal static double abs(double _Xx) {
        return System.Math.Abs(_Xx);
    }
    /// <summary>
    /// Returns the magnitude of cnl's result, so negative values are flipped: -0.25 gives 0.25.
    /// </summary>
    internal static unsafe double cnm(cylerelFeatureExtraction.ComplexDomain.Impl* t) {
        return System.Math.Abs(cnl(t));
    }
    /// <summary>
    /// Wraps an angle in radians into the range -π to π by removing whole turns of 2π. For rad = 4,
    /// floor((4 + π) / 2π) = 1, so the result is 4 - 2π ≈ -2.283. For rad = -4, floor((π + 4) / 2π)
    /// = 1, giving -4 + 2π ≈ 2.283. Values inside the range pass through, 3π maps to -π, and -3π
    /// maps to π.
    /// </summary>
    internal static unsafe double cns(cylerelFeatureExtraction.ComplexDomain.Impl* t, double rad) {
        return (rad < -System.Math.PI) ? (System.Math.Floor((System.Math.PI - rad) / (System.Math.PI * 2.0)) * (System.Math.PI * 2.0)) + rad : ((rad > System.Math.PI) ? (rad - (System.Math.Floor((rad + System.Math.PI) / (System.Math.PI * 2.0)) * (System.Math.PI * 2.0))) : rad);
    }
    /// <summary>
    /// Iterator inequality that compares only the element pointers the two iterators hold.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cop(std.cf* t, std.cf* _Right) {
        return *(double**)t != *(double**)_Right;
    }
    /// <summary>
    /// Dereferences the iterator by returning the element pointer it holds.
    /// </summary>
    internal static unsafe double* cor(std.cg* t) {
        return *(double**)t;
    }
    /// <summary>
    /// Holder for a ComplexDomain.Impl. Passing null clears it; _Ptr must differ from the pointer
    /// already held, since the old value is destroyed after the store.
    /// </summary>
    internal static unsafe void cos(std.ch* t, cylerelFeatureExtraction.ComplexDomain.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.ComplexDomain.Impl**)t;
        *(cylerelFeatureExtraction.ComplexDomain.Impl**)t = _Ptr;
        // The old object is destroyed (ComplexDomainImplDestruct) and then its 224 bytes are freed, always after the
        // slot already holds the replacement.
        if (old != null) {
            ComplexDomainImplDestruct(old);
            delete(old, 224);
        }
    }
    /// <summary>
    /// Reads the stored pointer without changing ownership.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.ComplexDomain.Impl* cot(std.ch* t) {
        return *(cylerelFeatureExtraction.ComplexDomain.Impl**)t;
    }
    /// <summary>
    /// Destroys and frees an owned 224-byte Impl if present. The slot is not nulled, so this
    /// belongs at the end of the holder's life.
    /// </summary>
    internal static unsafe void cou(std.ch* t) {
        cylerelFeatureExtraction.ComplexDomain.Impl* v;
        if ((v = *(cylerelFeatureExtraction.ComplexDomain.Impl**)t) != null) {
            ComplexDomainImplDestruct(v);
            delete(v, 224);
        }
    }
    /// <summary>
    /// Writes the start pointer held in the first field of t into the iterator v, giving an
    /// iterator to element 0.
    /// </summary>
    internal static unsafe std.cg* coz(std.bi* t, std.cg* v) {
        *(double***)v = *(double***)t;
        return v;
    }
    /// <summary>
    /// Iterator equality by element pointer; the opposite of cop.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cpc(std.cf* t, std.cf* _Right) {
        return (*(double***)t == *(double***)_Right ? 1 : 0) != 0;
    }
    internal static unsafe double* cpd(std.cf* t) {
        return *(double**)t;
    }
    /// <summary>
    /// Moves the iterator forward one element, which is 8 bytes for a double.
    /// </summary>
    internal static unsafe std.cg* coq(std.cg* t) {
        *(double***)t = *(double***)t + 1;
        return t;
    }
    /// <summary>
    /// Points the iterator at _Parg; the container argument is not used.
    /// </summary>
    internal static unsafe std.cg* cpe(std.cg* t, double* _Parg, std._Container_base0* _Pvector) {
        *(double**)t = _Parg;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain.Impl** cpf(std.ck* t) {
        return (cylerelFeatureExtraction.ComplexDomain.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain.Impl** eze(std.ck* t) {
        return (cylerelFeatureExtraction.ComplexDomain.Impl**)t;
    }
    internal static unsafe std.cl* cpg(std.ck* t) {
        return (std.cl*)t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain.Impl* cph(std.ch* t) {
        return *(cylerelFeatureExtraction.ComplexDomain.Impl**)t;
    }
    /// <summary>
    /// Deleter for a ComplexDomain.Impl: it destructs the object and then frees the 224 bytes, and
    /// it ignores null.
    /// </summary>
    internal static unsafe void cpi(std.cl* t, cylerelFeatureExtraction.ComplexDomain.Impl* _Ptr) {
        if (_Ptr != null) {
            ComplexDomainImplDestruct(_Ptr);
            delete(_Ptr, 224);
        }
    }
    /// <summary>
    /// Destructor entry that takes a flag. ComplexDomainImplDestruct always runs, and bit 0 of A_0
    /// decides whether the 224 bytes are freed as well. A_0 = 1 destroys and frees; A_0 = 0 or 2
    /// only destroys and leaves the storage allocated. t is returned in every case.
    /// </summary>
    internal static unsafe void* cpk(cylerelFeatureExtraction.ComplexDomain.Impl* t, uint A_0) {
        ComplexDomainImplDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 224);
        }
        return t;
    }
    internal static unsafe void cpl(std.cf* t, std.cf* A_0) { }
    /// <summary>
    /// Pre-increments the const iterator by one double.
    /// </summary>
    internal static unsafe std.cf* cpm(std.cf* t) {
        *(double***)t = *(double***)t + 1;
        return t;
    }
    internal static unsafe std.cf* cpn(std.cf* t, double* _Parg, std._Container_base0* _Pvector) {
        *(double**)t = _Parg;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain.Impl** cpo(std.cm* t) {
        return (cylerelFeatureExtraction.ComplexDomain.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain.Impl** ezf(std.cm* t) {
        return (cylerelFeatureExtraction.ComplexDomain.Impl**)t;
    }
    internal static unsafe std.cl* cpp(std.cm* t) {
        return (std.cl*)t;
    }
    internal static unsafe void cpq(std.bs* t, std.bs* __unnamed001) { }
    /// <summary>
    /// Sets the holder to empty.
    /// </summary>
    internal static unsafe std.ch* cpr(std.ch* t) {
        *(cylerelFeatureExtraction.ComplexDomain.Impl**)t = null;
        return t;
    }
    /// <summary>
    /// Returns the pointer stored in the first field of t.
    /// </summary>
    internal static unsafe std.bi* cps(std.ci* t) {
        return *(std.bi**)t;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cpu(std.ch* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.ComplexDomain.Impl**)_Left == null;
    }
    internal static unsafe std.bv* cpv(std.bv* _val) {
        return _val;
    }
    internal static unsafe void cpw(std.bl* _Left, std.bl* _Right) { }
    /// <summary>
    /// Swaps two double pointers through a temporary; cqa below does the same.
    /// </summary>
    internal static unsafe void cpx(double** _Left, double** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe std.bi* cpy(std.cj* t) {
        return *(std.bi**)t;
    }
    /// <summary>
    /// True when a ComplexDomain.Impl is held.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cpz(std.ch* t) {
        return *(cylerelFeatureExtraction.ComplexDomain.Impl**)t != null;
    }
    internal static unsafe void cqa(double** _Left, double** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe std.ck* cqb(std.ck* t, cylerelFeatureExtraction.ComplexDomain.Impl* _Ptr) {
        *(cylerelFeatureExtraction.ComplexDomain.Impl**)t = _Ptr;
        return t;
    }
    /// <summary>
    /// Stores _Ptr without releasing whatever was there.
    /// </summary>
    internal static unsafe std.ch* cpr(std.ch* t, cylerelFeatureExtraction.ComplexDomain.Impl* _Ptr) {
        *(cylerelFeatureExtraction.ComplexDomain.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe void cpw(std.bl* _Left, std.bl* _Right, std.bh __unnamed002) { }
    internal static unsafe double** cqc(double** _arg) {
        return _arg;
    }
    internal static unsafe std.cm* cqd(std.cm* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.ComplexDomain.Impl** v) {
        *(cylerelFeatureExtraction.ComplexDomain.Impl***)t = *(cylerelFeatureExtraction.ComplexDomain.Impl***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain.Impl** cqe(cylerelFeatureExtraction.ComplexDomain.Impl** _arg) {
        return _arg;
    }
    internal static unsafe void cqf(std._Iterator_base0* t, void* A_0) { }
    internal static unsafe void cqi(cylerelFeatureExtraction.Column* t) { }
    /// <summary>
    /// Returns the change from the previous value to the current one: prev 0.2 and current 0.5 give
    /// 0.3, and a falling input gives a negative result.
    /// </summary>
    internal static unsafe double cqt(cylerelFeatureExtraction.EnvelopeFollower.Impl* t, double prev, double current) {
        return current - prev;
    }
    /// <summary>
    /// Replace-and-release for EnvelopeFollower.Impl: the old object goes to crv with flag 1 once
    /// the slot already holds _Ptr. In the flag destructors shown in this class, such as cpk and
    /// cut, bit 0 set asks for the memory to be freed too.
    /// </summary>
    internal static unsafe void crm(std.ct* t, cylerelFeatureExtraction.EnvelopeFollower.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
        *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t = _Ptr;
        if (old != null) {
            crv(old, 1);
        }
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower.Impl* crn(std.ct* t) {
        return *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
    }
    /// <summary>
    /// Releases a held Impl through crv with flag 1 and leaves the slot as it is.
    /// </summary>
    internal static unsafe void cro(std.ct* t) {
        var v = *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
        if (v != null) {
            crv(v, 1);
        }
    }
    internal static unsafe double* crq(std.bi* t) {
        return *(double**)t;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower.Impl** crr(std.cu* t) {
        return (cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower.Impl** ezi(std.cu* t) {
        return (cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
    }
    internal static unsafe std.cv* crs(std.cu* t) {
        return (std.cv*)t;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower.Impl* crt(std.ct* t) {
        return *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
    }
    /// <summary>
    /// Deleter that hands a non-null Impl to crv with flag 1 and ignores null.
    /// </summary>
    internal static unsafe void cru(std.cv* t, cylerelFeatureExtraction.EnvelopeFollower.Impl* _Ptr) {
        if (_Ptr != null) {
            crv(_Ptr, 1);
        }
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower.Impl** crw(std.cw* t) {
        return (cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower.Impl** ezj(std.cw* t) {
        return (cylerelFeatureExtraction.EnvelopeFollower.Impl**)t;
    }
    internal static unsafe std.cv* crx(std.cw* t) {
        return (std.cv*)t;
    }
    /// <summary>
    /// Initializes the slot as empty.
    /// </summary>
    internal static unsafe std.ct* cry(std.ct* t) {
        *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t = null;
        return t;
    }
    internal static unsafe std.bi* crz(std.ci* t) {
        return *(std.bi**)t;
    }
    /// <summary>
    /// Compares against null; only whether the stored pointer is null matters, and the second
    /// argument is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool csc(std.ct* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)_Left == null;
    }
    /// <summary>
    /// The _Right argument is not read: this returns true whenever an Impl is stored, the same as
    /// cse.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool csd(std.ct* _Left, void* _Right) {
        return *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)_Left != null;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cse(std.ct* t) {
        return *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t != null;
    }
    /// <summary>
    /// Stores _Ptr without releasing anything.
    /// </summary>
    internal static unsafe std.cu* csf(std.cu* t, cylerelFeatureExtraction.EnvelopeFollower.Impl* _Ptr) {
        *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.ct* cry(std.ct* t, cylerelFeatureExtraction.EnvelopeFollower.Impl* _Ptr) {
        *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe double* csg(double* _arg) {
        return _arg;
    }
    internal static unsafe std.cw* csh(std.cw* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.EnvelopeFollower.Impl** v) {
        *(cylerelFeatureExtraction.EnvelopeFollower.Impl***)t = *(cylerelFeatureExtraction.EnvelopeFollower.Impl***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower.Impl** csi(cylerelFeatureExtraction.EnvelopeFollower.Impl** _arg) {
        return _arg;
    }
    /// <summary>
    /// Returns 2.220446049250313E-16, which equals 2^-52, the gap between 1.0 and the next larger
    /// double.
    /// </summary>
    internal static double csj() {
        return 2.220446049250313E-16;
    }
    /// <summary>
    /// Half-wave rectification of an int: (|value| + value) / 2 keeps positive values and turns
    /// negative ones into 0. For example, 5 gives (5 + 5) / 2 = 5 and -3 gives (3 - 3) / 2 = 0.
    /// Math.Abs throws OverflowException for int.MinValue.
    /// </summary>
    internal static unsafe int csq(cylerelFeatureExtraction.EventDetector.Impl* t, int value) {
        return (System.Math.Abs(value) + value) / 2;
    }
    /// <summary>
    /// The EventDetector holder is just the Impl pointer, so destroying it means ctp on that
    /// pointer; egc frees the holder's own 8 bytes separately when asked.
    /// </summary>
    internal static unsafe void EventDetectorDestruct(cylerelFeatureExtraction.EventDetector* t) {
        ctp((std.db*)t);
    }
    internal static unsafe void cst(cylerelFeatureExtraction.EventDetector* t, uint winSize, uint hopSize) {
        var ptr = (cylerelFeatureExtraction.EventDetector.Impl*)@new(128);
        cylerelFeatureExtraction.EventDetector.Impl* created = null;
        bool constructed = false;
        try {
            if (ptr != null) {
                created = EventDetectorImplConstruct(ptr, winSize, hopSize, 0.5, 0, 1E-3);
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete(ptr, 128);
            }
        }
        // ctn stores the new Impl and only then destroys and frees the previous one.
        ctn((std.db*)t, created);
    }
    /// <summary>
    /// Full-argument form; the construct, free-on-throw and replace steps follow the same order as
    /// in the two-argument overload.
    /// </summary>
    internal static unsafe void cst(cylerelFeatureExtraction.EventDetector* t, uint winSize, uint hopSize, double sensitivity, uint minInterval, double noiseFloor) {
        var ptr = (cylerelFeatureExtraction.EventDetector.Impl*)@new(128);
        cylerelFeatureExtraction.EventDetector.Impl* created = null;
        bool constructed = false;
        try {
            if (ptr != null) {
                created = EventDetectorImplConstruct(ptr, winSize, hopSize, sensitivity, minInterval, noiseFloor);
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete(ptr, 128);
            }
        }
        ctn((std.db*)t, created);
    }
    /// <summary>
    /// Clears the holder: ctn with null destroys and frees any Impl it held.
    /// </summary>
    internal static unsafe void csu(cylerelFeatureExtraction.EventDetector* t) {
        ctn((std.db*)t, null);
    }
    /// <summary>
    /// Forwards the stored pointer to EventDetectorImplReset; after csu that pointer is null.
    /// </summary>
    internal static unsafe void EventDetectorReset(cylerelFeatureExtraction.EventDetector* t) {
        EventDetectorImplReset(*(cylerelFeatureExtraction.EventDetector.Impl**)t);
    }
    /// <summary>
    /// True when no Impl is held.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool csw(cylerelFeatureExtraction.EventDetector* t) {
        return *(cylerelFeatureExtraction.EventDetector.Impl**)t == null;
    }
    /// <summary>
    /// Feeds one input sample to the Impl and returns its bool result. The stored pointer is passed
    /// as it is, so the holder must first be filled by cst.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EventDetectorTick(cylerelFeatureExtraction.EventDetector* t, double input) {
        return EventDetectorImplTick(*(cylerelFeatureExtraction.EventDetector.Impl**)t, input);
    }
    /// <summary>
    /// Reads the EnvelopeFollower pointer held in the first field.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower* cth(std.cy* t) {
        return *(cylerelFeatureExtraction.EnvelopeFollower**)t;
    }
    /// <summary>
    /// Destroys and frees a held 16-byte EnvelopeFollower without clearing the slot.
    /// </summary>
    internal static unsafe void cti(std.cy* t) {
        cylerelFeatureExtraction.EnvelopeFollower* v;
        if ((v = *(cylerelFeatureExtraction.EnvelopeFollower**)t) != null) {
            EnvelopeFollowerDestruct(v);
            delete(v, 16);
        }
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold* ctj(std.cz* t) {
        return *(cylerelFeatureExtraction.AdaptiveThreshold**)t;
    }
    /// <summary>
    /// AdaptiveThreshold holders are 8 bytes, matching the single Impl pointer they carry, so that
    /// is the size given to delete after AdaptiveThresholdDestruct.
    /// </summary>
    internal static unsafe void ctk(std.cz* t) {
        cylerelFeatureExtraction.AdaptiveThreshold* v;
        if ((v = *(cylerelFeatureExtraction.AdaptiveThreshold**)t) != null) {
            AdaptiveThresholdDestruct(v);
            delete(v, 8);
        }
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain* ctl(std.da* t) {
        return *(cylerelFeatureExtraction.ComplexDomain**)t;
    }
    /// <summary>
    /// Destroys and frees a held 16-byte ComplexDomain without clearing the slot.
    /// </summary>
    internal static unsafe void ctm(std.da* t) {
        cylerelFeatureExtraction.ComplexDomain* v;
        if ((v = *(cylerelFeatureExtraction.ComplexDomain**)t) != null) {
            ComplexDomainDestruct(v);
            delete(v, 16);
        }
    }
    /// <summary>
    /// Replace-and-release for EventDetector.Impl: _Ptr is stored first, then any previous object
    /// is destructed and its 128 bytes freed. _Ptr must not equal the stored pointer, or the object
    /// just installed would be freed.
    /// </summary>
    internal static unsafe void ctn(std.db* t, cylerelFeatureExtraction.EventDetector.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.EventDetector.Impl**)t;
        *(cylerelFeatureExtraction.EventDetector.Impl**)t = _Ptr;
        if (old != null) {
            EventDetectorImplDestruct(old);
            delete(old, 128);
        }
    }
    internal static unsafe cylerelFeatureExtraction.EventDetector.Impl* cto(std.db* t) {
        return *(cylerelFeatureExtraction.EventDetector.Impl**)t;
    }
    /// <summary>
    /// Release without clearing; EventDetectorDestruct uses it.
    /// </summary>
    internal static unsafe void ctp(std.db* t) {
        cylerelFeatureExtraction.EventDetector.Impl* v;
        if ((v = *(cylerelFeatureExtraction.EventDetector.Impl**)t) != null) {
            EventDetectorImplDestruct(v);
            delete(v, 128);
        }
    }
    /// <summary>
    /// Hands t to cuo, viewed as std.dc.
    /// </summary>
    internal static unsafe double* cts(std.dd* t) {
        return cuo((std.dc*)t);
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower** ctw(std.de* t) {
        return (cylerelFeatureExtraction.EnvelopeFollower**)t;
    }
    internal static unsafe std.df* ctx(std.de* t) {
        return (std.df*)t;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower* cty(std.cy* t) {
        return *(cylerelFeatureExtraction.EnvelopeFollower**)t;
    }
    /// <summary>
    /// Deleter for a whole EnvelopeFollower: it destructs the object, then frees 16 bytes, and it
    /// ignores null.
    /// </summary>
    internal static unsafe void ctz(std.df* t, cylerelFeatureExtraction.EnvelopeFollower* _Ptr) {
        if (_Ptr != null) {
            EnvelopeFollowerDestruct(_Ptr);
            delete(_Ptr, 16);
        }
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold** cua(std.dg* t) {
        return (cylerelFeatureExtraction.AdaptiveThreshold**)t;
    }
    internal static unsafe std.dh* cub(std.dg* t) {
        return (std.dh*)t;
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold* cuc(std.cz* t) {
        return *(cylerelFeatureExtraction.AdaptiveThreshold**)t;
    }
    /// <summary>
    /// Deleter for a whole AdaptiveThreshold: it destructs the object and then frees the 8-byte
    /// holder.
    /// </summary>
    internal static unsafe void cud(std.dh* t, cylerelFeatureExtraction.AdaptiveThreshold* _Ptr) {
        if (_Ptr != null) {
            AdaptiveThresholdDestruct(_Ptr);
            delete(_Ptr, 8);
        }
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain** cue(std.di* t) {
        return (cylerelFeatureExtraction.ComplexDomain**)t;
    }
    internal static unsafe std.dj* cuf(std.di* t) {
        return (std.dj*)t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain* cug(std.da* t) {
        return *(cylerelFeatureExtraction.ComplexDomain**)t;
    }
    /// <summary>
    /// Deleter for a whole ComplexDomain: it destructs the object and then frees 16 bytes.
    /// </summary>
    internal static unsafe void cuh(std.dj* t, cylerelFeatureExtraction.ComplexDomain* _Ptr) {
        if (_Ptr != null) {
            ComplexDomainDestruct(_Ptr);
            delete(_Ptr, 16);
        }
    }
    internal static unsafe cylerelFeatureExtraction.EventDetector.Impl** cui(std.dk* t) {
        return (cylerelFeatureExtraction.EventDetector.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.EventDetector.Impl** ezk(std.dk* t) {
        return (cylerelFeatureExtraction.EventDetector.Impl**)t;
    }
    internal static unsafe std.dl* cuj(std.dk* t) {
        return (std.dl*)t;
    }
    internal static unsafe cylerelFeatureExtraction.EventDetector.Impl* cuk(std.db* t) {
        return *(cylerelFeatureExtraction.EventDetector.Impl**)t;
    }
    /// <summary>
    /// Deleter for an EventDetector.Impl: it destructs the object and then frees 128 bytes.
    /// </summary>
    internal static unsafe void cul(std.dl* t, cylerelFeatureExtraction.EventDetector.Impl* _Ptr) {
        if (_Ptr != null) {
            EventDetectorImplDestruct(_Ptr);
            delete(_Ptr, 128);
        }
    }
    /// <summary>
    /// Flag destructor: EnvelopeFollowerDestruct always runs, and bit 0 of A_0 decides whether the
    /// 16 bytes are freed. cur, cus and cut below follow the same rule with sizes 8, 16 and 128.
    /// </summary>
    internal static unsafe void* cuq(cylerelFeatureExtraction.EnvelopeFollower* t, uint A_0) {
        EnvelopeFollowerDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 16);
        }
        return t;
    }
    internal static unsafe void* cur(cylerelFeatureExtraction.AdaptiveThreshold* t, uint A_0) {
        AdaptiveThresholdDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 8);
        }
        return t;
    }
    internal static unsafe void* cus(cylerelFeatureExtraction.ComplexDomain* t, uint A_0) {
        ComplexDomainDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 16);
        }
        return t;
    }
    internal static unsafe void* cut(cylerelFeatureExtraction.EventDetector.Impl* t, uint A_0) {
        EventDetectorImplDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 128);
        }
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower** cuu(std.dm* t) {
        return (cylerelFeatureExtraction.EnvelopeFollower**)t;
    }
    internal static unsafe std.df* cuv(std.dm* t) {
        return (std.df*)t;
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold** cuw(std.dn* t) {
        return (cylerelFeatureExtraction.AdaptiveThreshold**)t;
    }
    internal static unsafe std.dh* cux(std.dn* t) {
        return (std.dh*)t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain** cuy(std.dp* t) {
        return (cylerelFeatureExtraction.ComplexDomain**)t;
    }
    internal static unsafe std.dj* cuz(std.dp* t) {
        return (std.dj*)t;
    }
    internal static unsafe cylerelFeatureExtraction.EventDetector.Impl** cva(std.dq* t) {
        return (cylerelFeatureExtraction.EventDetector.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.EventDetector.Impl** ezl(std.dq* t) {
        return (cylerelFeatureExtraction.EventDetector.Impl**)t;
    }
    internal static unsafe std.dl* cvb(std.dq* t) {
        return (std.dl*)t;
    }
    /// <summary>
    /// Initializes the slot as empty.
    /// </summary>
    internal static unsafe std.db* cvd(std.db* t) {
        *(cylerelFeatureExtraction.EventDetector.Impl**)t = null;
        return t;
    }
    /// <summary>
    /// Compares against null and ignores the second argument.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cvj(std.db* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.EventDetector.Impl**)_Left == null;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cvk(std.db* t) {
        return *(cylerelFeatureExtraction.EventDetector.Impl**)t != null;
    }
    /// <summary>
    /// Stores _Ptr without releasing an earlier pointer; cvm, cvo, cvp, cvr, cvs and cvt below do
    /// the same for their own types.
    /// </summary>
    internal static unsafe std.dk* cvl(std.dk* t, cylerelFeatureExtraction.EventDetector.Impl* _Ptr) {
        *(cylerelFeatureExtraction.EventDetector.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.da* cvm(std.da* t, cylerelFeatureExtraction.ComplexDomain* _Ptr) {
        *(cylerelFeatureExtraction.ComplexDomain**)t = _Ptr;
        return t;
    }
    internal static unsafe int* cvn(int* _arg) {
        return _arg;
    }
    internal static unsafe std.cz* cvo(std.cz* t, cylerelFeatureExtraction.AdaptiveThreshold* _Ptr) {
        *(cylerelFeatureExtraction.AdaptiveThreshold**)t = _Ptr;
        return t;
    }
    internal static unsafe std.cy* cvp(std.cy* t, cylerelFeatureExtraction.EnvelopeFollower* _Ptr) {
        *(cylerelFeatureExtraction.EnvelopeFollower**)t = _Ptr;
        return t;
    }
    internal static unsafe std.db* cvd(std.db* t, cylerelFeatureExtraction.EventDetector.Impl* _Ptr) {
        *(cylerelFeatureExtraction.EventDetector.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.dq* cvq(std.dq* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.EventDetector.Impl** v) {
        *(cylerelFeatureExtraction.EventDetector.Impl***)t = *(cylerelFeatureExtraction.EventDetector.Impl***)v;
        return t;
    }
    internal static unsafe std.di* cvr(std.di* t, cylerelFeatureExtraction.ComplexDomain* _Ptr) {
        *(cylerelFeatureExtraction.ComplexDomain**)t = _Ptr;
        return t;
    }
    internal static unsafe std.dg* cvs(std.dg* t, cylerelFeatureExtraction.AdaptiveThreshold* _Ptr) {
        *(cylerelFeatureExtraction.AdaptiveThreshold**)t = _Ptr;
        return t;
    }
    internal static unsafe std.de* cvt(std.de* t, cylerelFeatureExtraction.EnvelopeFollower* _Ptr) {
        *(cylerelFeatureExtraction.EnvelopeFollower**)t = _Ptr;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.EventDetector.Impl** cvu(cylerelFeatureExtraction.EventDetector.Impl** _arg) {
        return _arg;
    }
    internal static unsafe std.dp* cvv(std.dp* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.ComplexDomain** v) {
        *(cylerelFeatureExtraction.ComplexDomain***)t = *(cylerelFeatureExtraction.ComplexDomain***)v;
        return t;
    }
    internal static unsafe std.dn* cvw(std.dn* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.AdaptiveThreshold** v) {
        *(cylerelFeatureExtraction.AdaptiveThreshold***)t = *(cylerelFeatureExtraction.AdaptiveThreshold***)v;
        return t;
    }
    internal static unsafe std.dm* cvx(std.dm* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.EnvelopeFollower** v) {
        *(cylerelFeatureExtraction.EnvelopeFollower***)t = *(cylerelFeatureExtraction.EnvelopeFollower***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.ComplexDomain** cvy(cylerelFeatureExtraction.ComplexDomain** _arg) {
        return _arg;
    }
    internal static unsafe cylerelFeatureExtraction.AdaptiveThreshold** cvz(cylerelFeatureExtraction.AdaptiveThreshold** _arg) {
        return _arg;
    }
    internal static unsafe cylerelFeatureExtraction.EnvelopeFollower** cwa(cylerelFeatureExtraction.EnvelopeFollower** _arg) {
        return _arg;
    }
    /// <summary>
    /// Absolute value of an int; Math.Abs throws OverflowException for int.MinValue because
    /// +2147483648 does not fit in an int.
    /// </summary>
    internal static int abs(int _X) {
        return System.Math.Abs(_X);
    }
    /// <summary>
    /// A FIFORingMatrix holder's first 8 bytes are its Impl pointer. A non-null Impl is handed to
    /// cwz and the slot is left unchanged.
    /// </summary>
    internal static unsafe void cwj(cylerelFeatureExtraction.FIFORingMatrix* t) {
        var v = *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
        if (v != null) {
            cwz((std.du*)t, v);
        }
    }
    /// <summary>
    /// Builds a 96-byte Impl for the given column, row and overlap through cwc and installs it. If
    /// cwc throws, the finally block frees the block and the exception passes on with the holder
    /// unchanged.
    /// </summary>
    internal static unsafe void cwk(cylerelFeatureExtraction.FIFORingMatrix* t, uint column, uint row, uint overlap) {
        var ptr = (cylerelFeatureExtraction.FIFORingMatrix.Impl*)@new(96);
        cylerelFeatureExtraction.FIFORingMatrix.Impl* created = null;
        bool constructed = false;
        try {
            if (ptr != null) {
                created = cwc(ptr, column, row, overlap);
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete(ptr, 96);
            }
        }
        // The new pointer is stored before the old one is released, so the holder never points at
        // an Impl that cwz has already received.
        var old = *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
        *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t = created;
        if (old != null) {
            cwz((std.du*)t, old);
        }
    }
    /// <summary>
    /// Empties the holder: the slot is nulled first, then the old Impl goes to cwz.
    /// </summary>
    internal static unsafe void cwl(cylerelFeatureExtraction.FIFORingMatrix* t) {
        var old = *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
        *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t = null;
        if (old != null) {
            cwz((std.du*)t, old);
        }
    }
    /// <summary>
    /// Forwards the stored pointer to cwh; that pointer is null if the holder was never built or
    /// was cleared by cwl.
    /// </summary>
    internal static unsafe void cwm(cylerelFeatureExtraction.FIFORingMatrix* t) {
        cwh(*(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t);
    }
    /// <summary>
    /// True while no Impl is held.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cwn(cylerelFeatureExtraction.FIFORingMatrix* t) {
        return *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t == null;
    }
    /// <summary>
    /// Reads the value at column and row through cwf on the stored Impl; cwf applies any range
    /// rules.
    /// </summary>
    internal static unsafe double cwq(cylerelFeatureExtraction.FIFORingMatrix* t, uint column, uint row) {
        return cwf(*(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t, column, row);
    }
    /// <summary>
    /// Replace-and-release through cwz; the old pointer is released only after _Ptr is stored.
    /// </summary>
    internal static unsafe void cws(std.ds* t, cylerelFeatureExtraction.FIFORingMatrix.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
        *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t = _Ptr;
        if (old != null) {
            cwz((std.du*)t, old);
        }
    }
    internal static unsafe cylerelFeatureExtraction.FIFORingMatrix.Impl* cwt(std.ds* t) {
        return *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
    }
    internal static unsafe void cwu(std.ds* t) {
        var v = *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
        if (v != null) {
            cwz((std.du*)t, v);
        }
    }
    internal static unsafe cylerelFeatureExtraction.FIFORingMatrix.Impl** cww(std.dt* t) {
        return (cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.FIFORingMatrix.Impl** ezm(std.dt* t) {
        return (cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
    }
    internal static unsafe std.du* cwx(std.dt* t) {
        return (std.du*)t;
    }
    internal static unsafe cylerelFeatureExtraction.FIFORingMatrix.Impl* cwy(std.ds* t) {
        return *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
    }
    internal static unsafe void cxb(std.bq* t, std.bl* _Al) { }
    /// <summary>
    /// Runs ciq on t.
    /// </summary>
    internal static unsafe void cxc(std.bk* t) {
        ciq(t);
    }
    internal static unsafe cylerelFeatureExtraction.FIFORingMatrix.Impl** cxf(std.dv* t) {
        return (cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.FIFORingMatrix.Impl** ezn(std.dv* t) {
        return (cylerelFeatureExtraction.FIFORingMatrix.Impl**)t;
    }
    internal static unsafe std.du* cxg(std.dv* t) {
        return (std.du*)t;
    }
    /// <summary>
    /// Initializes the slot as empty.
    /// </summary>
    internal static unsafe std.ds* cxk(std.ds* t) {
        *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t = null;
        return t;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cxo(std.ds* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)_Left == null;
    }
    internal static unsafe std.bk* cxp(std.bk* _val) {
        return _val;
    }
    internal static void cxr(std.y A_0) { }
    internal static unsafe void cxt(std.bl* _Left, std.bl* _Right) { }
    internal static void cxv(std.y A_0) { }
    internal static void cxy(std.y A_0) { }
    internal static unsafe std.bt* cxz(std.bt* _val) {
        return _val;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cya(std.ds* t) {
        return *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t != null;
    }
    internal static unsafe std.dt* cyc(std.dt* t, cylerelFeatureExtraction.FIFORingMatrix.Impl* _Ptr) {
        *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.ds* cxk(std.ds* t, cylerelFeatureExtraction.FIFORingMatrix.Impl* _Ptr) {
        *(cylerelFeatureExtraction.FIFORingMatrix.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe void cxt(std.bl* A_0, std.bl* A_1, std.bh A_2) { }
    internal static unsafe std.dv* cyo(std.dv* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.FIFORingMatrix.Impl** v) {
        *(cylerelFeatureExtraction.FIFORingMatrix.Impl***)t = *(cylerelFeatureExtraction.FIFORingMatrix.Impl***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.FIFORingMatrix.Impl** cyy(cylerelFeatureExtraction.FIFORingMatrix.Impl** _arg) {
        return _arg;
    }
    internal static unsafe double* czd(double* _arg) {
        return _arg;
    }
    /// <summary>
    /// Swaps two doubles through a temporary.
    /// </summary>
    internal static unsafe void czl(double* _Left, double* _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe FindPeaks* czm(FindPeaks* t) {
        return t;
    }
    internal static unsafe void czn(FindPeaks* t) { }
    /// <summary>
    /// Replace-and-release for Noisiness.Impl: _Ptr goes in first, and the old object, if any, goes
    /// to dat with flag 1.
    /// </summary>
    internal static unsafe void dam(std.dw* t, cylerelFeatureExtraction.Noisiness.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.Noisiness.Impl**)t;
        *(cylerelFeatureExtraction.Noisiness.Impl**)t = _Ptr;
        if (old != null) {
            dat(old, 1);
        }
    }
    internal static unsafe cylerelFeatureExtraction.Noisiness.Impl* dan(std.dw* t) {
        return *(cylerelFeatureExtraction.Noisiness.Impl**)t;
    }
    /// <summary>
    /// Releases a held Impl through dat with flag 1 and leaves the slot unchanged.
    /// </summary>
    internal static unsafe void dao(std.dw* t) {
        var v = *(cylerelFeatureExtraction.Noisiness.Impl**)t;
        if (v != null) {
            dat(v, 1);
        }
    }
    internal static unsafe cylerelFeatureExtraction.Noisiness.Impl** dap(std.dx* t) {
        return (cylerelFeatureExtraction.Noisiness.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.Noisiness.Impl** ezo(std.dx* t) {
        return (cylerelFeatureExtraction.Noisiness.Impl**)t;
    }
    internal static unsafe std.dy* daq(std.dx* t) {
        return (std.dy*)t;
    }
    internal static unsafe cylerelFeatureExtraction.Noisiness.Impl* dar(std.dw* t) {
        return *(cylerelFeatureExtraction.Noisiness.Impl**)t;
    }
    /// <summary>
    /// Deleter that passes a non-null Impl to dat with flag 1.
    /// </summary>
    internal static unsafe void das(std.dy* t, cylerelFeatureExtraction.Noisiness.Impl* _Ptr) {
        if (_Ptr != null) {
            dat(_Ptr, 1);
        }
    }
    internal static unsafe cylerelFeatureExtraction.Noisiness.Impl** dau(std.dz* t) {
        return (cylerelFeatureExtraction.Noisiness.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.Noisiness.Impl** ezp(std.dz* t) {
        return (cylerelFeatureExtraction.Noisiness.Impl**)t;
    }
    internal static unsafe std.dy* dav(std.dz* t) {
        return (std.dy*)t;
    }
    internal static unsafe std.dw* daw(std.dw* t) {
        *(cylerelFeatureExtraction.Noisiness.Impl**)t = null;
        return t;
    }
    /// <summary>
    /// Moves the iterator by _Off doubles; a negative _Off moves it back, so -2 steps back 16
    /// bytes. dbd below does the same, and its tag only selects the overload.
    /// </summary>
    internal static unsafe void dax(std.cg* _Where, int _Off) {
        *(double***)_Where = *(double***)_Where + _Off;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dba(std.dw* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.Noisiness.Impl**)_Left == null;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dbb(std.dw* t) {
        return *(cylerelFeatureExtraction.Noisiness.Impl**)t != null;
    }
    internal static unsafe std.dx* dbc(std.dx* t, cylerelFeatureExtraction.Noisiness.Impl* _Ptr) {
        *(cylerelFeatureExtraction.Noisiness.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe void dbd(std.cg* _Where, int _Off, std.random_access_iterator_tag __unnamed002) {
        *(double***)_Where = *(double***)_Where + _Off;
    }
    internal static unsafe std.dw* daw(std.dw* t, cylerelFeatureExtraction.Noisiness.Impl* _Ptr) {
        *(cylerelFeatureExtraction.Noisiness.Impl**)t = _Ptr;
        return t;
    }
    /// <summary>
    /// Adds a long offset to the iterator and returns it; dbf does the same for the const iterator.
    /// </summary>
    internal static unsafe std.cg* dbe(std.cg* t, long _Off) {
        *(double***)t = *(double***)t + _Off;
        return t;
    }
    internal static unsafe std.cf* dbf(std.cf* t, long _Off) {
        *(double***)t = *(double***)t + _Off;
        return t;
    }
    internal static unsafe std.dz* dbg(std.dz* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.Noisiness.Impl** v) {
        *(cylerelFeatureExtraction.Noisiness.Impl***)t = *(cylerelFeatureExtraction.Noisiness.Impl***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.Noisiness.Impl** dbh(cylerelFeatureExtraction.Noisiness.Impl** _arg) {
        return _arg;
    }
    /// <summary>
    /// Same rectification as csq: negatives give 0, so -7 gives 0 and 7 gives 7.
    /// </summary>
    internal static unsafe int dbn(cylerelFeatureExtraction.s.__l2.el* t, int value) {
        return (System.Math.Abs(value) + value) / 2;
    }
    /// <summary>
    /// Returns the Event start pointer held in the first field.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.Event* dbp(std.ek* t) {
        return *(cylerelFeatureExtraction.Event**)t;
    }
    /// <summary>
    /// Returns the address of Event _Pos. Events are 16 bytes each, since dcq asks cne for 16, so
    /// _Pos 3 lands 48 bytes past the start. No bounds check is made; ezq below is the same.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.Event* dbq(std.ek* t, ulong _Pos) {
        return *(cylerelFeatureExtraction.Event**)t + _Pos;
    }
    /// <summary>
    /// Appends through dbu.
    /// </summary>
    internal static unsafe void dbt(std.ek* t, cylerelFeatureExtraction.Event* _Val) {
        dbu(t, _Val);
    }
    /// <summary>
    /// Delegates to dcj.
    /// </summary>
    internal static unsafe void dbv(std.ek* t) {
        dcj(t);
    }
    /// <summary>
    /// Element address within a double buffer, the same as cho.
    /// </summary>
    internal static unsafe double* eym(std.bi* t, ulong _Pos) {
        return *(double**)t + _Pos;
    }
    /// <summary>
    /// Records _This in the first field of t and returns t.
    /// </summary>
    internal static unsafe std.q.__l2.ei* dca(std.q.__l2.ei* t, std.bi* _This) {
        *(std.bi**)t = _This;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.Event** dce(std.em* t) {
        return (cylerelFeatureExtraction.Event**)t;
    }
    internal static unsafe cylerelFeatureExtraction.Event** ezt(std.em* t) {
        return (cylerelFeatureExtraction.Event**)t;
    }
    internal static unsafe std.en* dcf(std.em* t) {
        return (std.en*)t;
    }
    internal static unsafe void dcg(std.em* t, std.em* __unnamed001) { }
    /// <summary>
    /// Passes the range from _First up to _Last, with _Dest, to deh, using t as the allocator view;
    /// dcy and ddr make the same call.
    /// </summary>
    internal static unsafe void dcm(std.ek* t, cylerelFeatureExtraction.Event* _First, cylerelFeatureExtraction.Event* _Last, cylerelFeatureExtraction.Event* _Dest) {
        deh(_First, _Last, _Dest, (std.en*)t, default(std._General_ptr_iterator_tag), default(std._Unused_parameter));
    }
    /// <summary>
    /// Returns the largest count of 16-byte Events whose total size fits in a ulong: ulong.MaxValue
    /// / 16 = 1152921504606846975. dcu returns the same.
    /// </summary>
    internal static unsafe ulong dco(std.ek* t) {
        return ulong.MaxValue / 16;
    }
    /// <summary>
    /// Allocates _Count Events, 16 bytes each and aligned to 8; dcr releases them with the same
    /// size.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.Event* dcq(std.en* t, ulong _Count) {
        return (cylerelFeatureExtraction.Event*)cne(_Count, 16, 8);
    }
    internal static unsafe void dcr(std.en* t, cylerelFeatureExtraction.Event* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 16, 8);
    }
    internal static unsafe std.en* dct(std.eo* t) {
        return (std.en*)t;
    }
    internal static unsafe ulong dcu(std.en* A_0) {
        return ulong.MaxValue / 16;
    }
    internal static unsafe std.eq* dcv(std.em* t) {
        return (std.eq*)t;
    }
    internal static unsafe std.eq* ezw(std.em* t) {
        return (std.eq*)t;
    }
    internal static unsafe std.en* ezu(std.em* t) {
        return (std.en*)t;
    }
    internal static unsafe void dcw(std.em* t) { }
    internal static unsafe void dcx(std.ek* t, cylerelFeatureExtraction.Event* _First, cylerelFeatureExtraction.Event* _Last) { }
    internal static unsafe void dcy(std.ek* t, cylerelFeatureExtraction.Event* _First, cylerelFeatureExtraction.Event* _Last, cylerelFeatureExtraction.Event* _Dest, std.y __unnamed003) {
        deh(_First, _Last, _Dest, (std.en*)t, default(std._General_ptr_iterator_tag), default(std._Unused_parameter));
    }
    internal static unsafe std.eq* dda(std.eo* t) {
        return (std.eq*)t;
    }
    internal static unsafe std.eq* ezx(std.eo* t) {
        return (std.eq*)t;
    }
    internal static unsafe std.en* ezv(std.eo* t) {
        return (std.en*)t;
    }
    internal static unsafe std.ek* ddb(std.ek* _val) {
        return _val;
    }
    internal static unsafe void ddc(std.en* _Left, std.en* _Right) { }
    /// <summary>
    /// Swaps two Event pointers; dea does the same.
    /// </summary>
    internal static unsafe void ddd(cylerelFeatureExtraction.Event** _Left, cylerelFeatureExtraction.Event** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe cylerelFeatureExtraction.Event* dde(cylerelFeatureExtraction.Event* _arg) {
        return _arg;
    }
    internal static unsafe cylerelFeatureExtraction.Event* ddf(cylerelFeatureExtraction.Event* _arg) {
        return _arg;
    }
    internal static unsafe cylerelFeatureExtraction.Event* ddh(cylerelFeatureExtraction.Event* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void ddj(std.en* __unnamed000, cylerelFeatureExtraction.Event* __unnamed001) { }
    internal static unsafe std.en* ddk(std.en* _arg) {
        return _arg;
    }
    internal static unsafe std.ek* ddm(std.ek* _arg) {
        return _arg;
    }
    internal static unsafe void ddq(cylerelFeatureExtraction.Event* _First, cylerelFeatureExtraction.Event* _Last, std.en* _Al) { }
    internal static unsafe cylerelFeatureExtraction.Event* ddr(cylerelFeatureExtraction.Event* _First, cylerelFeatureExtraction.Event* _Last, cylerelFeatureExtraction.Event* _Dest, std.en* _Al) {
        return deh(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Unused_parameter));
    }
    internal static unsafe void ddt(std.ek* t, cylerelFeatureExtraction.Event* __unnamed001, cylerelFeatureExtraction.Event* __unnamed002) { }
    internal static unsafe std.en* ddu(std.en* t) {
        return t;
    }
    internal static unsafe void ddv(std.bi* t, double* A_0, double* A_1) { }
    internal static unsafe void dea(cylerelFeatureExtraction.Event** _Left, cylerelFeatureExtraction.Event** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe void ddc(std.en* _Left, std.en* _Right, std.bh __unnamed002) { }
    internal static unsafe std.en* deb(std.en* _arg) {
        return _arg;
    }
    internal static unsafe void dee(cylerelFeatureExtraction.Event* A_0, cylerelFeatureExtraction.Event* A_1, std.en* A_2, std.y A_3) { }
    internal static unsafe cylerelFeatureExtraction.Event* def(cylerelFeatureExtraction.Event* _Src) {
        return _Src;
    }
    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* deg(std._Trivially_copyable_ptr_iterator_tag* t, cylerelFeatureExtraction.Event** __unnamed001, cylerelFeatureExtraction.Event** __unnamed002) {
        return t;
    }
    internal static unsafe std._Unused_parameter* dei(std._Unused_parameter* t, std.y* __unnamed001) {
        return t;
    }
    /// <summary>
    /// Writes _Src into *_Dest and returns _Dest.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.Event** dej(cylerelFeatureExtraction.Event** _Dest, cylerelFeatureExtraction.Event* _Src) {
        *_Dest = _Src;
        return _Dest;
    }
    internal static unsafe cylerelFeatureExtraction.Event** del(cylerelFeatureExtraction.Event** _arg) {
        return _arg;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dem(std.en* A_0, std.en* A_1) {
        return false;
    }
    internal static unsafe double* deo(double* _Src) {
        return _Src;
    }
    internal static unsafe std._Really_trivial_ptr_iterator_tag* dep(std._Really_trivial_ptr_iterator_tag* t, double** __unnamed001, double** __unnamed002) {
        return t;
    }
    internal static unsafe double** der(double** _Dest, double* _Src) {
        *_Dest = _Src;
        return _Dest;
    }
    /// <summary>
    /// Copies _Count bytes from _First2 into _First1 through memmove and returns _First1;
    /// Buffer.MemoryCopy handles overlapping ranges.
    /// </summary>
    internal static unsafe sbyte* dew(sbyte* _First1, sbyte* _First2, ulong _Count) {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }
    internal static unsafe std.es* dey(std.eu* t) {
        return (std.es*)t;
    }
    internal static unsafe std.es* dez(std.ev* t) {
        return (std.es*)t;
    }
    /// <summary>
    /// For 1-byte elements, the count limit is ulong.MaxValue itself.
    /// </summary>
    internal static unsafe ulong dfa(std.ew* A_0) {
        return ulong.MaxValue;
    }
    internal static unsafe std.ew* dfb(std.eu* t) {
        return (std.ew*)t;
    }
    internal static unsafe std.ew* dfc(std.ev* t) {
        return (std.ew*)t;
    }
    /// <summary>
    /// Returns 0x7fffffffffffffff, which is long.MaxValue, as the size limit here.
    /// </summary>
    internal static unsafe ulong dfd(std.ej* t) {
        return 0x7fffffffffffffff;
    }
    internal static unsafe std.es* ezz(std.eu* t) {
        return (std.es*)t;
    }
    internal static unsafe std.es* faa(std.ev* t) {
        return (std.es*)t;
    }
    /// <summary>
    /// Returns the pointer to the larger value and keeps _Left on ties: *_Left = 4 and *_Right = 4
    /// give _Left, and *_Right = 9 gives _Right. cmt is the mirror image.
    /// </summary>
    internal static unsafe ulong* dfe(ulong* _Left, ulong* _Right) {
        return *_Left < *_Right ? _Right : _Left;
    }
    internal static unsafe std.ew* fab(std.eu* t) {
        return (std.ew*)t;
    }
    internal static unsafe std.ew* fac(std.ev* t) {
        return (std.ew*)t;
    }
    /// <summary>
    /// Allocates _Count bytes with element size and alignment 1; dfl releases them.
    /// </summary>
    internal static unsafe sbyte* dfg(std.ew* t, ulong _Count) {
        return (sbyte*)cne(_Count, 1, 1);
    }
    /// <summary>
    /// Copies one byte.
    /// </summary>
    internal static unsafe void dfi(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }
    internal static unsafe sbyte* dfk(sbyte* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void dfl(std.ew* t, sbyte* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 1, 1);
    }
    internal static unsafe sbyte** dfm(sbyte** _arg) {
        return _arg;
    }
    /// <summary>
    /// Copies the sbyte pointer stored at t into *_Ptr.
    /// </summary>
    internal static unsafe void dfn(std.ew* __unnamed000, sbyte** _Ptr, sbyte** t) {
        *_Ptr = *t;
    }
    internal static unsafe sbyte** dfo(sbyte** _val) {
        return _val;
    }
    internal static ulong dfr(ulong _Len) {
        return _Len;
    }
    /// <summary>
    /// Replace-and-release for PitchFollower.Impl: _Ptr is stored, then the old object is
    /// destructed and its 232 bytes freed.
    /// </summary>
    internal static unsafe void dhb(std.fb* t, cylerelFeatureExtraction.PitchFollower.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.PitchFollower.Impl**)t;
        *(cylerelFeatureExtraction.PitchFollower.Impl**)t = _Ptr;
        if (old != null) {
            PitchFollowerImplDestruct(old);
            delete(old, 232);
        }
    }
    internal static unsafe cylerelFeatureExtraction.PitchFollower.Impl* dhc(std.fb* t) {
        return *(cylerelFeatureExtraction.PitchFollower.Impl**)t;
    }
    /// <summary>
    /// Release without clearing.
    /// </summary>
    internal static unsafe void dhd(std.fb* t) {
        cylerelFeatureExtraction.PitchFollower.Impl* v;
        if ((v = *(cylerelFeatureExtraction.PitchFollower.Impl**)t) != null) {
            PitchFollowerImplDestruct(v);
            delete(v, 232);
        }
    }
    internal static unsafe cylerelFeatureExtraction.PitchFollower.Impl** dhl(std.fc* t) {
        return (cylerelFeatureExtraction.PitchFollower.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.PitchFollower.Impl** fae(std.fc* t) {
        return (cylerelFeatureExtraction.PitchFollower.Impl**)t;
    }
    internal static unsafe std.fd* dhm(std.fc* t) {
        return (std.fd*)t;
    }
    internal static unsafe cylerelFeatureExtraction.PitchFollower.Impl* dhn(std.fb* t) {
        return *(cylerelFeatureExtraction.PitchFollower.Impl**)t;
    }
    /// <summary>
    /// Deleter that destructs the object and frees 232 bytes.
    /// </summary>
    internal static unsafe void dho(std.fd* t, cylerelFeatureExtraction.PitchFollower.Impl* _Ptr) {
        if (_Ptr != null) {
            PitchFollowerImplDestruct(_Ptr);
            delete(_Ptr, 232);
        }
    }
    /// <summary>
    /// Flag destructor: the Impl is always destructed, and the 232 bytes are freed only when bit 0
    /// of A_0 is set.
    /// </summary>
    internal static unsafe void* dhr(cylerelFeatureExtraction.PitchFollower.Impl* t, uint A_0) {
        PitchFollowerImplDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 232);
        }
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.PitchFollower.Impl** dht(std.fe* t) {
        return (cylerelFeatureExtraction.PitchFollower.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.PitchFollower.Impl** fag(std.fe* t) {
        return (cylerelFeatureExtraction.PitchFollower.Impl**)t;
    }
    internal static unsafe std.fd* dhu(std.fe* t) {
        return (std.fd*)t;
    }
    internal static unsafe std.fb* dhv(std.fb* t) {
        *(cylerelFeatureExtraction.PitchFollower.Impl**)t = null;
        return t;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dif(std.fb* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.PitchFollower.Impl**)_Left == null;
    }
    internal static unsafe std.ci* dig(std.ci* _arg) {
        return _arg;
    }
    /// <summary>
    /// Swaps two std.bi pointers; dij below swaps two _Ref_count_base pointers the same way.
    /// </summary>
    internal static unsafe void dii(std.bi** _Left, std.bi** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe void dij(std._Ref_count_base** _Left, std._Ref_count_base** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool din(std.fb* t) {
        return *(cylerelFeatureExtraction.PitchFollower.Impl**)t != null;
    }
    /// <summary>
    /// Flag destructor for a 24-byte object: ciw runs first, and then bit 0 of A_0 decides whether
    /// the 24 bytes are freed.
    /// </summary>
    internal static unsafe void* dio(std.bi* t, uint A_0) {
        ciw(t);
        if ((A_0 & 1) != 0) {
            delete(t, 24);
        }
        return t;
    }
    internal static unsafe std.fc* dip(std.fc* t, cylerelFeatureExtraction.PitchFollower.Impl* _Ptr) {
        *(cylerelFeatureExtraction.PitchFollower.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.fb* dhv(std.fb* t, cylerelFeatureExtraction.PitchFollower.Impl* _Ptr) {
        *(cylerelFeatureExtraction.PitchFollower.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.bi** div(std.bi** _arg) {
        return _arg;
    }
    internal static unsafe std._Ref_count_base** diw(std._Ref_count_base** _arg) {
        return _arg;
    }
    internal static unsafe std.fe* dja(std.fe* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.PitchFollower.Impl** v) {
        *(cylerelFeatureExtraction.PitchFollower.Impl***)t = *(cylerelFeatureExtraction.PitchFollower.Impl***)v;
        return t;
    }
    internal static std.fa djc(std.fa _val) {
        return _val;
    }
    internal static unsafe void djh(std.ci* _This, std.bi* __unnamed001) { }
    /// <summary>
    /// Returns the distance in elements between two iterators by pointer subtraction: pointers 40
    /// bytes apart give 5 doubles, and the result is negative when t is before _Right. djl is the
    /// same.
    /// </summary>
    internal static unsafe long djk(std.cg* t, std.cf* _Right) {
        return *(double**)t - *(double**)_Right;
    }
    internal static unsafe long djl(std.cf* t, std.cf* _Right) {
        return *(double**)t - *(double**)_Right;
    }
    /// <summary>
    /// Steps the iterator back one double; djn does the same for the const iterator.
    /// </summary>
    internal static unsafe std.cg* djm(std.cg* t) {
        *(double***)t = *(double***)t - 1;
        return t;
    }
    internal static unsafe std.cf* djn(std.cf* t) {
        *(double***)t = *(double***)t - 1;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.PitchFollower.Impl** djo(cylerelFeatureExtraction.PitchFollower.Impl** _arg) {
        return _arg;
    }
    /// <summary>
    /// Strict less-than on the pointed-to doubles, so any comparison with NaN is false; djs is the
    /// same.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool djq(std.fa* t, double* _Left, double* _Right) {
        return (*_Left < *_Right ? 1 : 0) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool djs(std.fa* t, double* _Left, double* _Right) {
        return (*_Left < *_Right ? 1 : 0) != 0;
    }
    internal static unsafe void djt(std.ci* __unnamed000, std.bi* __unnamed001, std.bh __unnamed002) { }
    /// <summary>
    /// Steps the iterator back one element.
    /// </summary>
    internal static unsafe std.ey* dju(std.ey* t) {
        *(double***)t = *(double***)t - 1;
        return t;
    }
    /// <summary>
    /// Moves the iterator back by _Off elements, so a negative _Off moves it forward; djw, djx and
    /// djy follow the same rule.
    /// </summary>
    internal static unsafe void djv(std.ey* _Where, long _Off) {
        *(double***)_Where = *(double***)_Where - _Off;
    }
    internal static unsafe void djw(std.ey* _Where, long _Off, std.random_access_iterator_tag __unnamed002) {
        *(double***)_Where = *(double***)_Where - _Off;
    }
    internal static unsafe std.ey* djx(std.ey* t, long _Off) {
        *(double***)t = *(double***)t - _Off;
        return t;
    }
    internal static unsafe std.cg* djy(std.cg* t, long _Off) {
        *(double***)t = *(double***)t - _Off;
        return t;
    }
    internal static unsafe void delete(void* A_0, void* A_1) { }
    /// <summary>
    /// Returns null for every type query without reading the type argument.
    /// </summary>
    internal static unsafe void* dkb(std._Ref_count_base* t, type_info* __unnamed001) {
        return null;
    }
    /// <summary>
    /// Replace-and-release for SpectralFlux.Impl: _Ptr is stored first, then the old object is
    /// destructed and its 192 bytes freed.
    /// </summary>
    internal static unsafe void dlb(std.fj* t, cylerelFeatureExtraction.SpectralFlux.Impl* _Ptr) {
        var old = *(cylerelFeatureExtraction.SpectralFlux.Impl**)t;
        *(cylerelFeatureExtraction.SpectralFlux.Impl**)t = _Ptr;
        if (old != null) {
            SpectralFluxImplDestruct(old);
            delete(old, 192);
        }
    }
    internal static unsafe cylerelFeatureExtraction.SpectralFlux.Impl* dlc(std.fj* t) {
        return *(cylerelFeatureExtraction.SpectralFlux.Impl**)t;
    }
    /// <summary>
    /// Release without clearing.
    /// </summary>
    internal static unsafe void dld(std.fj* t) {
        cylerelFeatureExtraction.SpectralFlux.Impl* v;
        if ((v = *(cylerelFeatureExtraction.SpectralFlux.Impl**)t) != null) {
            SpectralFluxImplDestruct(v);
            delete(v, 192);
        }
    }
    internal static unsafe cylerelFeatureExtraction.SpectralFlux.Impl** dle(std.fk* t) {
        return (cylerelFeatureExtraction.SpectralFlux.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.SpectralFlux.Impl** fah(std.fk* t) {
        return (cylerelFeatureExtraction.SpectralFlux.Impl**)t;
    }
    internal static unsafe std.fl* dlf(std.fk* t) {
        return (std.fl*)t;
    }
    internal static unsafe cylerelFeatureExtraction.SpectralFlux.Impl* dlg(std.fj* t) {
        return *(cylerelFeatureExtraction.SpectralFlux.Impl**)t;
    }
    /// <summary>
    /// Deleter that destructs the object and frees 192 bytes.
    /// </summary>
    internal static unsafe void dlh(std.fl* t, cylerelFeatureExtraction.SpectralFlux.Impl* _Ptr) {
        if (_Ptr != null) {
            SpectralFluxImplDestruct(_Ptr);
            delete(_Ptr, 192);
        }
    }
    /// <summary>
    /// Flag destructor with the same bit 0 rule, for 192 bytes.
    /// </summary>
    internal static unsafe void* dli(cylerelFeatureExtraction.SpectralFlux.Impl* t, uint A_0) {
        SpectralFluxImplDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 192);
        }
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.SpectralFlux.Impl** dlj(std.fm* t) {
        return (cylerelFeatureExtraction.SpectralFlux.Impl**)t;
    }
    internal static unsafe cylerelFeatureExtraction.SpectralFlux.Impl** fai(std.fm* t) {
        return (cylerelFeatureExtraction.SpectralFlux.Impl**)t;
    }
    internal static unsafe std.fl* dlk(std.fm* t) {
        return (std.fl*)t;
    }
    /// <summary>
    /// Initializes the slot as empty.
    /// </summary>
    internal static unsafe std.fj* dll(std.fj* t) {
        *(cylerelFeatureExtraction.SpectralFlux.Impl**)t = null;
        return t;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dln(std.fj* _Left, void* __unnamed001) {
        return *(cylerelFeatureExtraction.SpectralFlux.Impl**)_Left == null;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dlo(std.fj* t) {
        return *(cylerelFeatureExtraction.SpectralFlux.Impl**)t != null;
    }
    internal static unsafe std.fk* dlp(std.fk* t, cylerelFeatureExtraction.SpectralFlux.Impl* _Ptr) {
        *(cylerelFeatureExtraction.SpectralFlux.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.fj* dll(std.fj* t, cylerelFeatureExtraction.SpectralFlux.Impl* _Ptr) {
        *(cylerelFeatureExtraction.SpectralFlux.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.fm* dlq(std.fm* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.SpectralFlux.Impl** v) {
        *(cylerelFeatureExtraction.SpectralFlux.Impl***)t = *(cylerelFeatureExtraction.SpectralFlux.Impl***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.SpectralFlux.Impl** dlr(cylerelFeatureExtraction.SpectralFlux.Impl** _arg) {
        return _arg;
    }
    internal static unsafe std.ft* dls(std.ft* t) {
        return t;
    }
    /// <summary>
    /// Runs dmi on the data and then dmh with the extra argument 1, always in that order, passing
    /// size unchanged to both; the std.bi overload below follows the same sequence.
    /// </summary>
    internal static unsafe void dlv(cylerelFeatureExtraction.cylerelFFT.Impl* t, double* data, uint size) {
        dmi(t, data, size);
        dmh(t, data, size, 1);
    }
    internal static unsafe void dlv(cylerelFeatureExtraction.cylerelFFT.Impl* t, std.bi* data) {
        dmi(t, data);
        dmh(t, data, 1);
    }
    /// <summary>
    /// Rounds v up to the next power of two. Subtracting 1 and then or-ing in right shifts of 1, 2,
    /// 4, 8 and 16 copies the top set bit into every lower bit, and adding 1 carries past it. For v
    /// = 5, 4 = 100b spreads to 111b = 7, and 7 + 1 = 8; a power of two such as 8 stays 8. v = 0
    /// wraps to all ones and back to 0, and inputs above 2^31 also give 0.
    /// </summary>
    internal static unsafe uint dmf(cylerelFeatureExtraction.cylerelFFT.Impl* t, uint v) {
        v--;
        v |= v >> 1;
        v |= v >> 2;
        v |= v >> 4;
        v |= v >> 8;
        return (v >> 16 | v) + 1;
    }
    /// <summary>
    /// Computes the complex product a × b, with outRe = aReal·bReal − aImg·bImg and outIm =
    /// aImg·bReal + aReal·bImg, rearranged so that the cross terms cancel. For a = 1 + 2i and b = 3
    /// + 4i: outRe = 7·1 − 3·4 = −5 and outIm = (2 − 1)·3 + 7·1 = 10, giving −5 + 10i.
    /// </summary>
    internal static unsafe void dmj(cylerelFeatureExtraction.cylerelFFT.Impl* t, double* outRe, double* outIm, double aReal, double aImg, double bReal, double bImg) {
        *outRe = ((bReal + bImg) * aReal) - ((aReal + aImg) * bImg);
        *outIm = ((aImg - aReal) * bReal) + ((bReal + bImg) * aReal);
    }
    /// <summary>
    /// In-place form of the same product. v keeps the old real part because *aReal is overwritten
    /// first while the imaginary formula still needs it; *aImg still holds its original value when
    /// read.
    /// </summary>
    internal static unsafe void dmj(cylerelFeatureExtraction.cylerelFFT.Impl* t, double* aReal, double* aImg, double bReal, double bImg) {
        var v = *aReal;
        *aReal = ((bReal + bImg) * v) - ((*aImg + v) * bImg);
        *aImg = ((*aImg - v) * bReal) + ((bReal + bImg) * v);
    }
    /// <summary>
    /// Converts mel to hertz as 700 · (e^(mel/1127) − 1); it is the inverse of dmm, so 781.2 mel
    /// gives about 700 Hz.
    /// </summary>
    internal static unsafe double dml(cylerelFeatureExtraction.cylerelFFT.Impl* t, double mel) {
        return (System.Math.Exp(mel / 1127) * 700) - 700;
    }
    /// <summary>
    /// Converts hertz to mel as 1127 · ln(1 + hz/700). hz = 700 gives 1127 · ln 2 ≈ 781.2, hz = 0
    /// gives 0, and hz below −700 gives NaN from the logarithm.
    /// </summary>
    internal static unsafe double dmm(cylerelFeatureExtraction.cylerelFFT.Impl* t, double hz) {
        return System.Math.Log((hz / 700) + 1) * 1127;
    }
    internal static unsafe void dmo(std.fy* t) {
        dnx((std.gn*)t);
    }
    internal static unsafe void dmp(std.fz* t) {
        dnq((std.gj*)t);
    }
    internal static unsafe void dmq(std.ga* t) {
        dnl((std.gg*)t);
    }
    /// <summary>
    /// Iterator equality by node pointer.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dnh(std.fp* t, std.fp* _Right) {
        return (*(std.gw***)t == *(std.gw***)_Right ? 1 : 0) != 0;
    }
    /// <summary>
    /// Returns the address of the value stored in a node. The value starts 32 bytes into each
    /// 56-byte node, and dqq shows that its first field is the uint key; the other readers that add
    /// 32 use the same layout.
    /// </summary>
    internal static unsafe std.gf* dni(std.ge* t) {
        return (std.gf*)((byte*)*(std.gw**)t + 32);
    }
    /// <summary>
    /// Copies the first node pointer of t into iterator v.
    /// </summary>
    internal static unsafe std.ge* dnk(std.gg* t, std.ge* v) {
        *(std.gw***)v = *(std.gw***)t;
        return v;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dnm(std.fq* t, std.fq* _Right) {
        return (*(std.ha***)t == *(std.ha***)_Right ? 1 : 0) != 0;
    }
    internal static unsafe std.gi* dnn(std.gh* t) {
        return (std.gi*)((byte*)*(std.ha**)t + 32);
    }
    internal static unsafe std.gh* dnp(std.gj* t, std.gh* v) {
        *(std.ha***)v = *(std.ha***)t;
        return v;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dnt(std.fr* t, std.fr* _Right) {
        return (*(std.hd***)t == *(std.hd***)_Right ? 1 : 0) != 0;
    }
    internal static unsafe std.gm* dnu(std.gl* t) {
        return (std.gm*)((byte*)*(std.hd**)t + 32);
    }
    internal static unsafe std.gl* dnw(std.gn* t, std.gl* v) {
        *(std.hd***)v = *(std.hd***)t;
        return v;
    }
    /// <summary>
    /// Reads the uint pointer held by the iterator.
    /// </summary>
    internal static unsafe uint* dod(std.fx* t) {
        return *(uint**)t;
    }
    internal static unsafe std.fx* doe(std.fx* t) {
        *(uint**)t = null;
        return t;
    }
    /// <summary>
    /// Returns the address of uint _Pos, at 4 bytes per element, so _Pos 5 is 20 bytes in.
    /// </summary>
    internal static unsafe uint* dof(std.go* t, ulong _Pos) {
        return *(uint**)t + _Pos;
    }
    internal static unsafe std.fx* dog(std.go* t, std.fx* v) {
        *(uint**)v = *(uint**)t;
        return v;
    }
    internal static unsafe cylerelFeatureExtraction.cylerelFFT.Impl* doh(std.gp* t) {
        return *(cylerelFeatureExtraction.cylerelFFT.Impl**)t;
    }
    /// <summary>
    /// Destroys the owned 48-byte FFT Impl with dlu and frees it; the slot is not cleared.
    /// </summary>
    internal static unsafe void doi(std.gp* t) {
        cylerelFeatureExtraction.cylerelFFT.Impl* v;
        if ((v = *(cylerelFeatureExtraction.cylerelFFT.Impl**)t) != null) {
            dlu(v);
            delete(v, 48);
        }
    }
    /// <summary>
    /// Fills v with the start pointer, giving an iterator to the first double.
    /// </summary>
    internal static unsafe std.cf* doj(std.bi* t, std.cf* v) {
        *(double***)v = *(double***)t;
        return v;
    }
    /// <summary>
    /// Appends through don.
    /// </summary>
    internal static unsafe void dom(std.bi* t, double* _Val) {
        don(t, _Val);
    }
    internal static unsafe std.gm* doo(std.gm* _val) {
        return _val;
    }
    internal static unsafe std.gi* dop(std.gi* _val) {
        return _val;
    }
    internal static unsafe std.gf* doq(std.gf* _val) {
        return _val;
    }
    internal static unsafe cylerelFeatureExtraction.cylerelFFT.Impl** dor(std.gt* t) {
        return (cylerelFeatureExtraction.cylerelFFT.Impl**)t;
    }
    internal static unsafe std.gu* dos(std.gt* t) {
        return (std.gu*)t;
    }
    internal static unsafe std.gf* dou(std.ge* t) {
        return (std.gf*)((byte*)*(std.gw**)t + 32);
    }
    /// <summary>
    /// Points iterator t at _Pnode; the list argument is not read.
    /// </summary>
    internal static unsafe std.ge* dov(std.ge* t, std.gw* _Pnode, std.gx* _Plist) {
        *(std.gw**)t = _Pnode;
        return t;
    }
    internal static unsafe std.gw** dow(std.gy* t) {
        return (std.gw**)t;
    }
    internal static unsafe std.gx* dox(std.gy* t) {
        return (std.gx*)t;
    }
    internal static unsafe std.gz* doy(std.gy* t) {
        return (std.gz*)t;
    }
    /// <summary>
    /// Frees the one 56-byte node whose pointer sits at the start of t; the field keeps that
    /// pointer afterwards.
    /// </summary>
    internal static unsafe void doz(std.gy* t) {
        cmw(*(std.gw***)t, 1, 56, 8);
    }
    /// <summary>
    /// Looks up _Keyval through dve and stores the node it returns in iterator v.
    /// </summary>
    internal static unsafe std.ge* dpc(std.gg* t, std.ge* v, uint* _Keyval) {
        *(std.gw**)v = dve(t, _Keyval);
        return v;
    }
    internal static unsafe std.gi* dpe(std.gh* t) {
        return (std.gi*)((byte*)*(std.ha**)t + 32);
    }
    internal static unsafe std.gh* dpf(std.gh* t, std.ha* _Pnode, std.hb* _Plist) {
        *(std.ha**)t = _Pnode;
        return t;
    }
    internal static unsafe std.ha** dpg(std.hc* t) {
        return (std.ha**)t;
    }
    internal static unsafe std.hb* dph(std.hc* t) {
        return (std.hb*)t;
    }
    internal static unsafe std.gz* dpi(std.hc* t) {
        return (std.gz*)t;
    }
    internal static unsafe void dpj(std.hc* t) {
        cmw(*(std.ha***)t, 1, 56, 8);
    }
    internal static unsafe std.gh* dpm(std.gj* t, std.gh* v, uint* _Keyval) {
        *(std.ha**)v = dvf(t, _Keyval);
        return v;
    }
    internal static unsafe std.gm* dpo(std.gl* t) {
        return (std.gm*)((byte*)*(std.hd**)t + 32);
    }
    internal static unsafe std.gl* dpp(std.gl* t, std.hd* _Pnode, std.he* _Plist) {
        *(std.hd**)t = _Pnode;
        return t;
    }
    internal static unsafe std.hd** dpq(std.hf* t) {
        return (std.hd**)t;
    }
    internal static unsafe std.he* dpr(std.hf* t) {
        return (std.he*)t;
    }
    internal static unsafe std.gz* dps(std.hf* t) {
        return (std.gz*)t;
    }
    internal static unsafe void dpt(std.hf* t) {
        cmw(*(std.hd***)t, 1, 56, 8);
    }
    internal static unsafe std.gl* dpw(std.gn* t, std.gl* v, uint* _Keyval) {
        *(std.hd**)v = dvg(t, _Keyval);
        return v;
    }
    /// <summary>
    /// Orders keys by plain uint less-than, so smaller keys sort first: 3 comes before 7, and
    /// neither of two equal keys is less than the other. dwn, dwp and dws use the same rule.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dpy(std.gz* t, uint* _Left, uint* _Right) {
        return *_Left < *_Right;
    }
    internal static unsafe uint* dpz(std.hg* t) {
        return *(uint**)t;
    }
    internal static unsafe std.hg* dqa(std.hg* t) {
        *(uint**)t = null;
        return t;
    }
    /// <summary>
    /// Advances the uint iterator by one element, which is 4 bytes.
    /// </summary>
    internal static unsafe std.fx* doc(std.fx* t) {
        *(uint**)t = *(uint**)t + 1;
        return t;
    }
    internal static unsafe std.fx* doe(std.fx* t, uint* _Parg, std._Container_base0* _Pvector) {
        *(uint**)t = _Parg;
        return t;
    }
    internal static unsafe uint** dqb(std.hh* t) {
        return (uint**)t;
    }
    internal static unsafe std.hi* dqc(std.hh* t) {
        return (std.hi*)t;
    }
    internal static unsafe cylerelFeatureExtraction.cylerelFFT.Impl* dqd(std.gp* t) {
        return *(cylerelFeatureExtraction.cylerelFFT.Impl**)t;
    }
    /// <summary>
    /// Deleter that runs dlu and then frees the 48-byte FFT Impl.
    /// </summary>
    internal static unsafe void dqe(std.gu* t, cylerelFeatureExtraction.cylerelFFT.Impl* _Ptr) {
        if (_Ptr != null) {
            dlu(_Ptr);
            delete(_Ptr, 48);
        }
    }
    internal static unsafe std.cf* coz(std.bi* t, std.cf* v) {
        *(double***)v = *(double***)t;
        return v;
    }
    /// <summary>
    /// Flag destructor: dlu always runs, and the 48 bytes are freed only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* dqg(cylerelFeatureExtraction.cylerelFFT.Impl* t, uint A_0) {
        dlu(t);
        if ((A_0 & 1) != 0) {
            delete(t, 48);
        }
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.cylerelFFT.Impl** dqh(std.hj* t) {
        return (cylerelFeatureExtraction.cylerelFFT.Impl**)t;
    }
    internal static unsafe std.gu* dqi(std.hj* t) {
        return (std.gu*)t;
    }
    internal static unsafe std.hl* dqj(std.hk* t) {
        return (std.hl*)t;
    }
    internal static unsafe std.gz* dqk(std.hk* t) {
        return (std.gz*)t;
    }
    internal static unsafe std.gx* dql(std.hl* t) {
        return (std.gx*)t;
    }
    internal static unsafe std.gf* dqm(std.fp* t) {
        return (std.gf*)((byte*)*(std.gw**)t + 32);
    }
    internal static unsafe std.fp* dqn(std.fp* t, std.gw* _Pnode, std.gx* _Plist) {
        *(std.gw**)t = _Pnode;
        return t;
    }
    /// <summary>
    /// Frees exactly one 56-byte node; dqy, dri, eap, eat, eax, dvj, dvm and dvp do the same.
    /// </summary>
    internal static unsafe void dqo(std.gy* t, std.gw* _Pnode) {
        cmw(_Pnode, 1, 56, 8);
    }
    /// <summary>
    /// The stored value begins with its uint key, so the value pointer is reinterpreted as a
    /// pointer to that key; dra and drk do the same.
    /// </summary>
    internal static unsafe uint* dqq(std.gg* t, std.gf* _Val) {
        return (uint*)_Val;
    }
    internal static unsafe std.hn* dqt(std.hm* t) {
        return (std.hn*)t;
    }
    internal static unsafe std.gz* dqu(std.hm* t) {
        return (std.gz*)t;
    }
    internal static unsafe std.hb* dqv(std.hn* t) {
        return (std.hb*)t;
    }
    internal static unsafe std.gi* dqw(std.fq* t) {
        return (std.gi*)((byte*)*(std.ha**)t + 32);
    }
    internal static unsafe std.fq* dqx(std.fq* t, std.ha* _Pnode, std.hb* _Plist) {
        *(std.ha**)t = _Pnode;
        return t;
    }
    internal static unsafe void dqy(std.hc* t, std.ha* _Pnode) {
        cmw(_Pnode, 1, 56, 8);
    }
    internal static unsafe uint* dra(std.gj* t, std.gi* _Val) {
        return (uint*)_Val;
    }
    internal static unsafe std.hp* drd(std.ho* t) {
        return (std.hp*)t;
    }
    internal static unsafe std.gz* dre(std.ho* t) {
        return (std.gz*)t;
    }
    internal static unsafe std.he* drf(std.hp* t) {
        return (std.he*)t;
    }
    internal static unsafe std.gm* drg(std.fr* t) {
        return (std.gm*)((byte*)*(std.hd**)t + 32);
    }
    internal static unsafe std.fr* drh(std.fr* t, std.hd* _Pnode, std.he* _Plist) {
        *(std.hd**)t = _Pnode;
        return t;
    }
    internal static unsafe void dri(std.hf* t, std.hd* _Pnode) {
        cmw(_Pnode, 1, 56, 8);
    }
    internal static unsafe uint* drk(std.gn* t, std.gm* _Val) {
        return (uint*)_Val;
    }
    internal static unsafe std.hi* drn(std.hq* t) {
        return (std.hi*)t;
    }
    internal static unsafe std.hg* dro(std.hg* t) {
        *(uint**)t = *(uint**)t + 1;
        return t;
    }
    internal static unsafe std.hg* dqa(std.hg* t, uint* _Parg, std._Container_base0* _Pvector) {
        *(uint**)t = _Parg;
        return t;
    }
    internal static unsafe std.hr* drp(std.hr* t, std.gw* _Pnode, std.gx* _Plist) {
        *(std.gw**)t = _Pnode;
        return t;
    }
    /// <summary>
    /// Inequality by node pointer.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool drq(std.fp* t, std.fp* _Right) {
        return *(std.gw**)t != *(std.gw**)_Right;
    }
    internal static unsafe std.hs* drs(std.gy* t) {
        return (std.hs*)t;
    }
    /// <summary>
    /// Writes the node returned by dsm into the first field of t.
    /// </summary>
    internal static unsafe void drt(std.gy* t) {
        *(std.gw**)t = dsm(t);
    }
    /// <summary>
    /// Returns the head node pointer held in the first field.
    /// </summary>
    internal static unsafe std.gw** dru(std.gg* t) {
        return *(std.gw***)t;
    }
    internal static unsafe std.ht* drw(std.ht* t, std.ha* _Pnode, std.hb* _Plist) {
        *(std.ha**)t = _Pnode;
        return t;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool drx(std.fq* t, std.fq* _Right) {
        return *(std.ha**)t != *(std.ha**)_Right;
    }
    internal static unsafe std.hu* drz(std.hc* t) {
        return (std.hu*)t;
    }
    internal static unsafe void dsa(std.hc* t) {
        *(std.ha**)t = dst(t);
    }
    internal static unsafe std.ha** dsb(std.gj* t) {
        return *(std.ha***)t;
    }
    internal static unsafe std.hv* dsd(std.hv* t, std.hd* _Pnode, std.he* _Plist) {
        *(std.hd**)t = _Pnode;
        return t;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dse(std.fr* t, std.fr* _Right) {
        return *(std.hd**)t != *(std.hd**)_Right;
    }
    internal static unsafe std.hw* dsg(std.hf* t) {
        return (std.hw*)t;
    }
    internal static unsafe void dsh(std.hf* t) {
        *(std.hd**)t = dta(t);
    }
    internal static unsafe std.hd** dsi(std.gn* t) {
        return *(std.hd***)t;
    }
    internal static unsafe std.hs* dsk(std.hl* t) {
        return (std.hs*)t;
    }
    internal static unsafe std.fp* drr(std.fp* t) {
        dtf((std.hr*)t);
        return t;
    }
    internal static unsafe std.gw** faj(std.gy* t) {
        return (std.gw**)t;
    }
    /// <summary>
    /// Returns the address of the second pointer field of the head node, 8 bytes in; dso gives the
    /// third, 16 bytes in. dsu, dsv, dtb and dtc do the same for the other two node types.
    /// </summary>
    internal static unsafe std.gw** dsn(std.gg* t) {
        return *(std.gw***)t + 1;
    }
    internal static unsafe std.gw** dso(std.gg* t) {
        return *(std.gw***)t + 2;
    }
    internal static unsafe std.hu* dsr(std.hn* t) {
        return (std.hu*)t;
    }
    internal static unsafe std.fq* dry(std.fq* t) {
        dtm((std.ht*)t);
        return t;
    }
    internal static unsafe std.ha** fam(std.hc* t) {
        return (std.ha**)t;
    }
    internal static unsafe std.ha** dsu(std.gj* t) {
        return *(std.ha***)t + 1;
    }
    internal static unsafe std.ha** dsv(std.gj* t) {
        return *(std.ha***)t + 2;
    }
    internal static unsafe std.hw* dsy(std.hp* t) {
        return (std.hw*)t;
    }
    internal static unsafe std.fr* dsf(std.fr* t) {
        dtt((std.hv*)t);
        return t;
    }
    internal static unsafe std.hd** fap(std.hf* t) {
        return (std.hd**)t;
    }
    internal static unsafe std.hd** dtb(std.gn* t) {
        return *(std.hd***)t + 1;
    }
    internal static unsafe std.hd** dtc(std.gn* t) {
        return *(std.hd***)t + 2;
    }
    /// <summary>
    /// Allocates _Count 56-byte nodes; dth releases them with the same size.
    /// </summary>
    internal static unsafe std.gw* dtg(std.hs* t, ulong _Count) {
        return (std.gw*)cne(_Count, 56, 8);
    }
    internal static unsafe void dth(std.hs* t, std.gw* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 56, 8);
    }
    internal static unsafe std.gx* fak(std.gy* t) {
        return (std.gx*)t;
    }
    internal static unsafe std.ha* dtn(std.hu* t, ulong _Count) {
        return (std.ha*)cne(_Count, 56, 8);
    }
    internal static unsafe void dto(std.hu* t, std.ha* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 56, 8);
    }
    internal static unsafe std.hb* fan(std.hc* t) {
        return (std.hb*)t;
    }
    internal static unsafe std.hd* dtu(std.hw* t, ulong _Count) {
        return (std.hd*)cne(_Count, 56, 8);
    }
    internal static unsafe void dtv(std.hw* t, std.hd* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 56, 8);
    }
    internal static unsafe std.he* faq(std.hf* t) {
        return (std.he*)t;
    }
    internal static unsafe std.hl* fau(std.hk* t) {
        return (std.hl*)t;
    }
    internal static unsafe std.gx* faw(std.hl* t) {
        return (std.gx*)t;
    }
    internal static unsafe std.hn* fax(std.hm* t) {
        return (std.hn*)t;
    }
    internal static unsafe std.hb* faz(std.hn* t) {
        return (std.hb*)t;
    }
    internal static unsafe std.hp* fba(std.ho* t) {
        return (std.hp*)t;
    }
    internal static unsafe std.he* fbc(std.hp* t) {
        return (std.he*)t;
    }
    internal static unsafe std.go* dug(std.gk* t) {
        return *(std.go**)t;
    }
    internal static unsafe std.go* dup(std.gk* t) {
        return *(std.go**)t;
    }
    internal static unsafe std.gx* dut(std.gx* _val) {
        return _val;
    }
    internal static unsafe std.hb* duu(std.hb* _val) {
        return _val;
    }
    internal static unsafe std.he* duv(std.he* _val) {
        return _val;
    }
    /// <summary>
    /// Fills v through dxx for _Keyval and returns v; dux does the same through dxy.
    /// </summary>
    internal static unsafe std.hx* duw(std.fy* t, std.hx* v, uint* _Keyval) {
        dxx(t, v, _Keyval);
        return v;
    }
    internal static unsafe std.hy* dux(std.ga* t, std.hy* v, uint* _Keyval) {
        dxy(t, v, _Keyval);
        return v;
    }
    internal static unsafe std.hi* duy(std.hi* _val) {
        return _val;
    }
    internal static unsafe std.gm* dvb(std.gm* _val) {
        return _val;
    }
    internal static unsafe std.gi* dvc(std.gi* _val) {
        return _val;
    }
    internal static unsafe std.gf* dvd(std.gf* _val) {
        return _val;
    }
    internal static unsafe std.bv* dvi(std.bv* _val) {
        return _val;
    }
    internal static unsafe void dvj(std.hs* _Al, std.gw* _Ptr) {
        cmw(_Ptr, 1, 56, 8);
    }
    internal static unsafe uint* dvl(std.gf* _val) {
        return (uint*)_val;
    }
    internal static unsafe void dvm(std.hu* _Al, std.ha* _Ptr) {
        cmw(_Ptr, 1, 56, 8);
    }
    internal static unsafe uint* dvo(std.gi* _val) {
        return (uint*)_val;
    }
    internal static unsafe void dvp(std.hw* _Al, std.hd* _Ptr) {
        cmw(_Ptr, 1, 56, 8);
    }
    internal static unsafe uint* dvr(std.gm* _val) {
        return (uint*)_val;
    }
    internal static unsafe std.gw** dvv(std.gw** _val) {
        return _val;
    }
    internal static unsafe void dvw(std.hs* __unnamed000, std.gw** _Ptr, std.gw** t) {
        *_Ptr = *t;
    }
    internal static unsafe void dvx(sbyte* _Left, sbyte* _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe std.ha** dvy(std.ha** _val) {
        return _val;
    }
    internal static unsafe void dvz(std.hu* __unnamed000, std.ha** _Ptr, std.ha** t) {
        *_Ptr = *t;
    }
    internal static unsafe std.hd** dwa(std.hd** _val) {
        return _val;
    }
    internal static unsafe void dwb(std.hw* __unnamed000, std.hd** _Ptr, std.hd** t) {
        *_Ptr = *t;
    }
    internal static unsafe std.go* dwl(std.gv* t) {
        return *(std.go**)t;
    }
    internal static unsafe void dwm(std.hs* __unnamed000, std.gw* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 56, 8);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dwn(std.gg* t, uint* _Left, uint* _Right) {
        return *_Left < *_Right;
    }
    internal static unsafe void dwo(std.hu* __unnamed000, std.ha* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 56, 8);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dwp(std.gj* t, uint* _Left, uint* _Right) {
        return *_Left < *_Right;
    }
    internal static unsafe void dwr(std.hw* __unnamed000, std.hd* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 56, 8);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dws(std.gn* t, uint* _Left, uint* _Right) {
        return *_Left < *_Right;
    }
    /// <summary>
    /// Assigns _Right to t through dpd, with both viewed as std.gg, and returns t.
    /// </summary>
    internal static unsafe std.ga* dob(std.ga* t, std.ga* _Right) {
        dpd((std.gg*)t, (std.gg*)_Right);
        return t;
    }
    /// <summary>
    /// Flag destructor: dwy always runs, and the 24 bytes are freed only when bit 0 is set.
    /// </summary>
    internal static unsafe void* dwt(std.go* t, uint A_0) {
        dwy(t);
        if ((A_0 & 1) != 0) {
            delete(t, 24);
        }
        return t;
    }
    internal static unsafe std.gz* fal(std.gy* t) {
        return (std.gz*)t;
    }
    internal static unsafe std.gz* fao(std.hc* t) {
        return (std.gz*)t;
    }
    internal static unsafe std.gz* far(std.hf* t) {
        return (std.gz*)t;
    }
    internal static unsafe void dwv(std.go* t) {
        dwy(t);
    }
    internal static unsafe std.gz* fav(std.hk* t) {
        return (std.gz*)t;
    }
    internal static unsafe std.gz* dww(std.gg* t, std.gz* v) {
        return v;
    }
    internal static unsafe std.gz* fay(std.hm* t) {
        return (std.gz*)t;
    }
    internal static unsafe std.gz* fbb(std.ho* t) {
        return (std.gz*)t;
    }
    internal static unsafe void dwz(std.gy* t, std.gy* __unnamed001) { }
    internal static unsafe std.ik* dxc(std.hh* t) {
        return (std.ik*)t;
    }
    internal static unsafe void dxd(std.hh* t) { }
    internal static unsafe void dxe(std.go* t, uint* _First, uint* _Last) { }
    /// <summary>
    /// Releases _Count uints at _Ptr, 4 bytes each with alignment 4.
    /// </summary>
    internal static unsafe void dxg(std.ik* t, uint* _Ptr, ulong _Count) {
        cmw(_Ptr, _Count, 4, 4);
    }
    internal static unsafe std.ik* dxh(std.hq* t) {
        return (std.ik*)t;
    }
    internal static unsafe uint** fas(std.hh* t) {
        return (uint**)t;
    }
    internal static unsafe std.hi* fat(std.hh* t) {
        return (std.hi*)t;
    }
    internal static unsafe std.hi* fbd(std.hq* t) {
        return (std.hi*)t;
    }
    internal static unsafe std.ga* dxi(std.ga* _arg) {
        return _arg;
    }
    internal static unsafe std.gb* dxj(std.gb* _arg) {
        return _arg;
    }
    internal static unsafe std.ci* dxm(std.ci* _arg) {
        return _arg;
    }
    internal static unsafe std.gc* dxn(std.gc* _arg) {
        return _arg;
    }
    internal static unsafe double* dxq(std.cg* _Iter) {
        return *(double**)_Iter;
    }
    internal static unsafe std.gk* dxt(std.gk* _arg) {
        return _arg;
    }
    internal static unsafe std.gd* dxu(std.gd* _arg) {
        return _arg;
    }
    internal static unsafe std.gp* dxw(std.gp* t, cylerelFeatureExtraction.cylerelFFT.Impl* _Ptr) {
        *(cylerelFeatureExtraction.cylerelFFT.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe void dxz(std.hs* __unnamed000, std.gw** __unnamed001) { }
    internal static unsafe std.gz* dya(std.gz* _arg) {
        return _arg;
    }
    internal static unsafe std._Zero_then_variadic_args_t* dyb(std._Zero_then_variadic_args_t* _arg) {
        return _arg;
    }
    internal static unsafe void dyd(std.hu* __unnamed000, std.ha** __unnamed001) { }
    internal static unsafe void dyf(std.hw* __unnamed000, std.hd** __unnamed001) { }
    internal static unsafe std.gw** dyh(std.gw** _arg) {
        return _arg;
    }
    internal static unsafe sbyte* dyi(sbyte* _arg) {
        return _arg;
    }
    internal static unsafe std.ha** dyj(std.ha** _arg) {
        return _arg;
    }
    internal static unsafe std.hd** dyk(std.hd** _arg) {
        return _arg;
    }
    internal static unsafe std.gk* dyl(std.gk* _arg) {
        return _arg;
    }
    internal static unsafe std.ga* dyo(std.ga* _arg) {
        return _arg;
    }
    internal static unsafe std.hs* dyp(std.hs* _arg) {
        return _arg;
    }
    internal static unsafe std.gg* dyr(std.gg* _arg) {
        return _arg;
    }
    internal static unsafe void dys(std.gz* _Left, std.gz* _Right) { }
    internal static unsafe void dyt(std.gw** _Left, std.gw** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    /// <summary>
    /// Swaps two ulong values.
    /// </summary>
    internal static unsafe void dyu(ulong* _Left, ulong* _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe void dyv(uint* _First, uint* _Last, std.ik* _Al) { }
    internal static unsafe std.hs* dza(std.hs* t) {
        return t;
    }
    internal static unsafe std.hu* dzc(std.hu* t) {
        return t;
    }
    internal static unsafe std.hw* dze(std.hw* t) {
        return t;
    }
    internal static unsafe std.ik* dzg(std.ik* t) {
        return t;
    }
    /// <summary>
    /// Returns the largest uint count whose byte size fits in a ulong: ulong.MaxValue / 4 =
    /// 4611686018427387903. dzm returns the same.
    /// </summary>
    internal static unsafe ulong dzk(std.go* t) {
        return ulong.MaxValue / 4;
    }
    /// <summary>
    /// Allocates _Count uints, 4 bytes each and aligned to 4.
    /// </summary>
    internal static unsafe uint* dzl(std.ik* t, ulong _Count) {
        return (uint*)cne(_Count, 4, 4);
    }
    internal static unsafe ulong dzm(std.ik* A_0) {
        return ulong.MaxValue / 4;
    }
    internal static unsafe std.ik* fbo(std.hh* t) {
        return (std.ik*)t;
    }
    internal static unsafe std.ik* fbp(std.hq* t) {
        return (std.ik*)t;
    }
    internal static unsafe void dzn(std.gz* _Left, std.gz* _Right) { }
    internal static unsafe void dzo(std.gw** _Left, std.gw** _Right) {
        var t = *_Left;
        *_Left = *_Right;
        *_Right = t;
    }
    internal static unsafe void dzv(std.gk* _This, std.go* __unnamed001) { }
    internal static unsafe std.gt* dzy(std.gt* t, cylerelFeatureExtraction.cylerelFFT.Impl* _Ptr) {
        *(cylerelFeatureExtraction.cylerelFFT.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe uint* dzz(uint* _arg) {
        return _arg;
    }
    /// <summary>
    /// Stores v as the tuple's only pointer.
    /// </summary>
    internal static unsafe std.fu* eaa(std.fu* t, uint* v) {
        *(uint**)t = v;
        return t;
    }
    internal static unsafe std.ft* eab(std.ft* t) {
        return t;
    }
    internal static unsafe std.hs* eai(std.hs* _arg) {
        return _arg;
    }
    internal static unsafe ulong* eak(ulong* _arg) {
        return _arg;
    }
    internal static unsafe void eal(uint* A_0, uint* A_1, std.ik* A_2, std.y A_3) { }
    /// <summary>
    /// Hands t to ebd, viewed as std.hr, and returns t.
    /// </summary>
    internal static unsafe std.ge* eao(std.ge* t) {
        ebd((std.hr*)t);
        return t;
    }
    internal static unsafe void eap(std.gy* t, std.gw* _Pnode) {
        cmw(_Pnode, 1, 56, 8);
    }
    internal static unsafe std.gh* eas(std.gh* t) {
        ebe((std.ht*)t);
        return t;
    }
    internal static unsafe void eat(std.hc* t, std.ha* _Pnode) {
        cmw(_Pnode, 1, 56, 8);
    }
    internal static unsafe std.gl* eaw(std.gl* t) {
        ebf((std.hv*)t);
        return t;
    }
    internal static unsafe void eax(std.hf* t, std.hd* _Pnode) {
        cmw(_Pnode, 1, 56, 8);
    }
    internal static unsafe std.fp* eba(std.fp* t) {
        ebd((std.hr*)t);
        return t;
    }
    internal static unsafe std.fq* ebb(std.fq* t) {
        ebe((std.ht*)t);
        return t;
    }
    internal static unsafe std.fr* ebc(std.fr* t) {
        ebf((std.hv*)t);
        return t;
    }
    internal static unsafe std.gz* ebg(std.gz* _arg) {
        return _arg;
    }
    internal static unsafe std.gw** ebh(std.gw** _arg) {
        return _arg;
    }
    internal static unsafe std.gm* ebj(std.gm* _arg) {
        return _arg;
    }
    internal static unsafe std.gf* ebm(std.gf* _arg) {
        return _arg;
    }
    internal static unsafe void ebq(std.gk* A_0, std.go* A_1, std.bh A_2) { }
    internal static unsafe std.gi* ebs(std.gi* _arg) {
        return _arg;
    }
    internal static unsafe std.hj* ebw(std.hj* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.cylerelFFT.Impl** v) {
        *(cylerelFeatureExtraction.cylerelFFT.Impl***)t = *(cylerelFeatureExtraction.cylerelFFT.Impl***)v;
        return t;
    }
    internal static unsafe std.fu* ebx(std.fu* t, uint* _This_arg) {
        *(uint**)t = _This_arg;
        return t;
    }
    internal static unsafe std.piecewise_construct_t* eby(std.piecewise_construct_t* _arg) {
        return _arg;
    }
    internal static unsafe std.fu* ebz(std.fu* _arg) {
        return _arg;
    }
    internal static unsafe std.ft* eca(std.ft* _arg) {
        return _arg;
    }
    internal static unsafe std.gl* ecd(std.gl* _arg) {
        return _arg;
    }
    internal static unsafe bool* ece(bool* _arg) {
        return _arg;
    }
    internal static unsafe std.gl* ecf(std.gl* _arg) {
        return _arg;
    }
    internal static unsafe std.ge* eci(std.ge* _arg) {
        return _arg;
    }
    internal static unsafe std.ge* ecj(std.ge* _arg) {
        return _arg;
    }
    internal static unsafe std._One_then_variadic_args_t* eck(std._One_then_variadic_args_t* _arg) {
        return _arg;
    }
    internal static unsafe std.ik* ecm(std.ik* _arg) {
        return _arg;
    }
    /// <summary>
    /// Nulls the first pointer field of the iterator. It is typed here as uint** while it holds a
    /// node pointer; either way the 8 bytes become zero.
    /// </summary>
    internal static unsafe std.fp* dqn(std.fp* t) {
        *(uint**)t = null;
        return t;
    }
    /// <summary>
    /// Returns the fixed count 0x492492492492492 whatever t is; ecr, ecs, ecv, ecw and ecx return
    /// the same value.
    /// </summary>
    internal static unsafe ulong ecp(std.gg* t) {
        return 0x492492492492492;
    }
    internal static unsafe ulong ecr(std.gj* t) {
        return 0x492492492492492;
    }
    internal static unsafe std.fr* drh(std.fr* t) {
        *(uint**)t = null;
        return t;
    }
    internal static unsafe ulong ecs(std.gn* t) {
        return 0x492492492492492;
    }
    internal static unsafe std.hr* drp(std.hr* t) {
        *(uint**)t = null;
        return t;
    }
    internal static unsafe ulong ecv(std.hs* A_0) {
        return 0x492492492492492;
    }
    internal static unsafe std.hs* fbe(std.gy* t) {
        return (std.hs*)t;
    }
    internal static unsafe ulong ecw(std.hu* A_0) {
        return 0x492492492492492;
    }
    internal static unsafe std.hu* fbf(std.hc* t) {
        return (std.hu*)t;
    }
    internal static unsafe std.hv* dsd(std.hv* t) {
        *(uint**)t = null;
        return t;
    }
    internal static unsafe ulong ecx(std.hw* A_0) {
        return 0x492492492492492;
    }
    internal static unsafe std.hw* fbg(std.hf* t) {
        return (std.hw*)t;
    }
    internal static unsafe std.hs* fbh(std.hl* t) {
        return (std.hs*)t;
    }
    internal static unsafe std.hu* fbj(std.hn* t) {
        return (std.hu*)t;
    }
    internal static unsafe std.hw* fbk(std.hp* t) {
        return (std.hw*)t;
    }
    /// <summary>
    /// Returns _Node unchanged without reading the value argument; edc and edf do the same.
    /// </summary>
    internal static unsafe std.hd* edb(std.gn* t, std.hd* _Node, std.gm* __unnamed001) {
        return _Node;
    }
    internal static unsafe std.gw* edc(std.gg* t, std.gw* _Node, std.gf* __unnamed001) {
        return _Node;
    }
    internal static unsafe std._Really_trivial_ptr_iterator_tag* edd(std._Really_trivial_ptr_iterator_tag* t, double** __unnamed001, double** __unnamed002) {
        return t;
    }
    internal static unsafe std.ha* edf(std.gj* t, std.ha* _Node, std.gi* __unnamed001) {
        return _Node;
    }
    internal static unsafe std.gh* edg(std.gh* _arg) {
        return _arg;
    }
    internal static unsafe std.gh* edh(std.gh* _arg) {
        return _arg;
    }
    internal static unsafe cylerelFeatureExtraction.cylerelFFT.Impl** edi(cylerelFeatureExtraction.cylerelFFT.Impl** _arg) {
        return _arg;
    }
    internal static unsafe std.fu* edj(std.fu* t, std._Exact_args_t __unnamed000, uint* _This_arg) {
        *(uint**)t = _This_arg;
        return t;
    }
    internal static unsafe uint* edn(uint* _arg) {
        return _arg;
    }
    internal static unsafe std.ci* edo(std.ci* _arg) {
        return _arg;
    }
    internal static unsafe std.gk* edp(std.gk* _arg) {
        return _arg;
    }
    internal static unsafe std.ft* edq(std.ft* t, std._Exact_args_t A_0) {
        return t;
    }
    internal static unsafe std.im* edr(std.im* t, uint* _arg) {
        *(uint**)t = _arg;
        return t;
    }
    internal static unsafe std.fu* edw(std.fu* _arg) {
        return _arg;
    }
    /// <summary>
    /// Reads the uint pointer stored in the tuple.
    /// </summary>
    internal static unsafe uint* edx(std.fu* _Tuple) {
        return *(uint**)_Tuple;
    }
    internal static unsafe void eea(cylerelFeatureExtraction.Utils.Impl* t) { }
    internal static unsafe cylerelFeatureExtraction.Utils* eed(cylerelFeatureExtraction.Utils* t) {
        return t;
    }
    internal static unsafe void eee(cylerelFeatureExtraction.Utils* t) { }
    /// <summary>
    /// Clamps x into the range from low to high: 5 with 0 and 3 gives 3, and -1 gives 0. NaN passes
    /// through as NaN because both comparisons are false. low is tested first, so when low exceeds
    /// high, any x below low returns low.
    /// </summary>
    internal static double eef(double x, double low, double high) {
        return (x < low) ? low : ((x > high) ? high : x);
    }
    /// <summary>
    /// Float clamp with the comparisons done in double; the result is always one of x, low or high,
    /// unchanged.
    /// </summary>
    internal static float eef(float x, float low, float high) {
        return (x < (double)low) ? low : ((x > (double)high) ? high : x);
    }
    /// <summary>
    /// Integer clamp: 10 with 0 and 7 gives 7, and a value equal to high is returned as is. The
    /// uint overload below uses the same order.
    /// </summary>
    internal static int eef(int x, int low, int high) {
        return (x < low) ? low : ((x <= high) ? x : high);
    }
    internal static uint eef(uint x, uint low, uint high) {
        return (x < low) ? low : ((x <= high) ? x : high);
    }
    /// <summary>
    /// Half-wave rectification: (|input| + input) · 0.5 returns input when it is positive and 0
    /// when it is negative, so −2.5 gives 0 and 2.5 gives 2.5.
    /// </summary>
    internal static double eeg(double input) {
        return (System.Math.Abs(input) + input) * 0.5;
    }
    internal static float eeg(float input) {
        return (float)(((double)System.Math.Abs(input) + input) * 0.5);
    }
    /// <summary>
    /// Integer form of the rectifier, the same as fbq; Math.Abs throws OverflowException for
    /// int.MinValue.
    /// </summary>
    internal static int eeg(int input) {
        return (System.Math.Abs(input) + input) / 2;
    }
    internal static int fbq(int input) {
        return (System.Math.Abs(input) + input) / 2;
    }
    /// <summary>
    /// Magnitude of a complex number: real 3 and imaginary 4 give √25 = 5.
    /// </summary>
    internal static double eeh(double real, double img) {
        return System.Math.Sqrt((real * real) + (img * img));
    }
    internal static unsafe cylerelFeatureExtraction.Utils.Impl* eem(std.ip* t) {
        return *(cylerelFeatureExtraction.Utils.Impl**)t;
    }
    /// <summary>
    /// Frees the 16-byte Utils.Impl without any destructor call; the slot keeps the old pointer.
    /// </summary>
    internal static unsafe void een(std.ip* t) {
        var v = *(cylerelFeatureExtraction.Utils.Impl**)t;
        if (v != null) {
            delete(v, 16);
        }
    }
    internal static unsafe float* eep(std.io* t) {
        return *(float**)t;
    }
    internal static unsafe double* ezh(std.bi* t) {
        return *(double**)t;
    }
    internal static unsafe float** eer(std.iq* t) {
        return (float**)t;
    }
    internal static unsafe cylerelFeatureExtraction.Utils.Impl** ees(std.ir* t) {
        return (cylerelFeatureExtraction.Utils.Impl**)t;
    }
    internal static unsafe std.it* eet(std.ir* t) {
        return (std.it*)t;
    }
    internal static unsafe cylerelFeatureExtraction.Utils.Impl* eeu(std.ip* t) {
        return *(cylerelFeatureExtraction.Utils.Impl**)t;
    }
    /// <summary>
    /// Deleter that frees 16 bytes with no destructor step.
    /// </summary>
    internal static unsafe void eev(std.it* t, cylerelFeatureExtraction.Utils.Impl* _Ptr) {
        if (_Ptr != null) {
            delete(_Ptr, 16);
        }
    }
    /// <summary>
    /// Flag form for Utils.Impl: no destructor runs, and bit 0 of A_0 decides whether the 16 bytes
    /// are freed.
    /// </summary>
    internal static unsafe void* eew(cylerelFeatureExtraction.Utils.Impl* t, uint A_0) {
        if ((A_0 & 1) != 0) {
            delete(t, 16);
        }
        return t;
    }
    internal static unsafe std.iu* eex(std.iq* t) {
        return (std.iu*)t;
    }
    internal static unsafe cylerelFeatureExtraction.Utils.Impl** eey(std.iv* t) {
        return (cylerelFeatureExtraction.Utils.Impl**)t;
    }
    internal static unsafe std.it* eez(std.iv* t) {
        return (std.it*)t;
    }
    internal static unsafe std.iu* efa(std.iw* t) {
        return (std.iu*)t;
    }
    internal static unsafe std.ip* efc(std.ip* t, cylerelFeatureExtraction.Utils.Impl* _Ptr) {
        *(cylerelFeatureExtraction.Utils.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.ir* efd(std.ir* t, cylerelFeatureExtraction.Utils.Impl* _Ptr) {
        *(cylerelFeatureExtraction.Utils.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.iv* efe(std.iv* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.Utils.Impl** v) {
        *(cylerelFeatureExtraction.Utils.Impl***)t = *(cylerelFeatureExtraction.Utils.Impl***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.Utils.Impl** eff(cylerelFeatureExtraction.Utils.Impl** _arg) {
        return _arg;
    }
    /// <summary>
    /// Float absolute value through the float overload of Math.Abs, so the cast back to float
    /// changes nothing.
    /// </summary>
    internal static float fabsf(float _X) {
        return (float)System.Math.Abs(_X);
    }
    internal static float abs(float _Xx) {
        return (float)System.Math.Abs(_Xx);
    }
    internal static unsafe cylerelFeatureExtraction.WinFun.Impl* efo(std.ix* t) {
        return *(cylerelFeatureExtraction.WinFun.Impl**)t;
    }
    /// <summary>
    /// Runs efi and frees the 48-byte WinFun.Impl when one is held; the slot is not cleared.
    /// </summary>
    internal static unsafe void efp(std.ix* t) {
        cylerelFeatureExtraction.WinFun.Impl* v;
        if ((v = *(cylerelFeatureExtraction.WinFun.Impl**)t) != null) {
            efi(v);
            delete(v, 48);
        }
    }
    internal static unsafe cylerelFeatureExtraction.WinFun.Impl** efq(std.iy* t) {
        return (cylerelFeatureExtraction.WinFun.Impl**)t;
    }
    internal static unsafe std.iz* efr(std.iy* t) {
        return (std.iz*)t;
    }
    internal static unsafe cylerelFeatureExtraction.WinFun.Impl* efs(std.ix* t) {
        return *(cylerelFeatureExtraction.WinFun.Impl**)t;
    }
    internal static unsafe void eft(std.iz* t, cylerelFeatureExtraction.WinFun.Impl* _Ptr) {
        if (_Ptr != null) {
            efi(_Ptr);
            delete(_Ptr, 48);
        }
    }
    /// <summary>
    /// Flag destructor: efi always runs, and the 48 bytes are freed when bit 0 is set.
    /// </summary>
    internal static unsafe void* efu(cylerelFeatureExtraction.WinFun.Impl* t, uint A_0) {
        efi(t);
        if ((A_0 & 1) != 0) {
            delete(t, 48);
        }
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.WinFun.Impl** efv(std.ja* t) {
        return (cylerelFeatureExtraction.WinFun.Impl**)t;
    }
    internal static unsafe std.iz* efw(std.ja* t) {
        return (std.iz*)t;
    }
    internal static unsafe std.ix* efy(std.ix* t, cylerelFeatureExtraction.WinFun.Impl* _Ptr) {
        *(cylerelFeatureExtraction.WinFun.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.iy* efz(std.iy* t, cylerelFeatureExtraction.WinFun.Impl* _Ptr) {
        *(cylerelFeatureExtraction.WinFun.Impl**)t = _Ptr;
        return t;
    }
    internal static unsafe std.ja* ega(std.ja* t, std._Zero_then_variadic_args_t __unnamed000, cylerelFeatureExtraction.WinFun.Impl** v) {
        *(cylerelFeatureExtraction.WinFun.Impl***)t = *(cylerelFeatureExtraction.WinFun.Impl***)v;
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.WinFun.Impl** egb(cylerelFeatureExtraction.WinFun.Impl** _arg) {
        return _arg;
    }
    internal static unsafe void* egc(cylerelFeatureExtraction.EventDetector* t, uint A_0) {
        EventDetectorDestruct(t);
        if ((A_0 & 1) != 0) {
            // The destructor first releases the owned Impl through EventDetectorDestruct, and then bit 0 decides
            // whether to free this 8-byte holder.
            delete(t, 8);
        }
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.Statistic* det(cylerelFeatureExtraction.Statistic* t) {
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.Event* cwb(cylerelFeatureExtraction.Event* t) {
        return t;
    }
    /// <summary>
    /// Flag destructor: NoisinessDestruct always runs, and the 16-byte holder is freed when bit 0
    /// is set; ehn and eho do the same for PitchFollower and SpectralFlux.
    /// </summary>
    internal static unsafe void* egd(cylerelFeatureExtraction.Noisiness* t, uint A_0) {
        NoisinessDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 16);
        }
        return t;
    }
    internal static unsafe cylerelFeatureExtraction.Event* ezq(std.ek* t, ulong _Pos) {
        return *(cylerelFeatureExtraction.Event**)t + _Pos;
    }
    internal static unsafe void egf(std.em* t, std.en* __unnamed001) { }
    /// <summary>
    /// Constructs _Count Events at _Dest through egr, with t as the allocator view; egm is the
    /// free-function form.
    /// </summary>
    internal static unsafe cylerelFeatureExtraction.Event* egh(std.ek* t, cylerelFeatureExtraction.Event* _Dest, ulong _Count) {
        return egr(_Dest, _Count, (std.en*)t, default(std.bh));
    }
    internal static unsafe void egl(std.en* A_0, std.en* A_1) { }
    internal static unsafe cylerelFeatureExtraction.Event* egm(cylerelFeatureExtraction.Event* _First, ulong _Count, std.en* _Al) {
        return egr(_First, _Count, _Al, default(std.bh));
    }
    internal static unsafe std.en* egn(std.en* _arg) {
        return _arg;
    }
    internal static unsafe std.bl* egp(std.bl* _arg) {
        return _arg;
    }
    internal static unsafe void egl(std.en* A_0, std.en* A_1, std.y A_2) { }
    internal static unsafe void egs(std.en* __unnamed000, cylerelFeatureExtraction.Event* __unnamed001) { }
    internal static unsafe void egu(std.ev* t) { }
    internal static unsafe void egv(std.ew* __unnamed000, sbyte** __unnamed001) { }
    internal static unsafe std.ew* egy(std.ew* t) {
        return t;
    }
    internal static unsafe std.es._Bxty* egz(std.es._Bxty* t) {
        return t;
    }
    internal static unsafe void ehd(std.es._Bxty* t) { }
    internal static unsafe void ehe(std.es* t) { }
    internal static unsafe void ehf(std.eu* t) { }
    internal static unsafe void ehg(std.ev* t) { }
    internal static unsafe void* ehn(cylerelFeatureExtraction.PitchFollower* t, uint A_0) {
        PitchFollowerDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 16);
        }
        return t;
    }
    internal static unsafe void* eho(cylerelFeatureExtraction.SpectralFlux* t, uint A_0) {
        SpectralFluxDestruct(t);
        if ((A_0 & 1) != 0) {
            delete(t, 16);
        }
        return t;
    }
    /// <summary>
    /// Clears the pointer stored in the exception_ptr.
    /// </summary>
    internal static unsafe void eht(std.exception_ptr* t) {
        __ExceptionPtrDestroy(t);
    }
    /// <summary>
    /// Assignment that copies only the stored pointer from _Rhs and returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* ehu(std.exception_ptr* t, std.exception_ptr* _Rhs) {
        __ExceptionPtrCopy(t, _Rhs);
        return t;
    }
    /// <summary>
    /// Assignment that does not read its argument and only clears t's proxy pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base12* cmo(std._Container_base12* t, std._Container_base12* __unnamed001) {
        *(std._Container_proxy***)t = null;
        return t;
    }
    internal static unsafe std.ew* eik(std.ew* t, std.ew* __unnamed001) {
        return t;
    }
    internal static unsafe std.ew* eio(std.ew* _arg) {
        return _arg;
    }
    /// <summary>
    /// Throws ModuleLoadExceptionHandlerException carrying both the exception that stopped loading
    /// and the one raised while cleaning up after it.
    /// </summary>
    internal static void eiq(System.Exception innerException, System.Exception nestedException) {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    /// <summary>
    /// Throws ModuleLoadException with the given message; ejx uses the two-argument form below to
    /// attach the cause.
    /// </summary>
    internal static void eir(string errorMessage) {
        throw new b.ModuleLoadException(errorMessage);
    }
    internal static void eir(string errorMessage, System.Exception innerException) {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// Registers the handler with the module uninitializer; ejo passes ejt here.
    /// </summary>
    internal static void eis(System.EventHandler handler) {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    /// <summary>
    /// True only when __scrt_native_dllmain_reason is greater than 1, so reasons 0 and 1 give
    /// false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code() {
        return __scrt_native_dllmain_reason > 1;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe int eiw(void* cookie) {
        System.GC.KeepAlive((int.MaxValue));
        return 0;
    }
    /// <summary>
    /// True when eix holds and ccw is false, or when eiy holds, cdc is false and the native startup
    /// state is 0; ejr clears both ccw and cdc.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eiz() {
        return (eix() && !ccw) || (eiy() && !cdc && __scrt_current_native_startup_state == 0);
    }
    /// <summary>
    /// Returns ccu as a bool.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eja() {
        return (ccu ? 1 : 0) != 0;
    }
    /// <summary>
    /// ejc through eji each put one field back to its start value: ejc and ejd zero ccy and ccp,
    /// eje clears cda, and ejf, ejg, ejh and eji set the four Progress markers to NotStarted.
    /// </summary>
    internal static void ejc() {
        ccy = 0;
    }
    internal static void ejd() {
        ccp = 0;
    }
    internal static void eje() {
        cda = false;
    }
    internal static void ejf() {
        cdb = b.Progress.NotStarted;
    }
    internal static void ejg() {
        ccr = b.Progress.NotStarted;
    }
    internal static void ejh() {
        cdd = b.Progress.NotStarted;
    }
    internal static void eji() {
        cct = b.Progress.NotStarted;
    }
    /// <summary>
    /// Writes the default-appdomain failure message into the handle held by t before calling ejb,
    /// so if ejb throws, the text ejy later reads names this step.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe void ejk(b.LanguageSupport* t) {
        ejz((ni*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ejb();
    }
    /// <summary>
    /// Sets the unload-registration message, then registers ejt with the uninitializer; from then
    /// on ejt runs on unload.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ejo(b.LanguageSupport* t) {
        ejz((ni*)t, "The C++ module failed to load during registration for the unload events.\n");
        eis(ejt);
    }
    /// <summary>
    /// Runs _app_exit_callback; both ejt and eju call it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void ejq() {
        _app_exit_callback();
    }
    /// <summary>
    /// Runs _exit_callback and clears ccw. When ccz is set, it also calls _cexit, returns the
    /// native startup state to uninitialized and clears ccz, so that branch runs once per setting
    /// of ccz. cdc is cleared last, and the result is always 0.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int ejr(void* cookie) {
        _exit_callback();
        ccw = false;
        if (ccz) {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            ccz = false;
        }
        cdc = false;
        return 0;
    }
    /// <summary>
    /// Unload handler that acts only when ccy is nonzero, and only for the first caller, because
    /// ccp is swapped to 1. It then decrements the shared count ccx, runs ejq, and calls ejs only
    /// if the count reached 0. With ccx at 2, the call brings it to 1 and skips ejs.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void ejt(object A_0, System.EventArgs A_1) {
        if (ccy != 0 && System.Threading.Interlocked.Exchange(ref ccp, 1) == 0) {
            var v = System.Threading.Interlocked.Decrement(ref ccx) == 0;
            ejq();
            if (v) {
                ejs();
            }
        }
    }
    /// <summary>
    /// Rollback after a failed load: it undoes ejx's increment of ccx, runs ejq, and calls ejs when
    /// the count reaches 0. Any exception raised during these steps is combined with innerException
    /// by eiq.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void eju(b.LanguageSupport* t, System.Exception innerException) {
        try {
            var v = System.Threading.Interlocked.Decrement(ref ccx) == 0;
            ejq();
            if (v) {
                ejs();
            }
        }
        catch (System.Exception ex) {
            eiq(innerException, ex);
        }
    }
    /// <summary>
    /// Sets up the message slot of t with a fresh GCHandle through ekb and returns t.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe b.LanguageSupport* ejv(b.LanguageSupport* t) {
        ekb((ni*)t);
        return t;
    }
    /// <summary>
    /// Frees that message handle through eka.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void ejw(b.LanguageSupport* t) {
        eka((ni*)t);
    }
    /// <summary>
    /// Load sequence: the message is set first so any failure reports it. ccx is incremented inside
    /// a finally block of a constrained region, so the increment and the incremented flag change
    /// together, and ejp does the rest. On failure, eju rolls the increment back only if it
    /// happened, and a ModuleLoadException is thrown with the latest message from ejy.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static unsafe void ejx(b.LanguageSupport* t) {
        bool incremented = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            ejz((ni*)t, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try {}
            finally {
                System.Threading.Interlocked.Increment(ref ccx);
                incremented = true;
            }
            ejp(t);
        }
        catch (System.Exception ex) {
            if (incremented) {
                eju(t, ex);
            }
            // The message reported is whichever one ejz wrote last, for instance the
            // unload-registration text if ejo was the last step to set it.
            eir(ejy((ni*)t), ex);
        }
    }
    /// <summary>
    /// Reads the GCHandle stored as a long in the first 8 bytes of t and returns its target as a
    /// string; the cast throws InvalidCastException if the target is not a string.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string ejy(ni* t) {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)t);
        return (string)handle.Target;
    }
    /// <summary>
    /// Replaces the target of the GCHandle stored at v with the string t; the handle must already
    /// exist from ekb.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ni* ejz(ni* v, string t) {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)v);
        handle.Target = t;
        return v;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot, so the freed handle value is not left behind in t.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void eka(ni* t) {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)t);
        handle.Free();
        *(long*)t = 0;
    }
    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its raw value in the first 8 bytes
    /// of t. ejz later fills in the target, and eka frees the handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe ni* ekb(ni* t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)t = handle.ToPointer();
        return t;
    }
    /// <summary>
    /// Widens count to ulong and calls the other overload. count must not be negative, because a
    /// negative int converts to a value near ulong.MaxValue.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor) {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }
    /// <summary>
    /// Rebuilds a GCHandle from cff and returns it boxed as a ValueType, or returns null when cff
    /// is null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe System.ValueType ekd() {
        if (cff != null) {
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(cff));
        }
        return null;
    }
    /// <summary>
    /// Clears cff before passing value on to ekf.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void eke(object value) {
        cff = null;
        ekf(value);
    }
    /// <summary>
    /// True when ekg returns an object.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eki() {
        return ekg() != null;
    }
    /// <summary>
    /// Makes sure the shared object exists and counts one more user. If ekg returns nothing, eke
    /// installs a new object and cfg restarts at 0; cfg is then incremented. Each call must be
    /// paired with ekk.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ekj() {
        if (!eki()) {
            eke(new object());
            cfg = 0;
        }
        cfg = (int)(cfg + 1);
    }
    /// <summary>
    /// Drops one user, and ekh runs when the count reaches zero, so calls must not outnumber ekj
    /// calls.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ekk() {
        cfg = (int)(cfg - 1);
        if (cfg == 0) {
            ekh();
        }
    }
    /// <summary>
    /// Locks the object from ekg with Monitor.Enter; must be paired with ekm on the same thread.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ekl() {
        System.Threading.Monitor.Enter(ekg());
    }
    /// <summary>
    /// Unlocks the object from ekg with Monitor.Exit; the calling thread must hold the lock taken
    /// by ekl.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ekm() {
        System.Threading.Monitor.Exit(ekg());
    }
    /// <summary>
    /// Locks only when the object exists and reports whether it did, so the caller knows whether
    /// eko must unlock.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ekn() {
        bool v_1 = false;
        if (eki()) {
            ekl();
            v_1 = true;
        }
        return v_1;
    }
    /// <summary>
    /// Unlocks only when the object exists and returns whether Monitor.Exit was called.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool eko() {
        bool v_1 = false;
        if (eki()) {
            ekm();
            v_1 = true;
        }
        return v_1;
    }
    /// <summary>
    /// Registers one user through ekj and returns whether the object now exists.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ekp() {
        ekj();
        return eki();
    }
    /// <summary>
    /// Drops one user through ekk.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ekq() {
        ekk();
    }
    /// <summary>
    /// Sets up the process-wide exit list. Once ekp succeeds, a 256-byte block is allocated and
    /// stored in encoded form as both cfd and cfh, and cfe is set to 32 slots of 8 bytes. Returns 1
    /// on success and 0 when ekp reports no object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m() {
        System.IntPtr t;
        bool t_1 = true;
        int t_2 = 0;
        if (ekp() == t_1) {
            t = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            cfd = (delegate*<void>*)EncodePointer(t.ToPointer());
            cfh = cfd;
            cfe = 32;
            t_2 = 1;
        }
        return t_2;
    }
    /// <summary>
    /// App-domain version of the exit list, with the same 256 bytes and 32 slots, stored encoded in
    /// both begin and end. It returns 1 even when ekp reports false, in which case the fields keep
    /// their values.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        System.IntPtr t;
        bool t_1 = true;
        if (ekp() == t_1) {
            t = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitend_app_domain = __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(t.ToPointer());
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }
    /// <summary>
    /// Returns the handle of the module that defines b.ThisModule; eks resolves tokens against it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle ekr() {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// The pointer argument carries a metadata token, not an address: it is narrowed to an int,
    /// resolved to a method handle in this module, and that method's function pointer is returned.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe delegate*<void*> eks(delegate*<void*> methodToken) {
        return (delegate*<void*>)ekr().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
    }
}
