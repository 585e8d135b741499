// The functions of the feature-extraction core that Module1 and the talmeTro wrappers call but that
// no other file holds: allocation, the standard-library pieces, the constructors, destructors and
// processing of each analysis class, and the module start-up/shut-down bookkeeping.
using cylerelFeatureExtraction;

internal static partial class Module1 {
    // ---- module start-up state ----
    internal static int ccx;
    /// <summary>
    /// ccw and ccu are raised by ejp after a load; ccz marks that ejb moved the startup state out
    /// of uninitialized; cdc marks that ejb has run, which lets ejp skip ejk.
    /// </summary>
    internal static bool ccw;
    internal static bool ccz;
    internal static bool cdc;
    internal static bool ccu;
    /// <summary>
    /// cfd and cfh bound the exit list that _exit_callback runs; they hold encoded pointers and are
    /// set to null once RunExitList has freed the list.
    /// </summary>
    internal static unsafe delegate*<void>* cfd;
    internal static unsafe delegate*<void>* cfh;
    internal static ulong cfe;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason = 2;

    internal static bool eix() {
        return true;
    }
    internal static bool eiy() {
        return true;
    }
    /// <summary>Process-wide start: marks the native runtime as started by this module.</summary>
    internal static void ejb() {
        // Only the first call changes the state and sets ccz, but every call sets cdc.
        if (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized) {
            __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
            ccz = true;
        }
        cdc = true;
    }
    /// <summary>Full load sequence: default domain, this domain, then the unload registration.</summary>
    internal static unsafe void ejp(b.LanguageSupport* t) {
        // ejk runs only when ejb has not run first, while ejo always runs.
        if (!cdc) {
            ejk(t);
        }
        ccw = true;
        ccu = true;
        ejo(t);
        // ccy is set only after ejo returns, so an exception from ejo leaves it unchanged.
        ccy = 1;
    }
    internal static unsafe void ejs() {
        ejr(null);
    }
    internal static unsafe void _app_exit_callback() {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }
    internal static unsafe void _exit_callback() {
        RunExitList(ref cfd, ref cfh);
    }
    /// <summary>Runs the registered exit functions last-first, then frees the list.</summary>
    static unsafe void RunExitList(ref delegate*<void>* begin, ref delegate*<void>* end) {
        // A null begin means there is no list or it has already run, so a second call does
        // nothing.
        if (begin == null) {
            return;
        }
        // Both bounds are stored encoded and must be decoded before the walk; last starts one past
        // the final entry, so three entries run third, second, then first.
        var first = (delegate*<void>*)DecodePointer(begin);
        var last = (delegate*<void>*)DecodePointer(end);
        while (--last >= first) {
            // Each entry is encoded separately, and entries that decode to null are skipped.
            var f = (delegate*<void>)DecodePointer(*last);
            if (f != null) {
                f();
            }
        }
        // The list block is released with FreeHGlobal, so it must have come from
        // Marshal.AllocHGlobal.
        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)first);
        // Through ref this nulls the static fields themselves, which is what makes repeat calls
        // return early.
        begin = end = null;
    }
    /// <summary>
    /// cff holds a GCHandle as a raw pointer; ekg returns the handle's target, or null when cff is
    /// null.
    /// </summary>
    internal static unsafe object ekg() {
        return cff != null ? System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(cff)).Target : null;
    }
    internal static unsafe void ekf(object value) {
        // The allocated handle keeps value reachable until ekh frees it.
        cff = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
    }
    internal static unsafe void ekh() {
        // Freeing and then nulling cff makes a second ekh do nothing and makes ekg return null.
        if (cff != null) {
            System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(cff)).Free();
            cff = null;
        }
    }
    [System.Security.SecurityCritical]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor) {
        // Elements are destroyed last-first, as arrays are.
        while (count-- > 0) {
            // Elements lie size bytes apart: count 3 and size 16 call destructor at offsets 32,
            // 16, then 0.
            destructor((byte*)ptr + (count * size));
        }
    }

    // ---- allocation ----
    internal static unsafe void* cne(ulong _Count, ulong _Size, ulong _Align) {
        // A zero count returns null without allocating, and cmw later ignores that null.
        if (_Count == 0) {
            return null;
        }
        // Rejects any count times size that would overflow a ulong by calling eku instead of
        // wrapping; with size 8, any count above ulong.MaxValue / 8 goes there.
        if (_Count > ulong.MaxValue / _Size) {
            eku();
        }
        return cnd(_Count * _Size, _Align);
    }
    internal static unsafe void cmw(void* _Ptr, ulong _Count, ulong _Size, ulong _Align) {
        // The byte size given to delete is count times size, so callers must pass the count and
        // size they allocated with.
        if (_Ptr != null) {
            delete(_Ptr, _Count * _Size);
        }
    }
    static unsafe double* NewDoubles(uint count) {
        // The byte count is computed in ulong, so even uint.MaxValue doubles does not overflow the
        // product.
        return (double*)@new((ulong)count * 8);
    }

    // ---- vector<double> (first, last, end) and vector<Event> ----
    internal static unsafe void ciw(std.bi* t) {
        // t is read as three double pointers: start, end of the used elements and end of capacity.
        // The full capacity is released, then all three are nulled so the vector reads as empty.
        var v = (double**)t;
        cmw(v[0], (ulong)(v[2] - v[0]), 8, 8);
        v[0] = v[1] = v[2] = null;
    }
    internal static unsafe void ciq(std.bk* t) {
        // Reuses ciw through a cast, relying on the same three-pointer layout.
        ciw((std.bi*)t);
    }
    internal static unsafe void ciu(std.bk* t, std.bk* _Right, std.y __unnamed002) {
        var src = (double**)_Right;
        var dst = (double**)t;
        // Only the used length is copied, and it becomes the capacity: a source using 5 of 8 slots
        // gives a copy with 5 slots.
        ulong n = (ulong)(src[1] - src[0]);
        dst[0] = (double*)cne(n, 8, 8);
        dst[1] = dst[2] = dst[0] + n;
        // An empty source gets a null buffer from cne, and the copy is skipped so memmove never
        // receives it.
        if (n != 0) {
            memmove(dst[0], src[0], n * 8);
        }
    }
    internal static unsafe double* cmg(double* _Dest, ulong _Count, double* _Val, std.bl* _Al, std.bh __unnamed004) {
        // Writes _Count copies of *_Val and returns one past the last slot written.
        for (ulong i = 0; i < _Count; i++) {
            _Dest[i] = *_Val;
        }
        return _Dest + _Count;
    }
    internal static unsafe double* cjn(std.bs* t) {
        return *(double**)t;
    }
    internal static unsafe double* cuo(std.dc* t) {
        return *(double**)t;
    }
    internal static unsafe void don(std.bi* t, double* _Val) {
        var v = (double**)t;
        // The buffer grows only when the used end meets capacity: 8 slots first, then doubling, so
        // the 9th push moves to 16 slots and the 17th to 32.
        if (v[1] == v[2]) {
            ulong n = (ulong)(v[1] - v[0]);
            ulong cap = n == 0 ? 8 : n * 2;
            var p = (double*)cne(cap, 8, 8);
            if (n != 0) {
                // The old elements are moved before the old block is released by its full
                // capacity.
                memmove(p, v[0], n * 8);
            }
            cmw(v[0], (ulong)(v[2] - v[0]), 8, 8);
            v[0] = p;
            v[1] = p + n;
            v[2] = p + cap;
        }
        *v[1]++ = *_Val;
    }
    internal static unsafe Event* deh(Event* _First, Event* _Last, Event* _Dest, std.en* _Al, std._General_ptr_iterator_tag __unnamed004, std._Unused_parameter __unnamed005) {
        // Copies n 16-byte events as raw bytes and returns the slot after the last one written.
        ulong n = (ulong)(_Last - _First);
        if (n != 0) {
            memmove(_Dest, _First, n * 16);
        }
        return _Dest + n;
    }
    internal static unsafe Event* egr(Event* _Dest, ulong _Count, std.en* _Al, std.bh __unnamed003) {
        for (ulong i = 0; i < _Count; i++) {
            // default(Event) zeroes every field of each slot.
            _Dest[i] = default(Event);
        }
        return _Dest + _Count;
    }
    internal static unsafe void dbu(std.ek* t, Event* _Val) {
        var v = (Event**)t;
        if (v[1] == v[2]) {
            ulong n = (ulong)(v[1] - v[0]);
            // Uses the same growth rule as don, with dcq supplying the new block and dcr releasing
            // the old one by capacity.
            ulong cap = n == 0 ? 8 : n * 2;
            var p = dcq((std.en*)t, cap);
            deh(v[0], v[1], p, (std.en*)t, default(std._General_ptr_iterator_tag), default(std._Unused_parameter));
            dcr((std.en*)t, v[0], (ulong)(v[2] - v[0]));
            v[0] = p;
            v[1] = p + n;
            v[2] = p + cap;
        }
        *v[1]++ = *_Val;
    }
    internal static unsafe void dcj(std.ek* t) {
        var v = (Event**)t;
        // Releases by capacity, then nulls the three pointers.
        dcr((std.en*)t, v[0], (ulong)(v[2] - v[0]));
        v[0] = v[1] = v[2] = null;
    }
    internal static unsafe void dwy(std.go* t) {
        var v = (uint**)t;
        // Does the same teardown for 4-byte uint elements.
        cmw(v[0], (ulong)(v[2] - v[0]), 4, 4);
        v[0] = v[1] = v[2] = null;
    }

    // ---- list/map: head node pointer and size; 56-byte nodes {next, prev, ..., value at +32} ----
    static unsafe void* ListHead() {
        // The 56-byte sentinel links to itself in slot 0 (next) and slot 1 (prev), which is how an
        // empty list reads.
        var head = (void**)cne(1, 56, 8);
        head[0] = head;
        head[1] = head;
        return head;
    }
    static unsafe void* ListFind(void* list, uint* _Keyval) {
        var head = *(void***)list;
        // Walks from the first real node back to the sentinel, comparing the uint at byte 32 with
        // the key. A miss returns the sentinel, so callers test the result against the head.
        for (var n = (void**)head[0]; n != head; n = (void**)n[0]) {
            if (*(uint*)((byte*)n + 32) == *_Keyval) {
                return n;
            }
        }
        return head;
    }
    static unsafe void ListClear(void* list) {
        var head = *(void***)list;
        // A null head means the list was never built.
        if (head == null) {
            return;
        }
        var n = (void**)head[0];
        while (n != head) {
            // next is read before the node is freed.
            var next = (void**)n[0];
            cmw(n, 1, 56, 8);
            n = next;
        }
        // The sentinel stays allocated and is relinked to itself, and the size in the object's
        // second 8 bytes drops to 0.
        head[0] = head[1] = head;
        ((ulong*)list)[1] = 0;
    }
    static unsafe void ListFree(void* list) {
        // After ListFree the head pointer is null, so a later ListClear returns early.
        ListClear(list);
        cmw(*(void**)list, 1, 56, 8);
        *(void**)list = null;
    }
    internal static unsafe void dnl(std.gg* t) {
        ListFree(t);
    }
    internal static unsafe void dnq(std.gj* t) {
        ListFree(t);
    }
    internal static unsafe void dnx(std.gn* t) {
        ListFree(t);
    }
    internal static unsafe void dpd(std.gg* t, std.gg* _Right) {
        // Self-assignment returns early, because otherwise ListClear would free the nodes about to
        // be copied.
        if (t == _Right) {
            return;
        }
        // Creates the sentinel if t has none yet.
        if (*(void**)t == null) {
            *(void**)t = ListHead();
        }
        ListClear(t);
        var head = *(void***)t;
        var rhead = *(void***)_Right;
        for (var n = (void**)rhead[0]; n != rhead; n = (void**)n[0]) {
            var node = (void**)cne(1, 56, 8);
            // Copies the 40 bytes after the two links, offsets 16 to 55, so only the payload is
            // taken from the source node.
            memmove((byte*)node + 16, (byte*)n + 16, 40);
            // Appends each node at the tail, so the copy keeps the order of _Right and the size
            // counts one per node.
            node[0] = head;
            node[1] = head[1];
            ((void**)head[1])[0] = node;
            head[1] = node;
            ((ulong*)t)[1]++;
        }
    }
    /// <summary>
    /// The three lookups differ only in the type the result is cast to.
    /// </summary>
    internal static unsafe std.gw* dve(std.gg* t, uint* _Keyval) {
        return (std.gw*)ListFind(t, _Keyval);
    }
    internal static unsafe std.ha* dvf(std.gj* t, uint* _Keyval) {
        return (std.ha*)ListFind(t, _Keyval);
    }
    internal static unsafe std.hd* dvg(std.gn* t, uint* _Keyval) {
        return (std.hd*)ListFind(t, _Keyval);
    }
    /// <summary>
    /// Stores the found node, or the sentinel on a miss, into the iterator slot at v.
    /// </summary>
    internal static unsafe void dxx(std.fy* t, std.hx* v, uint* _Keyval) {
        *(std.hd**)v = dvg((std.gn*)t, _Keyval);
    }
    internal static unsafe void dxy(std.ga* t, std.hy* v, uint* _Keyval) {
        *(std.gw**)v = dve((std.gg*)t, _Keyval);
    }
    /// <summary>
    /// These ignore t and return a fresh empty sentinel.
    /// </summary>
    internal static unsafe std.gw* dsm(std.gy* t) {
        return (std.gw*)ListHead();
    }
    internal static unsafe std.ha* dst(std.hc* t) {
        return (std.ha*)ListHead();
    }
    internal static unsafe std.hd* dta(std.hf* t) {
        return (std.hd*)ListHead();
    }
    /// <summary>
    /// Advances an iterator by replacing the node pointer at t with that node's next link.
    /// </summary>
    internal static unsafe void dtf(std.hr* t) {
        *(void**)t = **(void***)t;
    }
    internal static unsafe void dtm(std.ht* t) {
        *(void**)t = **(void***)t;
    }
    internal static unsafe void dtt(std.hv* t) {
        *(void**)t = **(void***)t;
    }
    internal static unsafe void ebd(std.hr* t) {
        dtf(t);
    }
    internal static unsafe void ebe(std.ht* t) {
        dtm(t);
    }
    internal static unsafe void ebf(std.hv* t) {
        dtt(t);
    }

    // ---- FFT on interleaved complex data, window function ----
    static unsafe cylerelFFT.Impl* FFTInit(cylerelFFT.Impl* t, uint size) {
        // Only size is stored and no tables are precomputed, so dlu has nothing to release.
        t->size = size;
        return t;
    }
    internal static unsafe void dlu(cylerelFFT.Impl* t) { }
    /// <summary>Bit-reversal reordering of size complex values.</summary>
    internal static unsafe void dmi(cylerelFFT.Impl* t, double* data, uint size) {
        // j tracks the bit-reversed index of i, and swapping only when i < j exchanges each pair
        // once; for size 8 that swaps 1 with 4 and 3 with 6. size must be a power of two.
        for (uint i = 0, j = 0; i < size; i++) {
            if (i < j) {
                czl(data + (2 * i), data + (2 * j));
                czl(data + (2 * i) + 1, data + (2 * j) + 1);
            }
            // Adds one to j in reversed bit order: it clears set bits from the top down, then sets
            // the first clear one.
            uint m = size >> 1;
            while (m >= 1 && j >= m) {
                j -= m;
                m >>= 1;
            }
            j += m;
        }
    }
    /// <summary>Radix-2 butterflies; sign 1 is the forward transform, -1 the inverse (unscaled).</summary>
    internal static unsafe void dmh(cylerelFFT.Impl* t, double* data, uint size, int sign) {
        // Runs stages of length 2, 4, ... up to size on data already reordered by dmi; sign 1
        // gives a negative angle and sign -1 a positive one, with no division by size.
        for (uint len = 2; len <= size; len <<= 1) {
            double ang = -2.0 * System.Math.PI / len * sign;
            double wr = System.Math.Cos(ang), wi = System.Math.Sin(ang);
            for (uint i = 0; i < size; i += len) {
                double cr = 1, ci = 0;
                for (uint k = 0; k < len / 2; k++) {
                    // a is element i + k and b lies len/2 elements later; the pointer steps count
                    // doubles, two per complex value.
                    double* a = data + (2 * (i + k));
                    double* b = a + len;
                    double tr, ti;
                    // dmj fills tr and ti from b and the twiddle (cr, ci), and the butterfly then
                    // stores a minus that in b and a plus that in a. The second call updates (cr,
                    // ci) in place from (wr, wi) once per k.
                    dmj(t, &tr, &ti, b[0], b[1], cr, ci);
                    b[0] = a[0] - tr;
                    b[1] = a[1] - ti;
                    a[0] += tr;
                    a[1] += ti;
                    dmj(t, &cr, &ci, wr, wi);
                }
            }
        }
    }
    internal static unsafe void dmi(cylerelFFT.Impl* t, std.bi* data) {
        var v = (double**)data;
        // The complex size is half the used doubles, so 2048 doubles give 1024 points.
        dmi(t, v[0], (uint)((v[1] - v[0]) / 2));
    }
    internal static unsafe void dmh(cylerelFFT.Impl* t, std.bi* data, int sign) {
        var v = (double**)data;
        dmh(t, v[0], (uint)((v[1] - v[0]) / 2), sign);
    }
    static unsafe WinFun.Impl* WinFunInit(WinFun.Impl* t, uint size) {
        // Hann window.
        t->size = size;
        t->coefs = NewDoubles(size);
        for (uint i = 0; i < size; i++) {
            // Divides by size, not size - 1, so coefs[0] is 0, coefs[size/2] is 1 and the last
            // coefficient is just above 0.
            t->coefs[i] = 0.5 - (0.5 * System.Math.Cos(2.0 * System.Math.PI * i / size));
        }
        return t;
    }
    internal static unsafe void efi(WinFun.Impl* t) {
        // Releases by the stored size, then nulls coefs.
        cmw(t->coefs, t->size, 8, 8);
        t->coefs = null;
    }

    // ---- analysis frame shared by the spectral classes ----
    static unsafe void FrameInit(Frame* f, uint winSize, uint hopSize, uint fftSize) {
        f->winSize = winSize;
        f->hopSize = hopSize;
        f->fftSize = fftSize;
        // This is the default floor on RMS amplitude, which PitchFollower overrides.
        f->noiseFloor = 1E-3;
        f->input = NewDoubles(winSize);
        // spec holds fftSize interleaved complex values, and mag holds one value per bin
        // 0..fftSize/2.
        f->spec = NewDoubles(2 * fftSize);
        f->mag = NewDoubles((fftSize / 2) + 1);
        f->fft = FFTInit((cylerelFFT.Impl*)@new(48), fftSize);
        f->window = WinFunInit((WinFun.Impl*)@new(48), winSize);
    }
    static unsafe void FrameFree(Frame* f) {
        cmw(f->input, f->winSize, 8, 8);
        // These sizes must match FrameInit: winSize, 2 * fftSize and fftSize / 2 + 1 doubles.
        cmw(f->spec, 2 * (ulong)f->fftSize, 8, 8);
        cmw(f->mag, (f->fftSize / 2) + 1, 8, 8);
        if (f->fft != null) {
            dqg(f->fft, 1);
        }
        if (f->window != null) {
            efu(f->window, 1);
        }
        // Nulling means a second FrameFree passes nulls to cmw, which ignores them, and skips dqg
        // and efu.
        f->input = f->spec = f->mag = null;
        f->fft = null;
        f->window = null;
    }
    /// <summary>Takes winSize samples, then computes the mean energy and the windowed magnitude spectrum.</summary>
    static unsafe void FrameAnalyse(Frame* f, double* samples) {
        // samples must hold at least winSize values.
        memmove(f->input, samples, (ulong)f->winSize * 8);
        double energy = 0;
        for (uint i = 0; i < f->fftSize; i++) {
            // Zero-pads to fftSize. Energy is taken unwindowed over the real samples only and
            // divided by winSize, while spec gets the windowed values.
            double x = i < f->winSize ? f->input[i] : 0;
            energy += x * x;
            f->spec[2 * i] = i < f->winSize ? x * f->window->coefs[i] : 0;
            f->spec[(2 * i) + 1] = 0;
        }
        f->energy = energy / f->winSize;
        // The transform runs in place on spec, and mag then takes eeh of each bin's real and
        // imaginary parts.
        dlv(f->fft, f->spec, f->fftSize);
        for (uint k = 0; k <= f->fftSize / 2; k++) {
            f->mag[k] = eeh(f->spec[2 * k], f->spec[(2 * k) + 1]);
        }
    }
    static unsafe bool FrameSilent(Frame* f) {
        // A mean energy of 1e-7 gives an RMS near 3.2e-4, below the default 1e-3, so that frame
        // counts as silent.
        return System.Math.Sqrt(f->energy) < f->noiseFloor;
    }

    // ---- AdaptiveThreshold: over the last winSize values, median / sensitivity + (1 - sensitivity) ----
    internal static unsafe AdaptiveThreshold.Impl* AdaptiveThresholdImplConstruct(AdaptiveThreshold.Impl* t, uint winSize, double sensitivity) {
        // A window of 0 is stored as 1, so the ring index modulo never divides by zero.
        t->winSize = winSize == 0 ? 1 : winSize;
        t->sensitivity = sensitivity;
        t->history = NewDoubles(t->winSize);
        t->sorted = NewDoubles(t->winSize);
        AdaptiveThresholdImplReset(t);
        return t;
    }
    internal static unsafe void AdaptiveThresholdImplReset(AdaptiveThreshold.Impl* t) {
        t->count = 0;
        t->pos = 0;
    }
    /// <summary>True once the window holds winSize values.</summary>
    internal static unsafe bool cgn(AdaptiveThreshold.Impl* t) {
        return t->count >= t->winSize;
    }
    internal static unsafe void cic(std.bp* t, AdaptiveThreshold.Impl* _Ptr) {
        // Releases both arrays by winSize, then the 96-byte object.
        cmw(_Ptr->history, _Ptr->winSize, 8, 8);
        cmw(_Ptr->sorted, _Ptr->winSize, 8, 8);
        delete(_Ptr, 96);
    }
    /// <summary>Returns the threshold over the values seen so far, then adds value to them.</summary>
    static unsafe double AdaptiveThresholdTick(AdaptiveThreshold.Impl* t, double value) {
        // Copies the values held so far and insertion-sorts the copy, leaving history in arrival
        // order.
        memmove(t->sorted, t->history, (ulong)t->count * 8);
        for (uint i = 1; i < t->count; i++) {
            for (uint j = i; j > 0 && t->sorted[j] < t->sorted[j - 1]; j--) {
                czl(t->sorted + j, t->sorted + j - 1);
            }
        }
        // Takes the upper middle for even counts, so count 4 takes sorted[2]; with no history the
        // median is 0.
        double median = t->count == 0 ? 0 : t->sorted[t->count / 2];
        // value is stored after the median is taken, so it never raises its own threshold; once
        // the window is full, the oldest slot is overwritten.
        t->history[t->pos] = value;
        t->pos = (t->pos + 1) % t->winSize;
        if (t->count < t->winSize) {
            t->count++;
        }
        // A median of 0.4 with sensitivity 0.8 gives 0.4 / 0.8 + 0.2 = 0.7; the divisor is the
        // larger of sensitivity and csj().
        return (median / System.Math.Max(t->sensitivity, csj())) + (1 - t->sensitivity);
    }

    // ---- FIFORingMatrix ----
    internal static unsafe FIFORingMatrix.Impl* cwc(FIFORingMatrix.Impl* t, uint column, uint row, uint overlap) {
        t->columns = column;
        t->rows = row;
        t->overlap = overlap;
        // Allocates columns * rows doubles, and head marks the oldest column.
        t->data = NewDoubles(column * row);
        t->head = 0;
        return t;
    }
    internal static unsafe void cwh(FIFORingMatrix.Impl* t) {
        // Zeroes every cell and rewinds head.
        for (uint i = 0; i < t->columns * t->rows; i++) {
            t->data[i] = 0;
        }
        t->head = 0;
    }
    /// <summary>Column 0 is the oldest column in the ring.</summary>
    internal static unsafe double cwf(FIFORingMatrix.Impl* t, uint column, uint row) {
        // Each column's rows lie together. With 4 columns, 3 rows and head 2, column 0 is stored
        // column 2 (cells 6..8) and column 3 is stored column 1.
        return t->data[(((t->head + column) % t->columns) * t->rows) + row];
    }
    internal static unsafe void cwz(std.du* t, FIFORingMatrix.Impl* _Ptr) {
        cmw(_Ptr->data, (ulong)_Ptr->columns * _Ptr->rows, 8, 8);
        delete(_Ptr, 96);
    }

    // ---- SpectralFlux ----
    internal static unsafe SpectralFlux* SpectralFluxConstruct(SpectralFlux* t, uint winSize, uint hopSize) {
        // The 192-byte Impl is built here, and the transform size is whatever dmf returns for
        // winSize.
        var p = (SpectralFlux.Impl*)@new(192);
        FrameInit(&p->frame, winSize, hopSize, dmf(null, winSize));
        p->prevMag = NewDoubles((p->frame.fftSize / 2) + 1);
        *(SpectralFlux.Impl**)t = null;
        // t's pointer slot is nulled, then given p through dlb. The getters read the Impl back
        // through that slot, so they need a constructed object.
        dlb((std.fj*)t, p);
        return t;
    }
    internal static unsafe void SpectralFluxDestruct(SpectralFlux* t) {
        dld((std.fj*)t);
    }
    internal static unsafe void SpectralFluxImplDestruct(SpectralFlux.Impl* t) {
        // Frees prevMag with the bin count it was allocated with, then the frame.
        cmw(t->prevMag, (t->frame.fftSize / 2) + 1, 8, 8);
        FrameFree(&t->frame);
    }
    internal static unsafe double SpectralFluxGetHighFrequencyComponents(SpectralFlux* t) {
        return (*(SpectralFlux.Impl**)t)->hfc;
    }
    internal static unsafe double SpectralFluxGetRaw(SpectralFlux* t) {
        return (*(SpectralFlux.Impl**)t)->raw;
    }
    internal static unsafe double SpectralFluxGetHalfRectified(SpectralFlux* t) {
        return (*(SpectralFlux.Impl**)t)->half;
    }
    internal static unsafe double SpectralFluxGetSquared(SpectralFlux* t) {
        return (*(SpectralFlux.Impl**)t)->squared;
    }

    // ---- PitchFollower: normalised square difference function (McLeod) ----
    internal static unsafe PitchFollower* PitchFollowerConstruct(PitchFollower* t, uint winSize, uint hopSize) {
        // The defaults search 80 to 500 Hz at 44100 Hz, with sensitivity 0.99 and noise floor
        // 1E-3.
        return PitchFollowerConstruct(t, winSize, hopSize, 80, 500, 44100, 0.99, 1E-3);
    }
    internal static unsafe PitchFollower* PitchFollowerConstruct(PitchFollower* t, uint winSize, uint hopSize, double minFreq, double maxFreq, uint sampleRate, double sensitivity, double noiseFloor) {
        var p = (PitchFollower.Impl*)@new(232);
        // The autocorrelation needs twice the window to avoid wrap-around.
        FrameInit(&p->frame, winSize, hopSize, dmf(null, winSize * 2));
        // Replaces the 1E-3 set by FrameInit.
        p->frame.noiseFloor = noiseFloor;
        p->minFreq = minFreq;
        p->maxFreq = maxFreq;
        p->sampleRate = sampleRate;
        p->sensitivity = sensitivity;
        // Holds one NSDF value per lag 0..winSize - 1.
        p->nsdf = NewDoubles(winSize);
        *(PitchFollower.Impl**)t = null;
        dhb((std.fb*)t, p);
        return t;
    }
    internal static unsafe void PitchFollowerDestruct(PitchFollower* t) {
        dhd((std.fb*)t);
    }
    internal static unsafe void PitchFollowerImplDestruct(PitchFollower.Impl* t) {
        cmw(t->nsdf, t->frame.winSize, 8, 8);
        FrameFree(&t->frame);
    }
    internal static unsafe void PitchFollowerProcess(PitchFollower.Impl* t, double* samples) {
        Frame* f = &t->frame;
        uint w = f->winSize;
        uint n = f->fftSize;
        memmove(f->input, samples, (ulong)w * 8);
        double energy = 0;
        for (uint i = 0; i < n; i++) {
            // Reads samples directly rather than f->input, unwindowed and zero-padded; energy sums
            // only the real samples.
            double x = i < w ? samples[i] : 0;
            energy += x * x;
            f->spec[2 * i] = x;
            f->spec[(2 * i) + 1] = 0;
        }
        f->energy = energy / w;
        // pitch is reset before the silence test, so silent or unresolved frames report 0.
        t->pitch = 0;
        if (FrameSilent(f)) {
            return;
        }
        // Autocorrelation through the power spectrum.
        dlv(f->fft, f->spec, n);
        // Replacing each bin with its power makes the inverse transform give the autocorrelation
        // times n, because dmh with sign -1 does not scale.
        for (uint k = 0; k < n; k++) {
            double re = f->spec[2 * k], im = f->spec[(2 * k) + 1];
            f->spec[2 * k] = (re * re) + (im * im);
            f->spec[(2 * k) + 1] = 0;
        }
        dmi(f->fft, f->spec, n);
        dmh(f->fft, f->spec, n, -1);
        // m(tau) sums x[j]² + x[j + tau]² over the overlap. It starts at 2·Σx², and each lag drops
        // x[tau - 1]² from the front and x[w - tau]² from the back.
        double m = 2 * energy;
        for (uint tau = 0; tau < w; tau++) {
            if (tau > 0) {
                m -= (samples[tau - 1] * samples[tau - 1]) + (samples[w - tau] * samples[w - tau]);
            }
            // nsdf = 2·r(tau) / m, with r recovered by dividing by n. At tau 0 the value is 1, and
            // lags where m is not above csj() give 0.
            t->nsdf[tau] = m > csj() ? 2 * (f->spec[2 * tau] / n) / m : 0;
        }
        // At 44100 Hz, 500 Hz gives floor(88.2) = 88 and 80 Hz gives ceil(551.25) = 552. maxLag is
        // capped at w - 2 so that tau + 1 stays inside nsdf.
        uint minLag = (uint)System.Math.Max(2.0, System.Math.Floor(t->sampleRate / t->maxFreq));
        uint maxLag = (uint)System.Math.Min(w - 2.0, System.Math.Ceiling(t->sampleRate / t->minFreq));
        // Key maxima: the highest point of each positive lobe after the first zero crossing.
        double best = 0;
        uint tauStart = 1;
        // Skips the lobe around lag 0 until nsdf first falls to 0 or below.
        while (tauStart < w && t->nsdf[tauStart] > 0) {
            tauStart++;
        }
        // The first pass finds the highest local maximum in the lag range; if there is none, pitch
        // stays 0.
        for (uint tau = tauStart; tau <= maxLag; tau++) {
            if (tau >= minLag && t->nsdf[tau] > t->nsdf[tau - 1] && t->nsdf[tau] >= t->nsdf[tau + 1] && t->nsdf[tau] > best) {
                best = t->nsdf[tau];
            }
        }
        if (best <= 0) {
            return;
        }
        // The second pass takes the first peak, at the smallest lag, that reaches sensitivity ×
        // best, not the highest one; lower sensitivity accepts earlier peaks and therefore higher
        // pitches.
        for (uint tau = System.Math.Max(tauStart, minLag); tau <= maxLag; tau++) {
            double y = t->nsdf[tau];
            if (y > t->nsdf[tau - 1] && y >= t->nsdf[tau + 1] && y >= t->sensitivity * best) {
                double a = t->nsdf[tau - 1], c = t->nsdf[tau + 1];
                // Fits a parabola through the three points. With a 0.8, y 0.9 and c 0.85, den is
                // -0.15 and shift ≈ 0.167, so tau 100 at 44100 Hz reads 44100 / 100.167 ≈ 440.3
                // Hz.
                double den = a - (2 * y) + c;
                double shift = System.Math.Abs(den) > csj() ? 0.5 * (a - c) / den : 0;
                t->pitch = t->sampleRate / (tau + shift);
                return;
            }
        }
    }
    /// <summary>
    /// Setters only store values, and the next process call uses them.
    /// </summary>
    internal static unsafe void PitchFollowerSetMinFrequency(PitchFollower* t, double value) {
        (*(PitchFollower.Impl**)t)->minFreq = value;
    }
    internal static unsafe double PitchFollowerGetMinFrequency(PitchFollower* t) {
        return (*(PitchFollower.Impl**)t)->minFreq;
    }
    internal static unsafe void PitchFollowerSetMaxFrequency(PitchFollower* t, double value) {
        (*(PitchFollower.Impl**)t)->maxFreq = value;
    }
    internal static unsafe double PitchFollowerGetMaxFrequency(PitchFollower* t) {
        return (*(PitchFollower.Impl**)t)->maxFreq;
    }
    internal static unsafe void PitchFollowerSetSensitivity(PitchFollower* t, double value) {
        (*(PitchFollower.Impl**)t)->sensitivity = value;
    }
    internal static unsafe double PitchFollowerGetSensitivity(PitchFollower* t) {
        return (*(PitchFollower.Impl**)t)->sensitivity;
    }
    internal static unsafe void PitchFollowerSetNoiseFloor(PitchFollower* t, double value) {
        (*(PitchFollower.Impl**)t)->frame.noiseFloor = value;
    }
    internal static unsafe double PitchFollowerGetNoiseFloor(PitchFollower* t) {
        return (*(PitchFollower.Impl**)t)->frame.noiseFloor;
    }
    internal static unsafe double PitchFollowerGetPitch(PitchFollower* t) {
        return (*(PitchFollower.Impl**)t)->pitch;
    }

    // ---- Noisiness: spectral flatness of the power spectrum ----
    internal static unsafe Noisiness* NoisinessConstruct(Noisiness* t, uint winSize, uint hopSize) {
        // Builds a 120-byte Impl; sensitivity 1 leaves flatness unscaled.
        var p = (Noisiness.Impl*)@new(120);
        FrameInit(&p->frame, winSize, hopSize, dmf(null, winSize));
        p->sensitivity = 1.0;
        p->cepstrumLength = 32;
        *(Noisiness.Impl**)t = null;
        dam((std.dw*)t, p);
        return t;
    }
    internal static unsafe void NoisinessDestruct(Noisiness* t) {
        dao((std.dw*)t);
    }
    internal static unsafe void* dat(Noisiness.Impl* t, uint A_0) {
        FrameFree(&t->frame);
        // Frame buffers are always freed, and bit 0 of A_0 decides whether the 120-byte object
        // itself is released too.
        if ((A_0 & 1) != 0) {
            delete(t, 120);
        }
        return t;
    }
    internal static unsafe void NoisinessProcess(Noisiness.Impl* t, double* samples) {
        FrameAnalyse(&t->frame, samples);
        t->noisiness = 0;
        if (FrameSilent(&t->frame)) {
            return;
        }
        uint bins = t->frame.fftSize / 2;
        double logSum = 0, sum = 0;
        // Starts at bin 1, leaving out DC; bins covers fftSize / 2 bins up to Nyquist.
        for (uint k = 1; k <= bins; k++) {
            double power = (t->frame.mag[k] * t->frame.mag[k]) + csj();
            logSum += System.Math.Log(power);
            sum += power;
        }
        // Flatness is the geometric over the arithmetic mean of power: a flat spectrum gives 1 and
        // a few strong peaks give close to 0, while powers 1 and 4 give 2 / 2.5 = 0.8.
        double flatness = System.Math.Exp(logSum / bins) / (sum / bins);
        t->noisiness = eef(flatness * t->sensitivity, 0.0, 1.0);
    }
    internal static unsafe double NoisinessGetNoisiness(Noisiness* t) {
        return (*(Noisiness.Impl**)t)->noisiness;
    }
    internal static unsafe void NoisinessSetCepstrumLength(Noisiness* t, uint value) {
        (*(Noisiness.Impl**)t)->cepstrumLength = value;
    }
    internal static unsafe uint NoisinessGetCepstrumLength(Noisiness* t) {
        return (*(Noisiness.Impl**)t)->cepstrumLength;
    }
    internal static unsafe void NoisinessSetSensitivity(Noisiness* t, double value) {
        (*(Noisiness.Impl**)t)->sensitivity = value;
    }
    internal static unsafe double NoisinessGetSensitivity(Noisiness* t) {
        return (*(Noisiness.Impl**)t)->sensitivity;
    }

    // ---- EnvelopeFollower: RMS amplitude and energy of each frame ----
    internal static unsafe EnvelopeFollower* EnvelopeFollowerConstruct(EnvelopeFollower* t, uint winSize, uint hopSize) {
        // Builds a 64-byte Impl with no buffers; the analysis works directly on the caller's
        // samples.
        var p = (EnvelopeFollower.Impl*)@new(64);
        p->winSize = winSize;
        p->hopSize = hopSize;
        p->noiseFloor = 1E-3;
        *(EnvelopeFollower.Impl**)t = null;
        crm((std.ct*)t, p);
        return t;
    }
    internal static unsafe void EnvelopeFollowerDestruct(EnvelopeFollower* t) {
        cro((std.ct*)t);
    }
    internal static unsafe void* crv(EnvelopeFollower.Impl* t, uint A_0) {
        // Follows the same flag rule as dat, with no buffers to free first.
        if ((A_0 & 1) != 0) {
            delete(t, 64);
        }
        return t;
    }
    internal static unsafe void EnvelopeFollowerProcess(EnvelopeFollower.Impl* t, double* samples) {
        double energy = 0;
        // Four samples of 0.1 give energy 0.01 and amplitude 0.1.
        for (uint i = 0; i < t->winSize; i++) {
            energy += samples[i] * samples[i];
        }
        // Max keeps a winSize of 0 from dividing by zero.
        energy /= System.Math.Max(t->winSize, 1u);
        double amplitude = System.Math.Sqrt(energy);
        // Below noiseFloor the amplitude reads 0, while energy keeps the true value.
        t->amplitude = amplitude < t->noiseFloor ? 0 : amplitude;
        // cqt gets the previous and current energy, then the same pair as logs with csj() added.
        // prevEnergy is updated last, so both calls see the previous frame.
        t->energyDerivative = cqt(t, t->prevEnergy, energy);
        t->logEnergyDerivative = cqt(t, System.Math.Log(t->prevEnergy + csj()), System.Math.Log(energy + csj()));
        t->prevEnergy = t->energy = energy;
    }
    internal static unsafe void EnvelopeFollowerSetNoiseFloor(EnvelopeFollower* t, double value) {
        (*(EnvelopeFollower.Impl**)t)->noiseFloor = value;
    }
    internal static unsafe double EnvelopeFollowerGetNoiseFloor(EnvelopeFollower* t) {
        return (*(EnvelopeFollower.Impl**)t)->noiseFloor;
    }
    internal static unsafe double EnvelopeFollowerGetAmplitude(EnvelopeFollower* t) {
        return (*(EnvelopeFollower.Impl**)t)->amplitude;
    }
    internal static unsafe double EnvelopeFollowerGetEnergy(EnvelopeFollower* t) {
        return (*(EnvelopeFollower.Impl**)t)->energy;
    }
    internal static unsafe double EnvelopeFollowerGetEnergyDerivative(EnvelopeFollower* t) {
        return (*(EnvelopeFollower.Impl**)t)->energyDerivative;
    }
    internal static unsafe double EnvelopeFollowerGetLogEnergyDerivative(EnvelopeFollower* t) {
        return (*(EnvelopeFollower.Impl**)t)->logEnergyDerivative;
    }

    // ---- ComplexDomain: deviation from the phase/magnitude predicted by the last two frames ----
    internal static unsafe ComplexDomain* ComplexDomainConstruct(ComplexDomain* t, uint winSize, uint hopSize) {
        var p = (ComplexDomain.Impl*)@new(224);
        FrameInit(&p->frame, winSize, hopSize, dmf(null, winSize));
        // Keeps three per-bin histories: magnitude, and phase from the last two frames.
        uint bins = (p->frame.fftSize / 2) + 1;
        p->prevMag = NewDoubles(bins);
        p->prevPhase = NewDoubles(bins);
        p->prevPhase2 = NewDoubles(bins);
        *(ComplexDomain.Impl**)t = null;
        cos((std.ch*)t, p);
        return t;
    }
    internal static unsafe void ComplexDomainDestruct(ComplexDomain* t) {
        cou((std.ch*)t);
    }
    internal static unsafe void ComplexDomainImplDestruct(ComplexDomain.Impl* t) {
        // Frees the three arrays by the same bin count, then the frame.
        uint bins = (t->frame.fftSize / 2) + 1;
        cmw(t->prevMag, bins, 8, 8);
        cmw(t->prevPhase, bins, 8, 8);
        cmw(t->prevPhase2, bins, 8, 8);
        FrameFree(&t->frame);
    }
    /// <summary>Change of the complex-domain value since the previous frame.</summary>
    internal static unsafe double cnl(ComplexDomain.Impl* t) {
        return t->rawCD - t->prevCD;
    }
    internal static unsafe double ComplexDomainGetPhaseDeviation(ComplexDomain* t) {
        return (*(ComplexDomain.Impl**)t)->phaseDev;
    }
    internal static unsafe double ComplexDomainGetRectifiedPhaseDeviation(ComplexDomain* t) {
        return (*(ComplexDomain.Impl**)t)->rectPhaseDev;
    }
    internal static unsafe double ComplexDomainGetRaw(ComplexDomain* t) {
        return (*(ComplexDomain.Impl**)t)->rawCD;
    }
    internal static unsafe double ComplexDomainGetHalfRectified(ComplexDomain* t) {
        return (*(ComplexDomain.Impl**)t)->halfCD;
    }
    internal static unsafe double ComplexDomainGetRawFlux(ComplexDomain* t) {
        return (*(ComplexDomain.Impl**)t)->rawCDFlux;
    }
    internal static unsafe double ComplexDomainGetHalfRectifiedFlux(ComplexDomain* t) {
        return (*(ComplexDomain.Impl**)t)->halfCDFlux;
    }

    // ---- EventDetector: onsets from the rise of the log energy over an adaptive threshold ----
    internal static unsafe EventDetector* EventDetectorConstruct(EventDetector* t, uint winSize, uint hopSize) {
        *(EventDetector.Impl**)t = null;
        // Both overloads null the slot first and leave construction to cst.
        cst(t, winSize, hopSize);
        return t;
    }
    internal static unsafe EventDetector* EventDetectorConstruct(EventDetector* t, uint winSize, uint hopSize, double sensitivity, uint minInterval, double noiseFloor) {
        *(EventDetector.Impl**)t = null;
        cst(t, winSize, hopSize, sensitivity, minInterval, noiseFloor);
        return t;
    }
    internal static unsafe EventDetector.Impl* EventDetectorImplConstruct(EventDetector.Impl* t, uint winSize, uint hopSize, double sensitivity, uint minInterval, double noiseFloor) {
        t->winSize = winSize;
        // A hop of 0 is stored as 1, so analysis runs on every sample.
        t->hopSize = hopSize == 0 ? 1 : hopSize;
        t->sensitivity = sensitivity;
        t->minInterval = minInterval;
        t->noiseFloor = noiseFloor;
        // ring holds the last winSize inputs, and scratch gets them in time order for each
        // analysis.
        t->ring = NewDoubles(winSize);
        t->scratch = NewDoubles(winSize);
        t->envelope = EnvelopeFollowerConstruct((EnvelopeFollower*)@new(16), winSize, hopSize);
        EnvelopeFollowerSetNoiseFloor(t->envelope, noiseFloor);
        // The threshold keeps the last 16 rise values and uses the detector's sensitivity.
        t->threshold = (AdaptiveThreshold*)@new(8);
        // About one second of frames at common rates decides what counts as a rise.
        cgu(t->threshold, 16, sensitivity);
        EventDetectorImplReset(t);
        return t;
    }
    internal static unsafe void EventDetectorImplDestruct(EventDetector.Impl* t) {
        cmw(t->ring, t->winSize, 8, 8);
        cmw(t->scratch, t->winSize, 8, 8);
        // Releases the follower and the threshold through the addresses of their slots.
        cti((std.cy*)&t->envelope);
        ctk((std.cz*)&t->threshold);
    }
    internal static unsafe void EventDetectorImplReset(EventDetector.Impl* t) {
        for (uint i = 0; i < t->winSize; i++) {
            t->ring[i] = 0;
        }
        t->pos = 0;
        t->sinceHop = 0;
        // sinceLast starts at minInterval so that the first onset is not held back.
        t->sinceLast = t->minInterval;
        AdaptiveThresholdReset(t->threshold);
    }
    internal static unsafe bool EventDetectorImplTick(EventDetector.Impl* t, double input) {
        t->ring[t->pos] = input;
        t->pos = (t->pos + 1) % t->winSize;
        // The count saturates instead of wrapping to 0, which would block onsets for another
        // minInterval.
        if (t->sinceLast < uint.MaxValue) {
            t->sinceLast++;
        }
        // Analysis runs every hopSize samples: with hopSize 512, on the 512th and 1024th sample
        // and so on after a reset.
        if (++t->sinceHop < t->hopSize) {
            return false;
        }
        t->sinceHop = 0;
        for (uint i = 0; i < t->winSize; i++) {
            // pos now points at the oldest sample, so with winSize 4 and pos 1 the reads are
            // ring[1], ring[2], ring[3], ring[0].
            t->scratch[i] = t->ring[(t->pos + i) % t->winSize];
        }
        var env = *(EnvelopeFollower.Impl**)t->envelope;
        EnvelopeFollowerProcess(env, t->scratch);
        double rise = eeg(env->logEnergyDerivative);
        // The threshold comes from earlier rises only, because the tick adds rise after taking the
        // median.
        double threshold = AdaptiveThresholdTick(*(AdaptiveThreshold.Impl**)t->threshold, rise);
        // All four conditions must hold: a frame above the noise floor, a rise above the
        // threshold, a rise above csj(), and at least minInterval samples (not frames) since the
        // last onset.
        if (env->amplitude > 0 && rise > threshold && rise > csj() && t->sinceLast >= t->minInterval) {
            t->sinceLast = 0;
            return true;
        }
        return false;
    }
    internal static unsafe void EventDetectorSetNoiseFloor(EventDetector* t, double value) {
        var p = *(EventDetector.Impl**)t;
        // The floor is kept in both places so the follower's silence test follows the detector's
        // floor.
        p->noiseFloor = value;
        EnvelopeFollowerSetNoiseFloor(p->envelope, value);
    }
    internal static unsafe double EventDetectorGetNoiseFloor(EventDetector* t) {
        return (*(EventDetector.Impl**)t)->noiseFloor;
    }
    internal static unsafe void EventDetectorSetMinInterval(EventDetector* t, uint value) {
        (*(EventDetector.Impl**)t)->minInterval = value;
    }
    internal static unsafe uint EventDetectorGetMinInterval(EventDetector* t) {
        return (*(EventDetector.Impl**)t)->minInterval;
    }
    internal static unsafe uint EventDetectorGetWinSize(EventDetector* t) {
        return (*(EventDetector.Impl**)t)->winSize;
    }
    internal static unsafe uint EventDetectorGetHopSize(EventDetector* t) {
        return (*(EventDetector.Impl**)t)->hopSize;
    }
    internal static unsafe void EventDetectorSetSensitivity(EventDetector* t, double value) {
        var p = *(EventDetector.Impl**)t;
        // Copied into the threshold so the next tick uses it.
        p->sensitivity = value;
        (*(AdaptiveThreshold.Impl**)p->threshold)->sensitivity = value;
    }
    internal static unsafe double EventDetectorGetSensitivity(EventDetector* t) {
        return (*(EventDetector.Impl**)t)->sensitivity;
    }

    // ---- BeatTracker: tempo from the spacing of detected events ----
    internal static unsafe double BeatTrackerTick(BeatTracker* t, double input) {
        // time counts calls and is incremented before detection, so lastBeat records the call on
        // which the event fired.
        t->time++;
        if (EventDetectorTick(&t->detector, input)) {
            double seconds = (t->time - t->lastBeat) / System.Math.Max(t->sampleRate, 1u);
            // An interval of 0.5 s gives 120 BPM, and a zero interval gives bpm 0.
            double bpm = seconds > 0 ? 60.0 / seconds : 0;
            if (bpm >= t->minBPM && bpm <= t->maxBPM) {
                // The first accepted tempo is taken as is; after that the estimate is 80% old plus
                // 20% new, so 120 then 130 gives 122.
                t->bpm = t->bpm > 0 ? (0.8 * t->bpm) + (0.2 * bpm) : bpm;
            }
            // lastBeat moves on every event, even one whose tempo was rejected.
            t->lastBeat = t->time;
        }
        return t->bpm;
    }
    internal static unsafe void BeatTrackerDestruct(BeatTracker* t) {
        EventDetectorDestruct(&t->detector);
    }
}
