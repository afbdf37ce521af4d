/*
 * Holds a raw native pointer together with an owner object and optional user data.
 * ReferenceTable.Release clears the pointer, after which IsValid reports false.
 */
using System;

namespace hhh10935 {

class NativeReference {

    protected unsafe void* pointer = (void*)0;

    protected Object owner = null;

    protected Object userData = null;

    public unsafe NativeReference(Object ownerObject, void* nativePointer) {
        owner = ownerObject;
        pointer = nativePointer;
    }

    public unsafe void SetPointer(void* nativePointer) {
        pointer = nativePointer;
    }

    public unsafe void* GetPointer() {
        return pointer;
    }

    public Object GetOwner() {
        return owner;
    }

    public void SetOwner(Object ownerObject) {
        owner = ownerObject;
    }

    /// <summary>
    /// Validity depends only on the pointer being non-zero; the owner and user data play no part.
    /// </summary>
    public unsafe bool IsValid() {
        return (pointer != (void*)0);
    }

    public Object GetUserData() {
        return userData;
    }

    public void SetUserData(Object data) {
        userData = data;
    }

}

}
