using HVBA;
using HVAIL;
using HKL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("b11d1628-4ff8-59b3-0437-3694aa5dab26")]
	public class InstanceNode:Node
	{
		internal InstanceNode(Class home, Class instanceOf) // throws ExceptionIxsazo
		{
			ExceptionIxsazo.ThrowArgumentIsNull(home == null || instanceOf == null);
			ExceptionIxsazo.ThrowArgumentNotAlive(
				! home.IsAlive() || ! instanceOf.IsAlive());  
			unsafe
			{
				void* nodePtr = hklmodel8.hklclassAddInstance(home.GetPtr(),
															  instanceOf.GetPtr());
				ExceptionIxsazo.ThrowIfNull(nodePtr);
				alive = new LiveHandle(this, nodePtr);
				hklmodel8.hklnodeSetUserdata(GetPtr(), UserDataRegistry.ToUserData(alive));
			}
		}

		internal unsafe InstanceNode(void* nodePtr)
			: base(nodePtr)
		{}

		public override Node.Category GetCategory()
		{
			Node.Category Result = Node.Category.H_CATEGORY_INSTANCE;
			return Result;
		}

		public override Node.Kind GetKind()
		{
			Node.Kind Result = Node.Kind.H_KIND_OTHER;
			return Result;
		}
		
		/// <summary>
		/// Gets the input to the given formal input.
        /// <p/>
        /// <i>formalInput</i> must be an instance of this classes instance class.
		/// </summary>
		/// <param name="formalInput">The node whose actual input to return</param>
		/// <returns>The actual input to <i>formalInput</i></returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception> 
		/// <exception cref="HAPI.ExceptionArgumentNotAlive">If
		///                             <i>formalInput</i> is not alive</exception>
		public unsafe Node GetInput(Node formalInput) // throws ExceptionIxsazo
		{
			ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
			ExceptionIxsazo.ThrowArgumentNotAlive(
				! formalInput.IsAlive());  
			void* nodePtr = hklmodel8.hklnodeInstanceGetInput(GetPtr(),
														formalInput.GetPtr());
			ExceptionIxsazo.ThrowIfNull(nodePtr);
			Node nodeObj = Node.MapNode(nodePtr);
			return nodeObj;
		}

		/// <summary>
		/// Gets the class that this node is an instance of
		/// </summary>
		/// <returns>The class that this node is an instance of</returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		public unsafe Class GetInstanceClass() // throws ExceptionIxsazo
		{
			void* classPtr = hklmodel8.hklnodeInstanceGetClass(GetPtr());
			ExceptionIxsazo.ThrowIfNull(classPtr);
			Class classObj = Class.MapClass(classPtr);
			return classObj;
		}

		/// <summary>
		/// Gets the node belonging to <i>cls.getInstanceClass<c>()</c></i> 
        /// corresponding to <i>node</i>
		/// </summary>
		/// <param name="output">the node whose corresponding node to return</param>
		/// <returns>The corresponding node</returns>
        /// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
        /// <exception cref="HAPI.ExceptionArgumentNotAlive">If <i>output</i> is not alive</exception>
		/// <seealso cref="HAPI.Node"/>
		public unsafe Node GetOutput(Node output) // throws ExceptionIxsazo
		{
			ExceptionIxsazo.ThrowArgumentIsNull(output);
			ExceptionIxsazo.ThrowArgumentNotAlive(
				! output.IsAlive());  
			Node result = Node.MapNode(
					hklmodel8.hklnodeInstanceGetOutput(GetPtr(), output.GetPtr()));
			return result;
		}

		/// <summary>
		/// Gets the nodes of the instance class of this node
		/// </summary>
		/// <returns>The nodes of the instance class</returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		public unsafe NodeList GetOutputs() // throws ExceptionIxsazo
		{
			void* classPtr = hklmodel8.hklnodeInstanceGetClass(GetPtr());
			ExceptionIxsazo.ThrowIfNull(classPtr);
			NodeList nodeList = new NodeList(hklmodel8.hklclassGetNodes(classPtr));
			return nodeList;
		}

		/// <summary>
		/// Sets the input to the given formal input.
        /// <p/>
        /// <i>formalInput</i> must be an instance of this class' instance class.
        /// <i>actualInput</i> must be in the same network model as this node.
		/// <p/> 
		/// </summary>
		/// <param name="formalInput">The formal input node to set</param>
		/// <param name="actualInput">The actual input node to set</param>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		/// <exception cref="HAPI.ExceptionArgumentNotAlive">If an argument is not alive</exception>
		public unsafe void SetInput(Node formalInput, Node actualInput) // throws ExceptionIxsazo
		{
			ExceptionIxsazo.ThrowArgumentIsNull(
				formalInput == null || actualInput == null);
			ExceptionIxsazo.ThrowArgumentNotAlive(
				! formalInput.IsAlive() || ! actualInput.IsAlive());
			ExceptionIxsazo.ThrowException(
					hklmodel8.hklnodeInstanceSetInput(GetPtr(), 
							formalInput.GetPtr(), actualInput.GetPtr()));
		}

		/// <summary>
		/// Substitutes the instance class of this node with a new one
		/// </summary>
		/// <param name="newClass">A new class for this instance node</param>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		/// <exception cref="HAPI.ExceptionIxsazo">If some other type of error occurs in Ixsazo</exception>
		public unsafe void SubstituteClass(Class newClass) // throws ExceptionIxsazo
		{
			ExceptionIxsazo.ThrowArgumentIsNull(newClass);
			ExceptionIxsazo.ThrowArgumentIsNull(newClass);
			ExceptionIxsazo.ThrowException(
				hklmodel8.hklnodeInstanceSubstituteClass(GetPtr(), newClass.GetPtr()));
		}

		/// <summary>
		/// Unsets the input to the given formal input.
		/// <p/>
		/// <i>formalInput</i> must be an instance of this class' instance class.
		/// </summary>
		/// <param name="formalInput">The formal input node to unset</param>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		/// <exception cref="HAPI.ExceptionArgumentNotAlive">If
		/// <i>formalInput</i> is not alive</exception>
		public unsafe void UnsetInput(Node formalInput) // throws ExceptionIxsazo
		{
			ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
			ExceptionIxsazo.ThrowArgumentNotAlive(
				! formalInput.IsAlive());  
			ExceptionIxsazo.ThrowException(
				hklmodel8.hklnodeInstanceUnsetInput(GetPtr(), formalInput.GetPtr()));
		}
    }
}
