/*
 * Pairs a native pointer with a managed target object and optional user data.
 * NativeReferenceTable.Release sets the pointer to zero through SetPointer, after which HasPointer
 * returns false.
 */
namespace hhh10935 {
	internal class NativeReference {

		/// <summary>
		/// Starts at zero, so HasPointer is false until a non-null pointer is set.
		/// </summary>
		protected unsafe void* pointer = (void*)0;

		protected object target = null;

		protected object userData = null;

		public unsafe NativeReference(object target, void* pointer) {
			this.target = target;
			this.pointer = pointer;
		}

		public unsafe void SetPointer(void* pointer) {
			this.pointer = pointer;
		}

		public unsafe void* GetPointer() {
			void* return_instance = pointer;
			return return_instance;
		}

		public object GetTarget() {
			object return_instance = target;
			return return_instance;
		}

		public void SetTarget(object target) {
			this.target = target;
		}

		public unsafe bool HasPointer() {
			bool return_instance = pointer != null;
			return return_instance;
		}

		public object GetData() {
			object return_instance = userData;
			return return_instance;
		}

		public void SetData(object data) {
			this.userData = data;
		}

	}

}
