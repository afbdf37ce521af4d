/*
 * Exposes native functions from Module1 as static methods that take and return untyped void*
 * handles. Most methods cast each handle to one specific native pointer type, forward any numbers
 * unchanged, and cast an enum result back to its managed counterpart by numeric value. Managed
 * strings go through Module1.ddo before a native call and through Module1.ddp after it. Node lists
 * go through Module1.ddn and string arrays through Module1.ddr, and those buffers are released
 * once the call returns. A few methods read or write memory at fixed byte offsets without calling
 * native code, and since the class has no fields, no call depends on an earlier one here.
 */
namespace hhh9526
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds no fields, so every call is independent. Each void* parameter is cast to a native
    /// pointer type with no check that it really points to that kind of object, so a caller must
    /// pass a handle of the kind the matching native function expects.
    /// </summary>
    internal class hhh11629
    {
        /// <summary>
        /// Passes the pointer straight to Module1.free, exactly as hhh14740 does. The pointer must
        /// not be used again after this returns.
        /// </summary>
        public static unsafe void hhh7656(void* a)
        {
            Module1.free(a);
        }

        /// <summary>
        /// Needs no handle; the native pointer from Module1.hhh8010 is widened to void* so the
        /// caller can keep it opaque and later hand it back to the wrappers that take a void*.
        /// </summary>
        public static unsafe void* hhh8010()
        {
            return (void*) Module1.hhh8010();
        }

        /// <summary>
        /// The native result is cast to the managed hhh14831 by underlying value, so both
        /// enumerations must keep the same numeric members for the value to mean the same thing on
        /// both sides.
        /// </summary>
        public static hhh10935.hhh9916.hhh14831 hhh14815()
        {
            return (hhh10935.hhh9916.hhh14831) Module1.hhh14815();
        }

        /// <summary>
        /// The managed enum is cast to the native hhh14831 by value, and the returned sbyte* is
        /// turned into a string by Module1.ddl. The native pointer is not passed to free here,
        /// unlike the string wrappers hhh10909, hhh10123, hhh12524 and hhh14800.
        /// </summary>
        public static unsafe string hhh12563(hhh10935.hhh9916.hhh14831 a)
        {
            return Module1.ddl(Module1.hhh12563((hhh14831) a));
        }

        /// <summary>
        /// Same shape as hhh12563: the enum is converted by value and the native text is read with
        /// Module1.ddl without being released.
        /// </summary>
        public static unsafe string hhh15406(hhh10935.hhh9916.hhh14831 a)
        {
            return Module1.ddl(Module1.hhh15406((hhh14831) a));
        }

        /// <summary>
        /// Casts the handle to hhh17010*, the pointer type used by the wrappers whose parameters
        /// are named dom or domain. The native hhh14831 result becomes the managed hhh12761 by
        /// numeric value, as in most wrappers below.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh8630(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8630((hhh17010*) a);
        }

        public static unsafe void* hhh5944()
        {
            return (void*) Module1.hhh5944();
        }

        /// <summary>
        /// Casts the handle to hhh12628*, the type that hhh10317 returns and that is named
        /// collectionPtr there.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh16065(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh16065((hhh12628*) a);
        }

        public static unsafe void* hhh16107(void* a)
        {
            return (void*) Module1.hhh16107((hhh12628*) a);
        }

        /// <summary>
        /// Casts the handle to hhh14451*, the type that hhh12401 returns and that is named classPtr
        /// there.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh7934(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh7934((hhh14451*) a);
        }

        public static unsafe void* hhh7803(void* a)
        {
            return (void*) Module1.hhh7803((hhh14451*) a);
        }

        /// <summary>
        /// Casts the handle to hhh8851*, the type used by the wrappers whose parameters are named
        /// node, child or parent.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh15125(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15125((hhh8851*) a);
        }

        /// <summary>
        /// The string b becomes an sbyte* through Module1.ddo, the native call runs, its result is
        /// saved, and only then does Module1.ddp get the pointer. Keeping the result in a local is
        /// what lets the cleanup run before the return.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh15658(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14831 result = Module1.hhh15658((hhh8851*) a, ptr);
            // ddp receives the converted string only after the native call has returned. Moving
            // this line above the call would hand the native function a pointer that has already
            // been passed to ddp.
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe string hhh15644(void* a)
        {
            return Module1.ddl(Module1.hhh15644((hhh8851*) a));
        }

        /// <summary>
        /// Each of the three managed enums is cast to its native namesake by numeric value, and e
        /// is passed unchanged. The order of the enum arguments must follow the native signature,
        /// because all three are cast independently and a swap would still compile only if the
        /// types allowed it.
        /// </summary>
        public static unsafe void* hhh11560(void* a, hhh10935.hhh9916.hhh13137 b, hhh10935.hhh9916.hhh10629 c, hhh10935.hhh9916.hhh9736 d, int e)
        {
            return (void*) Module1.hhh11560((hhh17010*) a, (hhh13137) b, (hhh10629) c, (hhh9736) d, e);
        }

        public static unsafe void* hhh14848(void* a)
        {
            return (void*) Module1.hhh14848((hhh17010*) a);
        }

        public static unsafe void* hhh15897(void* a)
        {
            return (void*) Module1.hhh15897((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh13137 hhh6061(void* a)
        {
            return (hhh10935.hhh9916.hhh13137) Module1.hhh6061((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh10629 hhh9433(void* a)
        {
            return (hhh10935.hhh9916.hhh10629) Module1.hhh9433((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh9736 hhh13657(void* a)
        {
            return (hhh10935.hhh9916.hhh9736) Module1.hhh13657((hhh8851*) a);
        }

        /// <summary>
        /// Only the first handle is cast; b is forwarded as a raw void*, so the native function
        /// alone decides how it is read.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh7289(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh7289((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9993(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9993((hhh12628*) a, b);
        }

        /// <summary>
        /// Module1.hhh11185 already returns void*, so no cast is applied to the result.
        /// </summary>
        public static unsafe void* hhh11185(void* a)
        {
            return Module1.hhh11185((hhh17010*) a);
        }

        public static unsafe void* hhh6013(void* a)
        {
            return Module1.hhh6013((hhh12628*) a);
        }

        public static unsafe void* hhh7917(void* a)
        {
            return Module1.hhh7917((hhh14451*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh14771(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14771((hhh14451*) a, b);
        }

        /// <summary>
        /// Forwards index unchanged as an int. Negative values are not rejected here.
        /// </summary>
        public static unsafe void hhh11657(void* dom, int index)
        {
            Module1.hhh11657((hhh17010*) dom, index);
        }

        /// <summary>
        /// Returns the native int as is, with no mapping to an enum.
        /// </summary>
        public static unsafe int hhh7040(void* dom)
        {
            return Module1.hhh7040((hhh17010*) dom);
        }

        public static unsafe void hhh15950(void* a, int b)
        {
            Module1.hhh15950((hhh12628*) a, b);
        }

        public static unsafe int hhh6432(void* a)
        {
            return Module1.hhh6432((hhh12628*) a);
        }

        public static unsafe void hhh16815(void* a, int b)
        {
            Module1.hhh16815((hhh8851*) a, b);
        }

        public static unsafe int hhh14408(void* a)
        {
            return Module1.hhh14408((hhh8851*) a);
        }

        /// <summary>
        /// Both handles are cast to hhh14451*, so both must be of that kind.
        /// </summary>
        public static unsafe void* hhh8580(void* a, void* b)
        {
            return (void*) Module1.hhh8580((hhh14451*) a, (hhh14451*) b);
        }

        /// <summary>
        /// child goes first and parent second, which matches the order the native call receives
        /// them in. Swapping them still compiles, because both are hhh8851*.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh10511(void* child, void* parent)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh10511((hhh8851*) child, (hhh8851*) parent);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh7716(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh7716((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh14696(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14696((hhh8851*) a);
        }

        public static unsafe void* hhh8342(void* node)
        {
            return (void*) Module1.hhh8342((hhh8851*) node);
        }

        public static unsafe int hhh11568(void* a)
        {
            return Module1.hhh11568((hhh8851*) a);
        }

        public static unsafe int hhh16800(void* a)
        {
            return Module1.hhh16800((hhh8851*) a);
        }

        public static unsafe int hhh6412(void* node)
        {
            return Module1.hhh6412((hhh8851*) node);
        }

        /// <summary>
        /// Casts the attribute handle to hhh6896*. This type appears only in this wrapper, hhh11576
        /// and hhh17231. The native text is read with Module1.ddl and is not released.
        /// </summary>
        public static unsafe string hhh11630(void* attribute)
        {
            return Module1.ddl(Module1.hhh11630((hhh6896*) attribute));
        }

        public static unsafe string hhh11576(void* attribute)
        {
            return Module1.ddl(Module1.hhh11576((hhh6896*) attribute));
        }

        /// <summary>
        /// Returns the hhh6896-based result as an opaque pointer, so the caller can keep walking
        /// with hhh11630, hhh11576 or another call to this method.
        /// </summary>
        public static unsafe void* hhh17231(void* attribute)
        {
            return (void*) Module1.hhh17231((hhh6896*) attribute);
        }

        public static unsafe void* hhh9529(void* node)
        {
            return (void*) Module1.hhh9529((hhh8851*) node);
        }

        /// <summary>
        /// The key string is converted with Module1.ddo and handed to Module1.ddp right after the
        /// lookup. The returned sbyte* is read by Module1.ddl only after that release, and that
        /// pointer itself is not released.
        /// </summary>
        public static unsafe string hhh6238(void* node, string key)
        {
            sbyte* ptr = Module1.ddo(key);
            sbyte* s = Module1.hhh6238((hhh8851*) node, ptr);
            Module1.ddp(ptr);
            return Module1.ddl(s);
        }

        /// <summary>
        /// Although the parameter is named node, the handle is cast to hhh17010*, not hhh8851*. It
        /// must therefore be the same kind of handle that the dom and domain wrappers take.
        /// </summary>
        public static unsafe string hhh15532(void* node, string key)
        {
            sbyte* ptr = Module1.ddo(key);
            sbyte* s = Module1.hhh15532((hhh17010*) node, ptr);
            Module1.ddp(ptr);
            return Module1.ddl(s);
        }

        public static unsafe void* hhh16827(void* a)
        {
            return (void*) Module1.hhh16827((hhh8851*) a);
        }

        /// <summary>
        /// Reads a pointer at byte offset b*4 from a, with no native call. For b = 3, the read
        /// starts 12 bytes past a. Nothing checks b against the size of the block a points to, so
        /// the caller must keep b within it.
        /// </summary>
        public static unsafe void* hhh7005(void* a, int b)
        {
            return *((void**) (((long) a) + (b * 4)));
        }

        /// <summary>
        /// Same raw read as hhh7005: the pointer at byte offset b*4 from a. For b = 0 this is the
        /// value stored at a itself.
        /// </summary>
        public static unsafe void* hhh10240(void* a, int b)
        {
            return *((void**) (((long) a) + (b * 4)));
        }

        /// <summary>
        /// Compares two nodes natively and casts the native hhh7949 result to the managed hhh7949
        /// by value. hhh6755 takes the same enumeration as an input.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh7949 hhh10587(void* node_a, void* node_b)
        {
            return (hhh10935.hhh9916.hhh7949) Module1.hhh10587((hhh8851*) node_a, (hhh8851*) node_b);
        }

        public static unsafe void* hhh14330(void* a)
        {
            return (void*) Module1.hhh14330((hhh8851*) a);
        }

        public static unsafe void* hhh8041(void* node)
        {
            return (void*) Module1.hhh8041((hhh8851*) node);
        }

        public static unsafe void* hhh6557(void* a)
        {
            return (void*) Module1.hhh6557((hhh8851*) a);
        }

        /// <summary>
        /// The handle here is cast to hhh9369*, not hhh17010*, even though the parameter shares the
        /// name dom with hhh11657. The two are not interchangeable in this class.
        /// </summary>
        public static unsafe void hhh11649(void* dom, int index)
        {
            Module1.hhh11649((hhh9369*) dom, index);
        }

        public static unsafe int hhh15988(void* dom)
        {
            return Module1.hhh15988((hhh9369*) dom);
        }

        public static unsafe void* hhh17162(void* node)
        {
            return (void*) Module1.hhh17162((hhh8851*) node);
        }

        public static unsafe string hhh16278(void* node)
        {
            return Module1.ddl(Module1.hhh16278((hhh8851*) node));
        }

        public static unsafe void* hhh11469(void* node)
        {
            return (void*) Module1.hhh11469((hhh8851*) node);
        }

        public static unsafe void* hhh10739(void* a)
        {
            return (void*) Module1.hhh10739((hhh8851*) a);
        }

        /// <summary>
        /// b and c are passed as raw int* for the native call to use, so the caller must supply
        /// valid addresses, such as fixed locals, that stay in place for the duration of the call.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh13606(void* a, int* b, int* c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13606((hhh8851*) a, b, c);
        }

        /// <summary>
        /// The same two values as hhh13606, passed in by value rather than through pointers.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh13957(void* a, int b, int c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13957((hhh8851*) a, b, c);
        }

        public static unsafe void* hhh12659(void* a)
        {
            return (void*) Module1.hhh12659((hhh8851*) a);
        }

        public static unsafe int hhh16583(void* a)
        {
            return Module1.hhh16583((hhh8851*) a);
        }

        public static unsafe int hhh10636(void* a)
        {
            return Module1.hhh10636((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh11206(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11206((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12380(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12380((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh10560(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh10560((hhh8851*) a, (hhh8851*) b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8802(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8802((hhh8851*) a, (hhh8851*) b);
        }

        /// <summary>
        /// b is always converted. c is converted only when it is not null; otherwise a null pointer
        /// reaches the native call, which lets callers leave out the second string.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh14346(void* a, string b, string c)
        {
            sbyte* ptr;
            sbyte* firstPtr = Module1.ddo(b);
            // Choosing null here is what allows a null c to reach native code without being passed
            // through Module1.ddo.
            if (c == null)
            {
                ptr = null;
            }
            else
            {
                ptr = Module1.ddo(c);
            }
            hhh14831 result = Module1.hhh14346((hhh8851*) a, firstPtr, ptr);
            // Repeats the null test so that Module1.ddp is called only for a pointer that
            // Module1.ddo produced. A null c therefore skips the release.
            if (c != null)
            {
                Module1.ddp(ptr);
            }
            // The strings are released in the reverse order of their conversion: c first, then b.
            Module1.ddp(firstPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// c is cast to the native hhh7949 by value, the same enumeration that hhh10587 returns. A
        /// result from that method can therefore be passed straight in.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh6755(void* a, void* b, hhh10935.hhh9916.hhh7949 c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh6755((hhh8851*) a, (hhh8851*) b, (hhh7949) c);
        }

        /// <summary>
        /// Single-string pattern: convert with Module1.ddo, call, save the status, release with
        /// Module1.ddp, and then return the status as hhh12761.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh14748(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14831 result = Module1.hhh14748((hhh8851*) a, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh10931(void* a, void* b, void* c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh10931((hhh8851*) a, (hhh8851*) b, (hhh8851*) c);
        }

        /// <summary>
        /// The index b is uint, so negative values cannot be expressed; an int argument would need
        /// an explicit cast at the call site.
        /// </summary>
        public static unsafe int hhh12247(void* a, uint b)
        {
            return Module1.hhh12247((hhh8851*) a, b);
        }

        /// <summary>
        /// Passes a uint and a double together, and returns the native status as hhh12761.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh15537(void* a, uint b, double c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15537((hhh8851*) a, b, c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9681(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9681((hhh8851*) a);
        }

        public static unsafe double hhh15514(void* a, uint b)
        {
            return Module1.hhh15514((hhh8851*) a, b);
        }

        public static unsafe int hhh16044(void* a, uint b)
        {
            return Module1.hhh16044((hhh8851*) a, b);
        }

        public static unsafe double hhh17045(void* a, uint b)
        {
            return Module1.hhh17045((hhh8851*) a, b);
        }

        public static unsafe double hhh8002(void* a)
        {
            return Module1.hhh8002((hhh8851*) a);
        }

        /// <summary>
        /// table is cast to hhh12146*, the same type that hhh13794 returns as tablePtr.
        /// </summary>
        public static unsafe void hhh9099(void* table, int index)
        {
            Module1.hhh9099((hhh12146*) table, index);
        }

        public static unsafe int hhh11633(void* table)
        {
            return Module1.hhh11633((hhh12146*) table);
        }

        public static unsafe void* hhh11435(void* a)
        {
            return (void*) Module1.hhh11435((hhh8851*) a);
        }

        public static unsafe void* hhh12505(void* a)
        {
            return (void*) Module1.hhh12505((hhh8851*) a);
        }

        public static unsafe double hhh8328(void* a, void* b)
        {
            return Module1.hhh8328((hhh8851*) a, (hhh8851*) b);
        }

        public static unsafe int hhh6154(void* a)
        {
            return Module1.hhh6154((hhh8851*) a);
        }

        public static unsafe double hhh8882(void* a, uint b)
        {
            return Module1.hhh8882((hhh8851*) a, b);
        }

        public static unsafe int hhh15780(void* node)
        {
            return Module1.hhh15780((hhh8851*) node);
        }

        /// <summary>
        /// Returns the native int directly instead of a status. The key string is still released
        /// with Module1.ddp before the value is returned.
        /// </summary>
        public static unsafe int hhh12233(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            int num = Module1.hhh12233((hhh8851*) a, ptr);
            Module1.ddp(ptr);
            return num;
        }

        public static unsafe string hhh11035(void* a, uint b)
        {
            return Module1.ddl(Module1.hhh11035((hhh8851*) a, b));
        }

        public static unsafe void* hhh14991(void* a)
        {
            return (void*) Module1.hhh14991((hhh8851*) a);
        }

        public static unsafe int hhh12557(void* a)
        {
            return Module1.hhh12557((hhh8851*) a);
        }

        public static unsafe int hhh15744(void* a)
        {
            return Module1.hhh15744((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh17225(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh17225((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh17709(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh17709((hhh8851*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh7009(void* a, uint b, uint c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh7009((hhh8851*) a, b, c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh15761(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15761((hhh8851*) a, b);
        }

        /// <summary>
        /// The string is the last argument, after the uint. It is converted and released around the
        /// call just as in the single-string wrappers.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh16373(void* a, uint b, string c)
        {
            sbyte* ptr = Module1.ddo(c);
            hhh14831 result = Module1.hhh16373((hhh8851*) a, b, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh6794(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh6794((hhh8851*) a, b);
        }

        public static unsafe double hhh16150(void* a, uint b)
        {
            return Module1.hhh16150((hhh8851*) a, b);
        }

        public static unsafe double hhh15959(void* a)
        {
            return Module1.hhh15959((hhh8851*) a);
        }

        public static unsafe double hhh12191(void* a)
        {
            return Module1.hhh12191((hhh8851*) a);
        }

        public static unsafe double hhh11067(void* a)
        {
            return Module1.hhh11067((hhh8851*) a);
        }

        public static unsafe double hhh14471(void* a, uint b)
        {
            return Module1.hhh14471((hhh8851*) a, b);
        }

        public static unsafe int hhh14242(void* a, double b)
        {
            return Module1.hhh14242((hhh8851*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12949(void* a, uint b, double c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12949((hhh8851*) a, b, c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh13979(void* a, double b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13979((hhh8851*) a, b);
        }

        public static unsafe double hhh14340(void* a, uint b)
        {
            return Module1.hhh14340((hhh8851*) a, b);
        }

        /// <summary>
        /// Two node handles and one uint are forwarded in that order, and the double result comes
        /// back unchanged.
        /// </summary>
        public static unsafe double hhh11147(void* a, void* b, uint c)
        {
            return Module1.hhh11147((hhh8851*) a, (hhh8851*) b, c);
        }

        public static unsafe double hhh14458(void* a, uint b)
        {
            return Module1.hhh14458((hhh8851*) a, b);
        }

        public static unsafe double hhh16725(void* a)
        {
            return Module1.hhh16725((hhh8851*) a);
        }

        public static unsafe double hhh14622(void* a, uint b)
        {
            return Module1.hhh14622((hhh8851*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh17713(void* a, uint b, double c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh17713((hhh8851*) a, b, c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh16604(void* a, double b, uint c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh16604((hhh8851*) a, b, c);
        }

        /// <summary>
        /// The handle after the double is also cast to hhh8851*, so the second pointer argument
        /// must be a node handle as well.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh10342(void* a, double b, void* c, uint d)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh10342((hhh8851*) a, b, (hhh8851*) c, d);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8435(void* a, double b, uint c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8435((hhh8851*) a, b, c);
        }

        public static unsafe void* hhh15374(void* a)
        {
            return (void*) Module1.hhh15374((hhh8851*) a);
        }

        public static unsafe double hhh12048(void* a)
        {
            return Module1.hhh12048((hhh8851*) a);
        }

        public static unsafe double hhh15729(void* a)
        {
            return Module1.hhh15729((hhh8851*) a);
        }

        public static unsafe double hhh13911(void* a)
        {
            return Module1.hhh13911((hhh8851*) a);
        }

        public static unsafe double hhh12774(void* a)
        {
            return Module1.hhh12774((hhh8851*) a);
        }

        /// <summary>
        /// Both instance and input are cast to hhh8851*, and the native pointer result is widened
        /// to void*.
        /// </summary>
        public static unsafe void* hhh17756(void* instance, void* input)
        {
            return (void*) Module1.hhh17756((hhh8851*) instance, (hhh8851*) input);
        }

        public static unsafe void* hhh13696(void* instance)
        {
            return (void*) Module1.hhh13696((hhh8851*) instance);
        }

        public static unsafe void* hhh17121(void* a, void* b)
        {
            return (void*) Module1.hhh17121((hhh8851*) a, (hhh8851*) b);
        }

        public static unsafe void* hhh7712(void* a)
        {
            return (void*) Module1.hhh7712((hhh14451*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh16558(void* a, void* b, void* c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh16558((hhh8851*) a, (hhh8851*) b, (hhh8851*) c);
        }

        /// <summary>
        /// The first handle is cast to hhh8851* and the second to hhh14451*, so the arguments must
        /// come in that order.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh17877(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh17877((hhh8851*) a, (hhh14451*) b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9028(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9028((hhh8851*) a, (hhh8851*) b);
        }

        public static unsafe void* hhh9229(void* a)
        {
            return (void*) Module1.hhh9229((hhh14451*) a);
        }

        public static unsafe void* hhh13813(void* a)
        {
            return (void*) Module1.hhh13813((hhh14451*) a);
        }

        public static unsafe void* hhh9538(void* a)
        {
            return (void*) Module1.hhh9538((hhh14451*) a);
        }

        public static unsafe string hhh17631(void* a)
        {
            return Module1.ddl(Module1.hhh17631((hhh14451*) a));
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh6012(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14831 result = Module1.hhh6012((hhh14451*) a, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// Takes no result: the call's only effect is whatever Module1.hhh11875 does to the
        /// hhh17010 object.
        /// </summary>
        public static unsafe void hhh11875(void* a)
        {
            Module1.hhh11875((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12163(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12163((hhh17010*) a);
        }

        public static unsafe void* hhh9840(void* a)
        {
            return (void*) Module1.hhh9840((hhh17010*) a);
        }

        public static unsafe string hhh9038(void* a)
        {
            return Module1.ddl(Module1.hhh9038((hhh17010*) a));
        }

        /// <summary>
        /// Converts the name, looks it up natively, and releases the name before returning the
        /// hhh8851* as void*. The returned pointer is not checked here, so the caller must handle
        /// whatever value it holds.
        /// </summary>
        public static unsafe void* hhh15019(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh8851* nodePtr = Module1.hhh15019((hhh17010*) a, ptr);
            Module1.ddp(ptr);
            return (void*) nodePtr;
        }

        /// <summary>
        /// b and c are uint* targets for the native call. The caller owns them and must keep them
        /// valid until the call returns.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh14967(void* a, uint* b, uint* c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14967((hhh17010*) a, b, c);
        }

        /// <summary>
        /// width and height are forwarded as uint, in that order.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh17068(void* a, uint width, uint height)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh17068((hhh17010*) a, width, height);
        }

        /// <summary>
        /// Returns double.MaxValue, which is 1.7976931348623157E+308, without any native call.
        /// </summary>
        public static double hhh14978()
        {
            return double.MaxValue;
        }

        /// <summary>
        /// Same optional-second-string pattern as hhh14346, here on an hhh17010* handle. A null c
        /// becomes a null pointer and is never passed to Module1.ddp.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh10520(void* a, string b, string c)
        {
            sbyte* ptr;
            sbyte* firstPtr = Module1.ddo(b);
            if (c == null)
            {
                ptr = null;
            }
            else
            {
                ptr = Module1.ddo(c);
            }
            // The result is captured before any release, so both cleanups below can run before the
            // return.
            hhh14831 result = Module1.hhh10520((hhh17010*) a, firstPtr, ptr);
            if (c != null)
            {
                Module1.ddp(ptr);
            }
            Module1.ddp(firstPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9845(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14831 result = Module1.hhh9845((hhh17010*) a, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// Converts the name, asks the hhh12628 object for an hhh14451*, releases the name, and
        /// returns the pointer as void*. Its result can be passed to the hhh14451* wrappers such as
        /// hhh7934.
        /// </summary>
        public static unsafe void* hhh12401(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14451* classPtr = Module1.hhh12401((hhh12628*) a, ptr);
            Module1.ddp(ptr);
            return (void*) classPtr;
        }

        public static unsafe void* hhh10997(void* a)
        {
            return (void*) Module1.hhh10997((hhh12628*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh7814(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14831 result = Module1.hhh7814((hhh12628*) a, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh7633(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh7633((hhh17010*) a);
        }

        public static unsafe double hhh13170(void* a, double b)
        {
            return Module1.hhh13170((hhh17010*) a, b);
        }

        public static unsafe int hhh8653(void* a)
        {
            return Module1.hhh8653((hhh17010*) a);
        }

        public static unsafe void* hhh9443(void* a)
        {
            return (void*) Module1.hhh9443((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8301(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8301((hhh17010*) a);
        }

        /// <summary>
        /// The managed hhh17081 is cast to the native enum by value. hhh14293 and hhh14444 pass the
        /// same enumeration.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh8828(void* a, hhh10935.hhh9916.hhh17081 b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8828((hhh17010*) a, (hhh17081) b);
        }

        /// <summary>
        /// Module1.ddn turns the managed list into an hhh8851** array. That array is released with
        /// Module1.free, not Module1.ddp, once the native call has returned.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh9255(void* a, List<hhh10935.hhh13856> b)
        {
            hhh8851** ptrPtr = Module1.ddn(b);
            hhh14831 result = Module1.hhh9255((hhh17010*) a, ptrPtr);
            Module1.free((void*) ptrPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe double hhh9241(void* a)
        {
            return Module1.hhh9241((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh11747(void* a, uint case_index)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11747((hhh17010*) a, case_index);
        }

        /// <summary>
        /// The equilibrium value is cast to the native hhh16835 by value. The same enumeration is
        /// used by hhh12013, hhh6662 and hhh12545.
        /// </summary>
        public static unsafe int hhh13577(void* a, hhh10935.hhh9916.hhh16835 equilibrium)
        {
            return Module1.hhh13577((hhh17010*) a, (hhh16835) equilibrium);
        }

        public static unsafe int hhh13986(void* domain)
        {
            return Module1.hhh13986((hhh17010*) domain);
        }

        /// <summary>
        /// Casts b to the native hhh16137 by value and returns the native int unchanged.
        /// </summary>
        public static unsafe int hhh12916(void* a, hhh10935.hhh9916.hhh16137 b)
        {
            return Module1.hhh12916((hhh17010*) a, (hhh16137) b);
        }

        public static unsafe int hhh16166(void* a)
        {
            return Module1.hhh16166((hhh17010*) a);
        }

        public static unsafe double hhh8099(void* a)
        {
            return Module1.hhh8099((hhh17010*) a);
        }

        public static unsafe double hhh14733(void* a)
        {
            return Module1.hhh14733((hhh17010*) a);
        }

        public static unsafe double hhh8538(void* a)
        {
            return Module1.hhh8538((hhh17010*) a);
        }

        public static unsafe double hhh16627(void* a, uint b)
        {
            return Module1.hhh16627((hhh17010*) a, b);
        }

        public static unsafe int hhh9582(void* a)
        {
            return Module1.hhh9582((hhh17010*) a);
        }

        public static unsafe int hhh8769(void* a)
        {
            return Module1.hhh8769((hhh17010*) a);
        }

        public static unsafe double hhh16009(void* a)
        {
            return Module1.hhh16009((hhh17010*) a);
        }

        /// <summary>
        /// Three lists are converted with Module1.ddn in the order b, c, d and passed in that
        /// order.
        /// </summary>
        public static unsafe void* hhh10101(void* a, List<hhh10935.hhh13856> b, List<hhh10935.hhh13856> c, List<hhh10935.hhh13856> d)
        {
            hhh8851** secondNodes;
            hhh8851** firstNodes = Module1.ddn(b);
            secondNodes = Module1.ddn(c);
            hhh8851** thirdNodes = Module1.ddn(d);
            hhh8851** resultNodes = Module1.hhh10101((hhh17010*) a, firstNodes, secondNodes, thirdNodes);
            // The three converted arrays go to Module1.free in the reverse order of their
            // creation. All three are released only after the native call has finished.
            Module1.free((void*) thirdNodes);
            Module1.free((void*) secondNodes);
            Module1.free((void*) firstNodes);
            // The hhh8851** returned by the native call is neither read nor freed here, so
            // whatever it points to is left for the caller to handle.
            return (void*) resultNodes;
        }

        /// <summary>
        /// Identical argument handling to hhh10101, with only the native function differing.
        /// </summary>
        public static unsafe void* hhh17332(void* a, List<hhh10935.hhh13856> b, List<hhh10935.hhh13856> c, List<hhh10935.hhh13856> d)
        {
            hhh8851** secondNodes;
            hhh8851** firstNodes = Module1.ddn(b);
            secondNodes = Module1.ddn(c);
            hhh8851** thirdNodes = Module1.ddn(d);
            hhh8851** resultNodes = Module1.hhh17332((hhh17010*) a, firstNodes, secondNodes, thirdNodes);
            Module1.free((void*) thirdNodes);
            Module1.free((void*) secondNodes);
            Module1.free((void*) firstNodes);
            return (void*) resultNodes;
        }

        public static unsafe void* hhh12939(void* a)
        {
            return (void*) Module1.hhh12939((hhh17010*) a);
        }

        public static unsafe int hhh12755(void* a)
        {
            return Module1.hhh12755((hhh17010*) a);
        }

        public static unsafe void* hhh7142(void* a)
        {
            return (void*) Module1.hhh7142((hhh17010*) a);
        }

        public static unsafe void* hhh11503(void* a)
        {
            return (void*) Module1.hhh11503((hhh9369*) a);
        }

        public static unsafe double hhh14360(void* a)
        {
            return Module1.hhh14360((hhh17010*) a);
        }

        public static unsafe double hhh11299(void* a)
        {
            return Module1.hhh11299((hhh17010*) a);
        }

        public static unsafe double hhh12856(void* a)
        {
            return Module1.hhh12856((hhh17010*) a);
        }

        /// <summary>
        /// After the node array is freed, the returned hhh12146* is handed back as void*. The table
        /// wrappers such as hhh9099 and hhh14312 accept it.
        /// </summary>
        public static unsafe void* hhh13794(void* a, List<hhh10935.hhh13856> b)
        {
            hhh8851** ptrPtr = Module1.ddn(b);
            hhh12146* tablePtr = Module1.hhh13794((hhh17010*) a, ptrPtr);
            Module1.free((void*) ptrPtr);
            return (void*) tablePtr;
        }

        public static unsafe int hhh8786(void* a)
        {
            return Module1.hhh8786((hhh17010*) a);
        }

        public static unsafe int hhh7858(void* a)
        {
            return Module1.hhh7858((hhh17010*) a);
        }

        /// <summary>
        /// The two doubles are forwarded in the order b, c.
        /// </summary>
        public static unsafe double hhh9670(void* a, double b, double c)
        {
            return Module1.hhh9670((hhh17010*) a, b, c);
        }

        public static unsafe double hhh17630(void* a)
        {
            return Module1.hhh17630((hhh17010*) a);
        }

        public static unsafe int hhh11476(void* a)
        {
            return Module1.hhh11476((hhh17010*) a);
        }

        public static unsafe double hhh10288(void* a)
        {
            return Module1.hhh10288((hhh17010*) a);
        }

        public static unsafe double hhh8125(void* a)
        {
            return Module1.hhh8125((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh11200(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11200((hhh17010*) a);
        }

        public static unsafe int hhh6976(void* a)
        {
            return Module1.hhh6976((hhh17010*) a);
        }

        public static unsafe int hhh10834(void* a)
        {
            return Module1.hhh10834((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh6613(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh6613((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8746(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8746((hhh17010*) a);
        }

        /// <summary>
        /// Both node handles come after the hhh17010 handle, in the order b, c.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh11239(void* a, void* b, void* c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11239((hhh17010*) a, (hhh8851*) b, (hhh8851*) c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12342(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12342((hhh17010*) a, (hhh8851*) b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh17050(void* a, void* b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh17050((hhh17010*) a, (hhh8851*) b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh15147(void* a, double b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15147((hhh17010*) a, b);
        }

        public static unsafe double hhh15980(void* a)
        {
            return Module1.hhh15980((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh15664(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15664((hhh17010*) a, b);
        }

        public static unsafe int hhh5893(void* a)
        {
            return Module1.hhh5893((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh16080(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh16080((hhh17010*) a);
        }

        public static unsafe int hhh17371(void* a)
        {
            return Module1.hhh17371((hhh17010*) a);
        }

        public static unsafe int hhh8555(void* a)
        {
            return Module1.hhh8555((hhh17010*) a);
        }

        /// <summary>
        /// Casts two managed enums to their native counterparts by numeric value, then returns the
        /// status as hhh12761.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh6662(void* a, hhh10935.hhh9916.hhh16835 b, hhh10935.hhh9916.hhh16137 c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh6662((hhh17010*) a, (hhh16835) b, (hhh16137) c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh14361(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14361((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8777(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8777((hhh17010*) a);
        }

        /// <summary>
        /// d is marshalled as a single byte (UnmanagedType.U1). Both strings are always converted,
        /// but c is passed to the native call only when d is true.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh6845(void* a, string b, string c, [MarshalAs(UnmanagedType.U1)] bool d)
        {
            bool flag = true;
            sbyte* ptr = Module1.ddo(b);
            sbyte* ptr2 = Module1.ddo(c);
            hhh14831 result;
            // Compares with a local true, so any true d takes the first branch; when d is false
            // the native call sees a null second string.
            if (d == flag)
            {
                result = Module1.hhh6845((hhh17010*) a, ptr, ptr2);
            }
            else
            {
                result = Module1.hhh6845((hhh17010*) a, ptr, null);
            }
            // ptr2 is released even when it was not passed, because it was converted
            // unconditionally above. Release order is c first, then b.
            Module1.ddp(ptr2);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh7975(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14831 result = Module1.hhh7975((hhh17010*) a, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// Converts three strings and one list, runs the call, and releases them in reverse order.
        /// The list goes to Module1.free and the strings go to Module1.ddp. d is a raw int* that
        /// the caller must keep valid during the call.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh12794(void* a, string b, List<hhh10935.hhh13856> c, int* d, int e, string f, string g)
        {
            hhh8851** ptrPtr;
            sbyte* gPtr;
            sbyte* fPtr;
            sbyte* bPtr = Module1.ddo(b);
            fPtr = Module1.ddo(f);
            gPtr = Module1.ddo(g);
            ptrPtr = Module1.ddn(c);
            hhh14831 result = Module1.hhh12794((hhh17010*) a, bPtr, ptrPtr, d, e, fPtr, gPtr);
            // The node array from Module1.ddn is freed first, then g, f and b, which is the
            // reverse of the conversion order.
            Module1.free((void*) ptrPtr);
            Module1.ddp(gPtr);
            Module1.ddp(fPtr);
            Module1.ddp(bPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh17543(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh17543((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh10667(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh10667((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh13253(void* a, uint b, double c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13253((hhh17010*) a, b, c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8736(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8736((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh11736(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11736((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8648(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8648((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh11986(void* a, double b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11986((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh15473(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15473((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8853(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8853((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh6858(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh6858((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12560(void* a, double b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12560((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12420(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12420((hhh17010*) a);
        }

        public static unsafe int hhh6129(void* a)
        {
            return Module1.hhh6129((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh11290(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11290((hhh17010*) a);
        }

        /// <summary>
        /// Casts to hhh9369*, the same type as hhh11649 and hhh15988, and returns the native int.
        /// </summary>
        public static unsafe int hhh10275(void* a)
        {
            return Module1.hhh10275((hhh9369*) a);
        }

        public static unsafe int hhh12013(void* a, hhh10935.hhh9916.hhh16835 b)
        {
            return Module1.hhh12013((hhh9369*) a, (hhh16835) b);
        }

        public static unsafe int hhh16016(void* a)
        {
            return Module1.hhh16016((hhh9369*) a);
        }

        public static unsafe int hhh6376(void* a, hhh10935.hhh9916.hhh16137 b)
        {
            return Module1.hhh6376((hhh9369*) a, (hhh16137) b);
        }

        public static unsafe int hhh7585(void* a)
        {
            return Module1.hhh7585((hhh9369*) a);
        }

        /// <summary>
        /// clique is cast to hhh14368*. That type is also used by hhh7427, hhh11453, hhh14866 and
        /// hhh15476.
        /// </summary>
        public static unsafe void hhh15581(void* clique, int index)
        {
            Module1.hhh15581((hhh14368*) clique, index);
        }

        public static unsafe int hhh7427(void* clique)
        {
            return Module1.hhh7427((hhh14368*) clique);
        }

        public static unsafe void* hhh11453(void* a)
        {
            return (void*) Module1.hhh11453((hhh14368*) a);
        }

        public static unsafe void* hhh14866(void* a)
        {
            return (void*) Module1.hhh14866((hhh14368*) a);
        }

        /// <summary>
        /// The same raw read at byte offset b*4 from a as hhh7005, with no native call. For b = 2
        /// the read starts 8 bytes past a.
        /// </summary>
        public static unsafe void* hhh11952(void* a, int b)
        {
            return *((void**) (((long) a) + (b * 4)));
        }

        public static unsafe void* hhh15476(void* a)
        {
            return (void*) Module1.hhh15476((hhh14368*) a);
        }

        public static unsafe void* hhh10261(void* a)
        {
            return (void*) Module1.hhh10261((hhh9369*) a);
        }

        public static unsafe double hhh9059(void* a)
        {
            return Module1.hhh9059((hhh9369*) a);
        }

        public static unsafe void* hhh16544(void* a)
        {
            return (void*) Module1.hhh16544((hhh9369*) a);
        }

        public static unsafe int hhh13529(void* a)
        {
            return Module1.hhh13529((hhh9369*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12545(void* a, hhh10935.hhh9916.hhh16835 b, hhh10935.hhh9916.hhh16137 c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12545((hhh9369*) a, (hhh16835) b, (hhh16137) c);
        }

        public static unsafe int hhh8094(void* a)
        {
            return Module1.hhh8094((hhh9369*) a);
        }

        /// <summary>
        /// Converts both strings, creates the hhh17010 object natively, and releases the strings in
        /// reverse order before returning the pointer. Its result is the kind of handle that the
        /// hhh17010* wrappers take.
        /// </summary>
        public static unsafe void* hhh11347(string a, string b)
        {
            sbyte* ptr;
            sbyte* firstPtr = Module1.ddo(a);
            ptr = Module1.ddo(b);
            hhh17010* domainPtr = Module1.hhh11347(firstPtr, ptr);
            Module1.ddp(ptr);
            Module1.ddp(firstPtr);
            return (void*) domainPtr;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh14312(void* table)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14312((hhh12146*) table);
        }

        /// <summary>
        /// table is cast to hhh12146*, variable1 is passed as uint, and state1 and state2 are cast
        /// to hhh8851*. Those two must therefore be node-kind handles.
        /// </summary>
        public static unsafe double hhh6834(void* table, uint variable1, void* state1, void* state2)
        {
            return Module1.hhh6834((hhh12146*) table, variable1, (hhh8851*) state1, (hhh8851*) state2);
        }

        /// <summary>
        /// Returns the native double* as it is. The memory stays wherever the native side put it,
        /// and it is not released here.
        /// </summary>
        public static unsafe double* hhh7223(void* a)
        {
            return Module1.hhh7223((hhh12146*) a);
        }

        public static unsafe void hhh16842(void* a)
        {
            Module1.hhh16842((hhh12146*) a);
        }

        public static unsafe uint hhh14595(void* a)
        {
            return Module1.hhh14595((hhh12146*) a);
        }

        public static unsafe double hhh16695(void* table, uint variable1, void* state1)
        {
            return Module1.hhh16695((hhh12146*) table, variable1, (hhh8851*) state1);
        }

        public static unsafe void* hhh12356(void* a)
        {
            return (void*) Module1.hhh12356((hhh12146*) a);
        }

        public static unsafe double hhh13144(void* table, uint variable1, void* state1)
        {
            return Module1.hhh13144((hhh12146*) table, variable1, (hhh8851*) state1);
        }

        /// <summary>
        /// min and max are forwarded in that order, and the double result is returned unchanged.
        /// </summary>
        public static unsafe double hhh6254(void* table, double min, double max)
        {
            return Module1.hhh6254((hhh12146*) table, min, max);
        }

        public static unsafe double hhh13223(void* a, double max)
        {
            return Module1.hhh13223((hhh8851*) a, max);
        }

        /// <summary>
        /// Node list pattern on an hhh12146* handle: convert with Module1.ddn, call, free the
        /// array, and return the status.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh16073(void* a, List<hhh10935.hhh13856> b)
        {
            hhh8851** ptrPtr = Module1.ddn(b);
            hhh14831 result = Module1.hhh16073((hhh12146*) a, ptrPtr);
            Module1.free((void*) ptrPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// The handle is cast to hhh15505*, the type that hhh11731 returns as modelPtr.
        /// </summary>
        public static unsafe void hhh16553(void* a, int b)
        {
            Module1.hhh16553((hhh15505*) a, b);
        }

        public static unsafe int hhh15920(void* a)
        {
            return Module1.hhh15920((hhh15505*) a);
        }

        /// <summary>
        /// A node handle plus a node list produce an hhh15505*. The list array is freed before the
        /// pointer is returned, so only the returned pointer outlives this call.
        /// </summary>
        public static unsafe void* hhh11731(void* a, List<hhh10935.hhh13856> b)
        {
            hhh8851** ptrPtr = Module1.ddn(b);
            hhh15505* modelPtr = Module1.hhh11731((hhh8851*) a, ptrPtr);
            Module1.free((void*) ptrPtr);
            return (void*) modelPtr;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh14303(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14303((hhh15505*) a);
        }

        public static unsafe void* hhh16384(void* a)
        {
            return (void*) Module1.hhh16384((hhh15505*) a);
        }

        public static unsafe void* hhh8481(void* a)
        {
            return (void*) Module1.hhh8481((hhh8851*) a);
        }

        public static unsafe uint hhh12538(void* a)
        {
            return Module1.hhh12538((hhh15505*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8075(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8075((hhh15505*) a, b);
        }

        public static unsafe int hhh13616(void* a)
        {
            return Module1.hhh13616((hhh15505*) a);
        }

        /// <summary>
        /// Unlike most string wrappers, the native sbyte* is passed to Module1.free once
        /// Module1.ddl has built the managed string. That makes this method the last user of that
        /// buffer.
        /// </summary>
        public static unsafe string hhh10909(void* a)
        {
            sbyte* ptr = Module1.hhh10909((hhh13404*) a);
            string str = Module1.ddl(ptr);
            // Freeing after the Module1.ddl call is required: freeing earlier would leave
            // Module1.ddl reading memory that has already been released.
            Module1.free((void*) ptr);
            return str;
        }

        /// <summary>
        /// The same read-then-free pattern as hhh10909, on an hhh17566* handle with an int
        /// argument.
        /// </summary>
        public static unsafe string hhh10123(void* a, int b)
        {
            sbyte* ptr = Module1.hhh10123((hhh17566*) a, b);
            string str = Module1.ddl(ptr);
            Module1.free((void*) ptr);
            return str;
        }

        /// <summary>
        /// The same read-then-free pattern, on an hhh17010* handle.
        /// </summary>
        public static unsafe string hhh12524(void* a)
        {
            sbyte* ptr = Module1.hhh12524((hhh17010*) a);
            string str = Module1.ddl(ptr);
            Module1.free((void*) ptr);
            return str;
        }

        /// <summary>
        /// The same read-then-free pattern, on an hhh12628* handle.
        /// </summary>
        public static unsafe string hhh14800(void* a)
        {
            sbyte* ptr = Module1.hhh14800((hhh12628*) a);
            string str = Module1.ddl(ptr);
            Module1.free((void*) ptr);
            return str;
        }

        public static unsafe void* hhh8721(void* a)
        {
            return (void*) Module1.hhh8721((hhh8851*) a);
        }

        /// <summary>
        /// Casts the native hhh12642 result to the managed hhh12642 by value. hhh16302 takes that
        /// enumeration back in.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12642 hhh14675(void* a)
        {
            return (hhh10935.hhh9916.hhh12642) Module1.hhh14675((hhh13404*) a);
        }

        public static unsafe int hhh10921(void* a)
        {
            return Module1.hhh10921((hhh13404*) a);
        }

        public static unsafe void* hhh14860(void* a)
        {
            return (void*) Module1.hhh14860((hhh13404*) a);
        }

        /// <summary>
        /// Another raw pointer read at byte offset b*4 from a, matching hhh7005, hhh10240 and
        /// hhh11952. The same range rule applies to b.
        /// </summary>
        public static unsafe void* hhh5853(void* a, int b)
        {
            return *((void**) (((long) a) + (b * 4)));
        }

        public static unsafe void* hhh10614(void* a)
        {
            return (void*) Module1.hhh10614((hhh13404*) a);
        }

        /// <summary>
        /// Takes only an int and returns an hhh13404*, the type that hhh11996 returns as
        /// expressionPtr.
        /// </summary>
        public static unsafe void* hhh13812(int a)
        {
            return (void*) Module1.hhh13812(a);
        }

        public static unsafe int hhh9048(void* a)
        {
            return Module1.hhh9048((hhh13404*) a);
        }

        /// <summary>
        /// Converts the string, builds an hhh13404* natively, releases the string, and returns the
        /// pointer as void*.
        /// </summary>
        public static unsafe void* hhh11996(string a)
        {
            sbyte* ptr = Module1.ddo(a);
            hhh13404* expressionPtr = Module1.hhh11996(ptr);
            Module1.ddp(ptr);
            return (void*) expressionPtr;
        }

        /// <summary>
        /// Builds an hhh13404* from a double alone, without any existing handle.
        /// </summary>
        public static unsafe void* hhh8753(double a)
        {
            return (void*) Module1.hhh8753(a);
        }

        /// <summary>
        /// Computes a*4 as a byte count for Module1.hhh15446. Any a that would overflow 32 bits
        /// maps to -1 instead; for a = 10 the native call receives 40.
        /// </summary>
        public static unsafe void* hhh17228(int a)
        {
            int num;
            // Casting to uint makes negative a very large, so one comparison rejects both
            // negatives and values of 0x40000000 or more. For example, a = -1 becomes 0xFFFFFFFF,
            // which is above the limit.
            if (((uint) a) > 0x3fffffff)
            {
                num = -1;
            }
            else
            {
                num = a << 2;
            }
            // For a rejected a, num is -1, so the uint passed down is 0xFFFFFFFF, the largest
            // value. For a = 1000 it is 4000.
            return Module1.hhh15446((uint) num);
        }

        /// <summary>
        /// Passes the pointer to Module1.free, the same as hhh7656.
        /// </summary>
        public static unsafe void hhh14740(void* a)
        {
            Module1.free(a);
        }

        /// <summary>
        /// Writes c as a pointer at byte offset b*4 from a, mirroring the raw read in hhh5853. For
        /// b = 5 the write lands 20 bytes past a. Nothing checks b, so the caller must keep it
        /// within the block a points to.
        /// </summary>
        public static unsafe void hhh12573(void* a, int b, void* c)
        {
            *((void**) (((long) a) + (b * 4))) = c;
        }

        /// <summary>
        /// a is cast to the native hhh12642 by value, and b is reinterpreted as hhh13404**. b
        /// therefore has to point to a block of hhh13404* values.
        /// </summary>
        public static unsafe void* hhh16302(hhh10935.hhh9916.hhh12642 a, void* b)
        {
            return (void*) Module1.hhh16302((hhh12642) a, (hhh13404**) b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh16049(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh16049((hhh13404*) a);
        }

        public static unsafe void* hhh13174(void* a, uint b)
        {
            return (void*) Module1.hhh13174((hhh15505*) a, b);
        }

        /// <summary>
        /// The third handle is cast to hhh13404*, so c must be an expression-kind handle such as
        /// one from hhh11996 or hhh8753.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh15482(void* a, uint b, void* c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15482((hhh15505*) a, b, (hhh13404*) c);
        }

        public static unsafe string hhh7474(void* a)
        {
            return Module1.ddl(Module1.hhh7474((hhh13404*) a));
        }

        public static unsafe double hhh7736(void* a)
        {
            return Module1.hhh7736((hhh13404*) a);
        }

        /// <summary>
        /// b is a uint* that the caller supplies and must keep valid until the call returns. index
        /// is passed by value.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh9135(void* a, uint* b, uint index)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9135((hhh12146*) a, b, index);
        }

        public static unsafe uint hhh6166(void* a, uint* b)
        {
            return Module1.hhh6166((hhh12146*) a, b);
        }

        /// <summary>
        /// Reads a 32-bit int at byte offset 0x18 (24) from a and reinterprets it as uint, with no
        /// native call. A stored -1 is returned as 4294967295.
        /// </summary>
        public static unsafe uint hhh11533(void* a)
        {
            return (uint) *((int*) (((long) a) + 0x18L));
        }

        public static unsafe int hhh10990(void* a)
        {
            return Module1.hhh10990((hhh17010*) a);
        }

        public static unsafe int hhh13435(void* a)
        {
            return Module1.hhh13435((hhh17010*) a);
        }

        public static unsafe uint hhh15911(void* a)
        {
            return Module1.hhh15911((hhh9369*) a);
        }

        public static unsafe uint hhh11968(void* a)
        {
            return Module1.hhh11968((hhh9369*) a);
        }

        public static unsafe uint hhh10148(void* a)
        {
            return Module1.hhh10148((hhh12146*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh13845(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13845((hhh8851*) a, b);
        }

        /// <summary>
        /// c through f are four double* targets passed in that order, each of which must be valid
        /// for the length of the call.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh15502(void* a, uint b, double* c, double* d, double* e, double* f)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15502((hhh8851*) a, b, c, d, e, f);
        }

        public static unsafe void* hhh6856(void* a)
        {
            return (void*) Module1.hhh6856((hhh17010*) a);
        }

        /// <summary>
        /// The node list becomes an hhh8851** array, while states is forwarded as a raw uint*. Only
        /// the array built here is freed, and states remains the caller's.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh14964(void* domain, List<hhh10935.hhh13856> nodes, uint* states)
        {
            hhh8851** ptrPtr = Module1.ddn(nodes);
            hhh14831 result = Module1.hhh14964((hhh17010*) domain, ptrPtr, states);
            Module1.free((void*) ptrPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// Two uints are followed by four double* targets, all forwarded in signature order.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh7303(void* a, uint b, uint c, double* d, double* e, double* f, double* g)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh7303((hhh8851*) a, b, c, d, e, f, g);
        }

        public static unsafe void* hhh15783(void* a, uint b)
        {
            return (void*) Module1.hhh15783((hhh17010*) a, b);
        }

        public static unsafe double hhh11399(void* a)
        {
            return Module1.hhh11399((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh5966(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh5966((hhh17010*) a);
        }

        public static unsafe void* hhh16540(void* a)
        {
            return (void*) Module1.hhh16540((hhh8851*) a);
        }

        public static unsafe int hhh12333(void* a)
        {
            return Module1.hhh12333((hhh17010*) a);
        }

        /// <summary>
        /// Returns the native uint* without copying or freeing it.
        /// </summary>
        public static unsafe uint* hhh6453(void* a, uint b)
        {
            return Module1.hhh6453((hhh17010*) a, b);
        }

        public static unsafe double hhh10326(void* a, uint b)
        {
            return Module1.hhh10326((hhh17010*) a, b);
        }

        /// <summary>
        /// Node list pattern with an extra double passed after the array.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh6637(void* a, List<hhh10935.hhh13856> b, double c)
        {
            hhh8851** ptrPtr = Module1.ddn(b);
            hhh14831 result = Module1.hhh6637((hhh17010*) a, ptrPtr, c);
            Module1.free((void*) ptrPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe double hhh17386(void* node)
        {
            return Module1.hhh17386((hhh8851*) node);
        }

        public static unsafe double hhh11740(void* node)
        {
            return Module1.hhh11740((hhh8851*) node);
        }

        /// <summary>
        /// category and subtype are cast to their native enums by value, the same two types used by
        /// hhh11560 and read back by hhh6061 and hhh13657.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh13014(void* node, hhh10935.hhh9916.hhh13137 category, hhh10935.hhh9916.hhh9736 subtype)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13014((hhh8851*) node, (hhh13137) category, (hhh9736) subtype);
        }

        public static unsafe void* hhh15438(void* a)
        {
            return (void*) Module1.hhh15438((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9085(void* domain, List<hhh10935.hhh13856> nodes)
        {
            hhh8851** ptrPtr = Module1.ddn(nodes);
            hhh14831 result = Module1.hhh9085((hhh17010*) domain, ptrPtr);
            Module1.free((void*) ptrPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh12404(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12404((hhh17010*) a, b);
        }

        public static unsafe int hhh15590(void* a)
        {
            return Module1.hhh15590((hhh17010*) a);
        }

        /// <summary>
        /// Two node handles, each paired with a uint, then a final uint, forwarded in that exact
        /// order. X and Y are both cast to hhh8851*.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh15384(void* X, uint x, void* Y, uint y, uint hhh16498)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15384((hhh8851*) X, x, (hhh8851*) Y, y, hhh16498);
        }

        public static unsafe int hhh16808(void* domain)
        {
            return Module1.hhh16808((hhh17010*) domain);
        }

        public static unsafe void* hhh14665(void* domain, uint index)
        {
            return (void*) Module1.hhh14665((hhh17010*) domain, index);
        }

        public static unsafe double hhh10979(void* domain, uint index)
        {
            return Module1.hhh10979((hhh17010*) domain, index);
        }

        /// <summary>
        /// Module1.ddr converts the string array to an sbyte** and the native call receives it. The
        /// pointer is released with Module1.ddq only when ddr returned a non-null pointer.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh13399(void* node, string[] states)
        {
            sbyte** ptrPtr = Module1.ddr(states);
            hhh14831 result = Module1.hhh13399((hhh8851*) node, ptrPtr);
            // Guards the release so that Module1.ddq is never handed a null pointer produced by
            // Module1.ddr.
            if (ptrPtr != null)
            {
                Module1.ddq(ptrPtr);
            }
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe void* hhh14722(void* a, uint b)
        {
            return (void*) Module1.hhh14722((hhh14451*) a, b);
        }

        public static unsafe void* hhh16916(void* a)
        {
            return (void*) Module1.hhh16916((hhh8851*) a);
        }

        public static unsafe void* hhh13362(void* a)
        {
            return (void*) Module1.hhh13362((hhh8851*) a);
        }

        public static unsafe void* hhh17856(void* a)
        {
            return (void*) Module1.hhh17856((hhh8851*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh14293(void* a, hhh10935.hhh9916.hhh17081 b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14293((hhh17010*) a, (hhh17081) b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh14444(void* a, hhh10935.hhh9916.hhh17081 b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh14444((hhh17010*) a, (hhh17081) b);
        }

        public static unsafe int hhh12853(void* a)
        {
            return Module1.hhh12853((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9937(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9937((hhh17010*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9157(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9157((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh8034(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh8034((hhh17010*) a, b);
        }

        public static unsafe double hhh14432(void* a, uint b, uint c)
        {
            return Module1.hhh14432((hhh8851*) a, b, c);
        }

        public static unsafe double hhh17181(void* a, uint b)
        {
            return Module1.hhh17181((hhh8851*) a, b);
        }

        public static unsafe double hhh13555(void* a, uint b)
        {
            return Module1.hhh13555((hhh8851*) a, b);
        }

        public static unsafe double hhh13570(void* a, uint b)
        {
            return Module1.hhh13570((hhh8851*) a, b);
        }

        /// <summary>
        /// Converts two strings, creates an hhh12628*, releases the strings in reverse order, and
        /// returns the pointer. hhh12401, hhh10997 and hhh7814 accept that handle.
        /// </summary>
        public static unsafe void* hhh10317(string a, string b)
        {
            sbyte* ptr;
            sbyte* firstPtr = Module1.ddo(a);
            ptr = Module1.ddo(b);
            hhh12628* collectionPtr = Module1.hhh10317(firstPtr, ptr);
            Module1.ddp(ptr);
            Module1.ddp(firstPtr);
            return (void*) collectionPtr;
        }

        /// <summary>
        /// Same boolean-gated second string as hhh6845, on an hhh12628* handle. Both strings are
        /// converted and released whether or not d is true.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh15090(void* a, string b, string c, [MarshalAs(UnmanagedType.U1)] bool d)
        {
            bool flag = true;
            sbyte* ptr = Module1.ddo(b);
            sbyte* ptr2 = Module1.ddo(c);
            hhh14831 result;
            if (d == flag)
            {
                result = Module1.hhh15090((hhh12628*) a, ptr, ptr2);
            }
            else
            {
                result = Module1.hhh15090((hhh12628*) a, ptr, null);
            }
            Module1.ddp(ptr2);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe void* hhh9121()
        {
            return (void*) Module1.hhh9121();
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh7374(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh7374((hhh17566*) a);
        }

        /// <summary>
        /// The ds handle is cast to hhh17566*, the data-set type that hhh8158 and hhh12061 also
        /// take.
        /// </summary>
        public static unsafe void hhh6235(void* ds, int index)
        {
            Module1.hhh6235((hhh17566*) ds, index);
        }

        public static unsafe int hhh16879(void* ds)
        {
            return Module1.hhh16879((hhh17566*) ds);
        }

        public static unsafe int hhh8964(void* a)
        {
            return Module1.hhh8964((hhh17566*) a);
        }

        public static unsafe int hhh12926(void* a)
        {
            return Module1.hhh12926((hhh17566*) a);
        }

        public static unsafe int hhh16734(void* a)
        {
            return Module1.hhh16734((hhh17566*) a);
        }

        /// <summary>
        /// Converts the string, gets an int back, and releases the string before returning that
        /// int.
        /// </summary>
        public static unsafe int hhh14282(void* a, string b)
        {
            sbyte* ptr = Module1.ddo(b);
            int num = Module1.hhh14282((hhh17566*) a, ptr);
            Module1.ddp(ptr);
            return num;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9517(void* a, uint b, uint c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9517((hhh17566*) a, b, c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh11376(void* a, uint b, uint c)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh11376((hhh17566*) a, b, c);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh15493(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh15493((hhh17566*) a, b);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh13729(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13729((hhh17566*) a, b);
        }

        /// <summary>
        /// The two uints come before the string, which is converted and released around the call.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh10988(void* a, uint b, uint c, string d)
        {
            sbyte* ptr = Module1.ddo(d);
            hhh14831 result = Module1.hhh10988((hhh17566*) a, b, c, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// The native text is read by Module1.ddl and not freed, unlike hhh10123 on the same handle
        /// type.
        /// </summary>
        public static unsafe string hhh7759(void* a, uint b, uint c)
        {
            return Module1.ddl(Module1.hhh7759((hhh17566*) a, b, c));
        }

        /// <summary>
        /// The uint comes before the string, and the int result is returned after the string is
        /// released.
        /// </summary>
        public static unsafe int hhh9634(void* a, uint b, string c)
        {
            sbyte* ptr = Module1.ddo(c);
            int num = Module1.hhh9634((hhh17566*) a, b, ptr);
            Module1.ddp(ptr);
            return num;
        }

        public static unsafe int hhh16897(void* a, uint b, uint c, string d)
        {
            sbyte* ptr = Module1.ddo(d);
            int num = Module1.hhh16897((hhh17566*) a, b, c, ptr);
            Module1.ddp(ptr);
            return num;
        }

        public static unsafe int hhh8601(void* a, uint b)
        {
            return Module1.hhh8601((hhh17566*) a, b);
        }

        public static unsafe int hhh12859(void* a, uint b)
        {
            return Module1.hhh12859((hhh17566*) a, b);
        }

        public static unsafe int hhh10572(void* a, uint b)
        {
            return Module1.hhh10572((hhh17566*) a, b);
        }

        public static unsafe string hhh8871(void* a, uint b)
        {
            return Module1.ddl(Module1.hhh8871((hhh17566*) a, b));
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh10532(void* a, uint b, string c)
        {
            sbyte* ptr = Module1.ddo(c);
            hhh14831 result = Module1.hhh10532((hhh17566*) a, b, ptr);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        /// <summary>
        /// Module1.ddm turns the native sbyte** into a managed string array. The outer pointer is
        /// then passed to Module1.free, and this happens only after ddm has finished reading it.
        /// </summary>
        public static unsafe string[] hhh16949(void* a, uint b)
        {
            sbyte** ptrPtr = Module1.hhh16949((hhh17566*) a, b);
            string[] strArray = Module1.ddm(ptrPtr);
            Module1.free((void*) ptrPtr);
            return strArray;
        }

        /// <summary>
        /// Returns the native double* unchanged, and d is a caller-owned uint* passed through as
        /// is.
        /// </summary>
        public static unsafe double* hhh11838(void* a, uint b, uint c, uint* d)
        {
            return Module1.hhh11838((hhh17566*) a, b, c, d);
        }

        public static unsafe double* hhh13923(void* a, uint b, double c)
        {
            return Module1.hhh13923((hhh17566*) a, b, c);
        }

        public static unsafe double* hhh17129(void* a, uint b, uint c)
        {
            return Module1.hhh17129((hhh17566*) a, b, c);
        }

        /// <summary>
        /// c is a caller-owned double* and d is passed after it by value. The order must match the
        /// native signature.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh9143(void* a, uint b, double* c, uint d)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9143((hhh17566*) a, b, c, d);
        }

        /// <summary>
        /// value and new_value are both converted, passed after column, and released in reverse
        /// order once the status is saved.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh11828(void* a, uint column, string value, string new_value)
        {
            sbyte* ptr;
            sbyte* valuePtr = Module1.ddo(value);
            ptr = Module1.ddo(new_value);
            hhh14831 result = Module1.hhh11828((hhh17566*) a, column, valuePtr, ptr);
            Module1.ddp(ptr);
            Module1.ddp(valuePtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh9485(void* a, uint b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh9485((hhh17566*) a, b);
        }

        /// <summary>
        /// Casts domain to hhh17010* and data_set to hhh17566*, then forwards column. The resulting
        /// node-kind pointer is widened to void*.
        /// </summary>
        public static unsafe void* hhh8158(void* domain, void* data_set, uint column)
        {
            return (void*) Module1.hhh8158((hhh17010*) domain, (hhh17566*) data_set, column);
        }

        /// <summary>
        /// first_row and hhh11590 are forwarded as uints after the two handles, in that order.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh12061(void* domain, void* data_set, uint first_row, uint hhh11590)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh12061((hhh17010*) domain, (hhh17566*) data_set, first_row, hhh11590);
        }

        /// <summary>
        /// The string comes before the int c, and it is released before the status is returned.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh7308(void* a, string b, int c)
        {
            sbyte* ptr = Module1.ddo(b);
            hhh14831 result = Module1.hhh7308((hhh17566*) a, ptr, c);
            Module1.ddp(ptr);
            return (hhh10935.hhh9916.hhh12761) result;
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh13881(void* a)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh13881((hhh17010*) a);
        }

        public static unsafe hhh10935.hhh9916.hhh12761 hhh10827(void* a, double b)
        {
            return (hhh10935.hhh9916.hhh12761) Module1.hhh10827((hhh17010*) a, b);
        }

        /// <summary>
        /// Node list pattern on a domain handle: Module1.ddn builds the array, the native call uses
        /// it, and Module1.free releases it before the status is returned.
        /// </summary>
        public static unsafe hhh10935.hhh9916.hhh12761 hhh13330(void* domain, List<hhh10935.hhh13856> nodes)
        {
            hhh8851** ptrPtr = Module1.ddn(nodes);
            hhh14831 result = Module1.hhh13330((hhh17010*) domain, ptrPtr);
            Module1.free((void*) ptrPtr);
            return (hhh10935.hhh9916.hhh12761) result;
        }
    }
}
