/*
 * Wraps a native instance node, a node whose nested network is another class. The constructor
 * creates the native node from the home class and the instance class, then stores this wrapper's
 * object pointer on it. Every other method validates its arguments, calls the matching native
 * function with the wrapped handles, and either maps a returned pointer back to a managed object
 * or passes the native status to ExceptionIxsazo.ThrowException.
 */
using HapiCore.Enums;
using HapiCore;
using HapiNative;

namespace HAPI {
	/**
	* An instance node is a network node holding a nested network model.
	* <p>
	* @version HAPI-2.0.0
	*/
	public class InstanceNode : Node {
		public unsafe InstanceNode(Class home, Class instanceOf) {
			// Null is checked before IsAlive because calling IsAlive on a null argument would
			// throw first. A dead class is rejected here, before the native call.
			ExceptionIxsazo.ThrowArgumentIsNull(home == null || instanceOf == null);
			ExceptionIxsazo.ThrowArgumentNotAlive(!home.IsAlive() || !instanceOf.IsAlive());

			unsafe {
				void * nodePointer = Imports.h2new_instance(home.GetHPointer(),instanceOf.GetHPointer());
				ExceptionIxsazo.ThrowIfNull(nodePointer);
				objectPointer = new BuildWithObjectPointer(this, nodePointer);
				// The native node is given this wrapper's object pointer once it exists, so it is
				// registered only after a non-null native node comes back.
				Imports.h2set_ixsazo_node_private(GetHPointer(), H_ObjectPointer.getObjectPointer_nowarn(objectPointer));
			}
		}

		internal unsafe InstanceNode(void * nodePointer) : base(nodePointer) {
		}

		/// <summary>
		/// The category and kind are fixed values, the same for every instance node.
		/// </summary>
		public override Node.Category GetCategory() {
		  return Node.Category.H_CATEGORY_INSTANCE;
		}
		
		public override Node.Kind GetKind() {
		  return Node.Kind.H_KIND_OTHER;
		}

		public unsafe Node GetInput(Node formalInput) {
			ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
			ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());

			void * nodePointer = Imports.h2get_node_instance_input(GetHPointer(),formalInput.GetHPointer());
			ExceptionIxsazo.ThrowIfNull(nodePointer);

			Node actualInput = Node.getObject_nowarn(nodePointer);

			return actualInput;
		}

		public unsafe Class GetInstanceClass() {
			void * classPointer = Imports.h2get_node_instance_class(GetHPointer());
			ExceptionIxsazo.ThrowIfNull(classPointer);
			
			Class instanceClass = Class.getObject_nowarn(classPointer);
			return instanceClass;
		}

		public unsafe Node GetOutput(Node output) {
			ExceptionIxsazo.ThrowArgumentIsNull(output);
			ExceptionIxsazo.ThrowArgumentNotAlive(!output.IsAlive());

			Node result = Node.getObject_nowarn(Imports.h2get_node_instance_output(GetHPointer(),output.GetHPointer()));

			return result;
		}

		/// <summary>
		/// Lists the output nodes of the instance's class, not nodes of this instance. Each one can
		/// be passed to GetOutput to get this instance's matching node.
		/// </summary>
		public unsafe NodeList GetOutputs() {
			void * classPointer = Imports.h2get_node_instance_class(GetHPointer());
			ExceptionIxsazo.ThrowIfNull(classPointer);

			NodeList result = new NodeList(Imports.h2get_nodelist_outputs(classPointer));

			return result;
		}

		/// <summary>
		/// Both nodes are checked for null first, then for being alive.
		/// </summary>
		public unsafe void SetInput(Node formalInput, Node actualInput) {
			ExceptionIxsazo.ThrowArgumentIsNull(formalInput==null || actualInput==null);
			ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive() || !actualInput.IsAlive());

			ExceptionIxsazo.ThrowException(Imports.h2set_node_instance_input(GetHPointer(),formalInput.GetHPointer(),actualInput.GetHPointer()));
		}

		public unsafe void SubstituteClass(Class newClass) {
			ExceptionIxsazo.ThrowArgumentIsNull(newClass);
			ExceptionIxsazo.ThrowArgumentNotAlive(!newClass.IsAlive());

			ExceptionIxsazo.ThrowException(Imports.h2set_node_instance_class(GetHPointer(),newClass.GetHPointer()));
		}

		public unsafe void UnsetInput(Node formalInput) {
			ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
			ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());

			ExceptionIxsazo.ThrowException(Imports.h2unset_node_instance_input(GetHPointer(),formalInput.GetHPointer()));
		}
	}
}
