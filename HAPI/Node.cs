using System;
using System.Collections.Generic;
using System.Drawing;

// What follows is the class Node and its derived subclasses.
namespace HAPI
{
	public abstract class Node : ICloneable
	{
		// Ixsazo Node category.
		public enum Category {
			H_CATEGORY_FUNCTION = 5,
			H_CATEGORY_INSTANCE = 6,
			H_CATEGORY_CHANCE   = 7,
			H_CATEGORY_DECISION = 8,
			H_CATEGORY_UTILITY  = 9
		}

		// Ixsazo Node kind.
		public enum Kind {
			H_KIND_DISCRETE   =  0,
			H_KIND_CONTINUOUS =  1,
			H_KIND_OTHER      = -1
		}

		/// <summary>
		/// All native access goes through this handle. Every constructor except the parameterless
		/// one assigns it.
		/// </summary>
		internal hcs_CSCallback.hcs_HObject hcs_hobject;

		/// <summary>
		/// Get the category of node.
		/// </summary>
		public abstract Category GetCategory();

		/// <summary>
		/// Get the kind of node.
		/// </summary>
		public abstract Kind GetKind();

		/// <summary>pointer to ixsazo node</summary>
		internal unsafe void* hcs_myPointer()
		{
			// Every native call goes through this check. A wrapper whose node is gone throws
			// ExceptionObjectNotAlive instead of passing a stale pointer.
			if (!hcs_hobject.hcs_IsAlive()) throw new ExceptionObjectNotAlive();
			return hcs_hobject.hcs_GetCPointer();
		}

		internal static unsafe void* hcs_getNodePointer(Node node)
		{
			// A null node maps to a null pointer. Use hcs_getNodePointerNoNull where null must be
			// rejected.
			return (node == null ? null : node.hcs_myPointer());
		}

		internal static unsafe void* hcs_getNodePointerNoNull(Node node)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			return node.hcs_myPointer();
		}

		/// <summary>
		/// Unlike hcs_myPointer, this only reports liveness and never throws for a dead node.
		/// </summary>
		public bool IsAlive() { return hcs_hobject.hcs_IsAlive(); }

		internal Node() {}

		/// <summary>
		/// Constructor
		/// </summary>
		internal unsafe Node(NetworkModel hcs_belongsTo, hcs_CSCallback.hcs_HType.h_node_category_t hcs_category, hcs_CSCallback.hcs_HType.h_node_kind_t hcs_kind, hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype)
		{
			// The owner is checked for null and liveness before the native node is created, so a
			// failed check creates nothing.
			ExceptionIxsazo.ThrowArgumentIsNull(hcs_belongsTo);
			ExceptionIxsazo.ThrowArgumentNotAlive(!hcs_belongsTo.IsAlive());
			void* hcs_nodePtr = hcs_CApi.hcs_C._h_domain_new_node(hcs_belongsTo.hcs_myPointer(), hcs_category, hcs_kind, hcs_subtype, 0);
			create_hobject_and_set_backpointer(this, hcs_nodePtr);
		}

		private static unsafe void create_hobject_and_set_backpointer(Node node, void* hcs_nodePtr)
		{
			// A null pointer from the native side is turned into an exception here, before any
			// handle is built around it.
			ExceptionIxsazo.ThrowIfNull(hcs_nodePtr);
			node.hcs_hobject = new hcs_CSCallback.hcs_HObject(node, hcs_nodePtr);
			// hcs_hobject must be assigned before this call because hcs_myPointer reads it. The
			// native node stores the manager reference and is given hcs_delete to call with it.
			hcs_CApi.hcs_C.h_node_set_backpointer(node.hcs_myPointer(), hcs_CSCallback.hcs_Manager.hcs_NewRef(node.hcs_hobject), hcs_CSCallback.hcs_Manager.hcs_delete);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		internal unsafe Node(void* hcs_nodePtr)
		{
			// hcs_Convert uses this constructor to wrap a node the native side already has. A null
			// pointer throws inside create_hobject_and_set_backpointer.
			create_hobject_and_set_backpointer(this, hcs_nodePtr);
		}

		/// <summary>
		/// Constructor from hcs_HObject
		/// </summary>
		internal unsafe Node(hcs_CSCallback.hcs_HObject hcs_my_hobject)
		{
			// The existing wrapper is read before the handle is repointed below, because after
			// hcs_SetCSApiObject the handle no longer leads to it. That wrapper then gets a fresh
			// handle with a null pointer, so it stops sharing the native node with this one.
			Node node = (Node) hcs_my_hobject.hcs_GetCSApiObject();
			node.hcs_hobject = new hcs_CSCallback.hcs_HObject(node, null);
			// This object takes over the handle, and the handle is then set to answer with this
			// object. After this, hcs_Convert and the backpointer lookups return this wrapper in
			// place of the old one.
			this.hcs_hobject = hcs_my_hobject;
			this.hcs_hobject.hcs_SetCSApiObject(this);
		}

		/// <summary>
		/// Delete the Node.
		/// </summary>
		public unsafe void Delete()
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_delete(hcs_myPointer()));
		}

		/// <summary>
		/// Convert node pointer to node
		///
		/// Converts the pointer nodePtr to a Node object by doing downcasting.
		/// If the object already exists, return reference to the existing object.
		/// </summary>
		internal static unsafe Node hcs_Convert(void* hcs_nodePtr)
		{
			if (hcs_nodePtr == null) 
			{
				// ThrowException with no argument raises any error pending from the native call.
				// The return is reached only if it does not throw.
				ExceptionIxsazo.ThrowException();
				return null;
			}
			// The backpointer holds the manager index registered by
			// create_hobject_and_set_backpointer. A value of -1 means no C# wrapper exists for
			// this native node yet.
			int ref_count = hcs_CApi.hcs_C.h_node_get_backpointer(hcs_nodePtr);
			if (ref_count != -1) 
			{
				// Returning the registered wrapper keeps one C# object per native node. Converting
				// the same pointer twice yields the same instance, and its user data with it.
				return (Node) hcs_CSCallback.hcs_Manager.hcs_GetHObject(ref_count).hcs_GetCSApiObject();
			} 
			else
			{
				// With no wrapper registered, the concrete class is chosen from category, then
				// kind, then subtype. Each constructor below registers a backpointer, so later
				// conversions of this pointer take the branch above.
				hcs_CSCallback.hcs_HType.h_node_category_t category = hcs_CApi.hcs_C.h_node_get_category(hcs_nodePtr);
				switch (category) 
				{
				case hcs_CSCallback.hcs_HType.h_node_category_t.h_category_chance:
				    {
					hcs_CSCallback.hcs_HType.h_node_kind_t kind = hcs_CApi.hcs_C.h_node_get_kind(hcs_nodePtr);
					switch (kind)
					{
					case hcs_CSCallback.hcs_HType.h_node_kind_t.h_kind_discrete:
					    {
						hcs_CSCallback.hcs_HType.h_node_subtype_t subtype = hcs_CApi.hcs_C.h_node_get_subtype(hcs_nodePtr);
						switch (subtype)
						{
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label:
							return new LabelledDCNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number:
							return new NumberedDCNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_boolean:
							return new BooleanDCNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_interval:
							return new IntervalDCNode(hcs_nodePtr);
						default:
							// ThrowException may return when no native error is pending. The
							// explicit throw guarantees an unknown subtype never leaves the switch
							// without an exception.
							ExceptionIxsazo.ThrowException();
							throw new ExceptionError();
						}
					    }
					case hcs_CSCallback.hcs_HType.h_node_kind_t.h_kind_continuous:
						return new ContinuousChanceNode(hcs_nodePtr);
					default:
						ExceptionIxsazo.ThrowException();
						throw new ExceptionError();
					}
				    }
				case hcs_CSCallback.hcs_HType.h_node_category_t.h_category_decision:
				    {
					hcs_CSCallback.hcs_HType.h_node_kind_t kind = hcs_CApi.hcs_C.h_node_get_kind(hcs_nodePtr);
					if (kind == hcs_CSCallback.hcs_HType.h_node_kind_t.h_kind_discrete)
					{
						hcs_CSCallback.hcs_HType.h_node_subtype_t subtype = hcs_CApi.hcs_C.h_node_get_subtype(hcs_nodePtr);
						switch (subtype)
						{
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label:
							return new LabelledDDNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number:
							return new NumberedDDNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_boolean:
							return new BooleanDDNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_interval:
							return new IntervalDDNode(hcs_nodePtr);
						default:
							ExceptionIxsazo.ThrowException();
							throw new ExceptionError();
						}
					}
					else
					{
						ExceptionIxsazo.ThrowException();
						throw new ExceptionError();
					}
				    }
				case hcs_CSCallback.hcs_HType.h_node_category_t.h_category_utility:
					return new UtilityNode(hcs_nodePtr);
				case hcs_CSCallback.hcs_HType.h_node_category_t.h_category_function:
				    {
					hcs_CSCallback.hcs_HType.h_node_kind_t kind = hcs_CApi.hcs_C.h_node_get_kind(hcs_nodePtr);
					// A function node whose kind is h_unused gets the plain FunctionNode wrapper.
					// Only a discrete function node is split further by subtype.
					if (kind == hcs_CSCallback.hcs_HType.h_node_kind_t.h_unused)
					{
						return new FunctionNode(hcs_nodePtr);
					}
					else if (kind == hcs_CSCallback.hcs_HType.h_node_kind_t.h_kind_discrete)
					{
						hcs_CSCallback.hcs_HType.h_node_subtype_t subtype = hcs_CApi.hcs_C.h_node_get_subtype(hcs_nodePtr);
						switch (subtype)
						{
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label:
							return new LabelledDFNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number:
							return new NumberedDFNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_boolean:
							return new BooleanDFNode(hcs_nodePtr);
						case hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_interval:
							return new IntervalDFNode(hcs_nodePtr);
						default:
							ExceptionIxsazo.ThrowException();
							throw new ExceptionError();
						}
					}
					else
					{
						ExceptionIxsazo.ThrowException();
						throw new ExceptionError();
					}
				    }
				case hcs_CSCallback.hcs_HType.h_node_category_t.h_category_instance:
					return new InstanceNode(hcs_nodePtr);
				default:
					ExceptionIxsazo.ThrowException();
					throw new ExceptionError();
				}
			}
		}

		/// <summary>
		/// Set name of node.
		///
		/// Sets the name of a node.
		///
		/// The name of a node is used to make the nodes of a model uniquely
		/// identifiable. Thus Domain doesn't allow two nodes in the same model
		/// have the same name.
		///
		/// An invalid identifier will be converted to a valid identifier.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <param name="name"> New name of node.
		/// </param>
		public unsafe void SetName(System.String name)
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_name(this.hcs_myPointer(), hcs_CApi.hcs_C.UTF8(name)));
		}

		/// <summary>
		/// Get name of node.
		///
		/// Gets the name of node. 
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		public unsafe System.String GetName()
		{
			return ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_node_get_name(this.hcs_myPointer()));
		}

		/// <summary>
		/// Add node as parent.
		///
		/// Adds another node to be a parent of this node.
		/// Setting new node to be parent is subject to Ixsazo's network rules.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <param name="newParent"> New parent node to be added.
		/// </param>
		public unsafe void AddParent(Node newParent)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(newParent);
			ExceptionIxsazo.ThrowArgumentNotAlive(!newParent.IsAlive());
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_add_parent(this.hcs_myPointer(), newParent.hcs_myPointer()));
		}

		/// <summary>
		/// Add node to inputs of the network.
		/// Adds the input node list of the network.
		/// This is not supported at the Ixsazo level.
		/// </summary>
		public unsafe void AddToInputs()
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_add_to_inputs(this.hcs_myPointer()));
		}

		/// <summary>
		/// Add node to outputs of the network.
		/// Adds the node to the network's output node list.
		/// Not supported at Ixsazo level.
		/// </summary>
		public unsafe void AddToOutputs()
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_add_to_outputs(this.hcs_myPointer()));
		}

		/// <summary>
		/// Clone node.
		/// <p>
		/// Makes a point copy of node. The parents of the cloned node will be the same
		/// as the original parents. No constraints will be copied, so there will be
		/// no nodes in the inference graph. Likewise, the set of children of the
		/// clone will be empty. Labels and attributes are copied.
		/// 
		/// </summary>
		/// <returns> The copy of node.
		/// </returns>
		public unsafe object Clone()
		{
			// MemberwiseClone also copies the reference to the original's handle. The next two
			// steps replace it with a handle for the native copy, so the clone never acts on the
			// original's native node.
			Node the_clone = (Node) this.MemberwiseClone();
			void* clonePtr = hcs_CApi.hcs_C.h_node_clone(this.hcs_myPointer());
			create_hobject_and_set_backpointer(the_clone, clonePtr);
			return the_clone;
		}

		/// <summary>
		/// Entered evidence query.
		///
		/// Checks whether evidence is entered on the node.
		/// Evidence is entered through methods to enter evidence on a node.
		///
		/// Note that it is possible to enter evidence even if there is no inference
		/// engine constructed.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <returns> True when evidence is entered on the node, otherwise false.
		/// </returns>
		public unsafe bool EvidenceIsEntered()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_node_evidence_is_entered(this.hcs_myPointer()));
		}

		/// <summary>
		/// Propagated evidence query.
		///
		/// Checks whether evidence propagation has been performed on the node.
		/// Evidence is entered through methods to enter evidence on a node.
		///
		/// Note that it is possible to query this even if there is no inference 
		/// engine constructed, but only then it always returns false.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <returns> True when evidence propagation has been performed on the
		/// node, otherwise false.
		/// </returns>
		public unsafe bool EvidenceIsPropagated()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_node_evidence_is_propagated(this.hcs_myPointer()));
		}

		/// <summary>
		/// Has at least one evidence enter operation been performed on a
		/// node since the last propagation?
		///
		/// The function returns true if at least one evidence enter operation has been
		/// performed on the node since the last propagation (including the enter operations
		/// performed at the last retraction). 
		///
		/// </summary>
		/// <returns> 
		/// True when evidence has been entered after the last propagation, otherwise false.
		/// </returns>
		public unsafe bool EvidenceToPropagate()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_node_evidence_to_propagate(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get attributes.
		///
		/// Gets attribute value based on key. 
		/// <p>
		/// Attributes are appended in the XNET format as
		/// XML attributes, so key must be a valid XML attribute.
		///
		/// </summary>
		/// <param name="key"> The key.
		///
		/// </param>
		/// <returns> Attribute value based on key, if key was not set
		/// already returns null.
		/// </returns>
		public unsafe System.String GetAttribute(System.String key)
		{            
			ExceptionIxsazo.ThrowArgumentIsNull(key);
			return ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_node_get_attribute(this.hcs_myPointer(), hcs_CApi.hcs_C.UTF8(key)));
		}

		/// <summary>
		/// Get all node attributes.
		///
		/// </summary>
		/// <returns> List of Attributes.
		///
		/// </returns>
		public unsafe List<Attribute> GetAttributes() 
		{
			return Attribute.hcs_createAttributeList(hcs_CApi.hcs_C.h_node_get_first_attribute(this.hcs_myPointer()));
		}

		/// <summary>
		/// List of children.
		/// Gets the list of children for node.
		///
		/// ATTENTION: In the current version of Ixsazo the children will
		///            not always be identical to the inverse of parents in DAGs.
		///            When planning to work with children for DAG networks
		///            it is therefore advised to use inverted parent list instead.
		///
		/// </summary>
		/// <returns> The list of children nodes.
		/// </returns>
		public unsafe NodeList GetChildren()
		{
			return new NodeList(hcs_CApi.hcs_C.h_node_get_children(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get node constraint on another node.
		/// </summary>
		/// <param name="node"> Node whose edge constraint must be retrieved.
		///
		/// </param>
		/// <returns> The edge constraint on node for this node.
		/// </returns>
		public unsafe NetworkModel.Constraint GetEdgeConstraint(Node node)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
			hcs_CSCallback.hcs_HType.h_edge_constraint_t constr = hcs_CApi.hcs_C.h_node_get_edge_constraint(this.hcs_myPointer(), node.hcs_myPointer());
			// The call returns a constraint value, not an error code, so a pending native error is
			// checked separately afterwards.
			ExceptionIxsazo.ThrowException();
			// This cast is numeric. It relies on NetworkModel.Constraint using the same underlying
			// values as h_edge_constraint_t, and the same holds in SetEdgeConstraint.
			return((NetworkModel.Constraint) constr);
		}

		/// <summary>
		/// Get node Domain.
		/// Gets the network model (Domain/Class) to which this node belongs to. If this node is
		/// a clone (Cloning), this method returns the Domain for the clone rather than the underlying Class/Domain.
		/// In the context of temporal clones, if this node is a temporal clone,
		/// calling this method will result in the underlying Class/Domain being returned instead of the temporal clone.
		/// 
		/// </summary>
		public unsafe NetworkModel GetHome()
		{
			// The home class is tried first, then the domain. A node with neither throws
			// ExceptionError instead of returning null.
			void* p_d = hcs_CApi.hcs_C.h_node_get_home_class(this.hcs_myPointer());
			if (p_d != null)
			{
				return ((NetworkModel) hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_CApi.hcs_C.h_domain_get_backpointer(p_d)).hcs_GetCSApiObject());
			}
			p_d = hcs_CApi.hcs_C.h_node_get_domain(this.hcs_myPointer());
			if (p_d != null)
			{
				return ((NetworkModel) hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_CApi.hcs_C.h_domain_get_backpointer(p_d)).hcs_GetCSApiObject());
			}
			throw new ExceptionError();
		}

		/// <summary>
		/// Get network Class.
		/// Gets the network (Domain/Class) to which this node belongs to. If this node is
		/// a clone (Cloning), this method returns the Class for the clone rather than the underlying Class/Domain.
		/// In the context of temporal clones, if this node is a temporal clone,
		/// calling this method will result in the underlying Class/Domain being returned instead of the temporal clone.
		/// </summary>
		public unsafe Class GetHomeClass()
		{
			// Unlike GetHome, this returns null when the node has no home class.
			void* p_d = hcs_CApi.hcs_C.h_node_get_home_class(this.hcs_myPointer());
			if (p_d != null)
			{
				return ((Class) hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_CApi.hcs_C.h_domain_get_backpointer(p_d)).hcs_GetCSApiObject());
			}
			return null;
		}

		/// <summary>
		/// Get network Domain.
		/// Gets the network (Domain/Class) to which this node belongs to. If this node is
		/// a clone (Cloning), this method returns the Domain for the clone rather than the underlying Class/Domain.
		/// In the context of temporal clones, if this node is a temporal clone,
		/// calling this method will result in the underlying Class/Domain being returned instead of the temporal clone.
		/// 
		/// </summary>
		public unsafe Domain GetHomeDomain()
		{
			// Returns null when the node has no domain.
			void* p_d = hcs_CApi.hcs_C.h_node_get_domain(this.hcs_myPointer());
			if (p_d != null)
			{
				return ((Domain) hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_CApi.hcs_C.h_domain_get_backpointer(p_d)).hcs_GetCSApiObject());
			}
			return null;
		}

		/// <summary>
		/// Get superordinate class instance node.
		/// Gets the top-level class instance node (if any) that contains this node.
		/// </summary>
		public unsafe Node GetInstance()
		{
			// A null pointer from the native call makes hcs_Convert throw, so this throws when the
			// native call returns no instance.
			return Node.hcs_Convert(hcs_CApi.hcs_C.h_node_get_instance(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get associated junction tree.
		/// Gets the junction tree node in the inference graph that contains this node.
		/// 
		/// </summary>
		public unsafe JunctionTree GetJunctionTree()
		{
			return JunctionTree.hcs_Convert(hcs_CApi.hcs_C.h_node_get_junction_tree(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get label.
		/// Gets the label of node.
		///
		/// Labels are used for a short description of a node, which can
		/// be used in a graphical user interface.
		///
		/// Labels are arbitrary strings. Multiple nodes can have same
		/// label.
		///
		/// See the Ixsazo C++ Domain Class Library for further details.
		///
		/// </summary>
		/// <returns> Label of node.
		/// </returns>
		public unsafe System.String GetLabel()
		{
			return ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_node_get_label(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get master.
		///
		/// Gets the master node of a clone. If node is the primary node then this method returns null.
		/// </summary>
		public unsafe Node GetMaster()
		{
			void* nodePtr = hcs_CApi.hcs_C.h_node_get_master(this.hcs_myPointer());
			// A null master means this node is a primary node. It is handled here because
			// hcs_Convert treats a null pointer as an error.
			if (nodePtr == null) 
			{
				return null;
			} 
			else 
			{
				return Node.hcs_Convert(nodePtr);
			}
		}

		/// <summary>
		/// List of parents.
		/// Gets a list of parents.
		///
		/// The parents of the node is defined by the network structure.
		///
		/// </summary>
		/// <returns> List of parent nodes.
		///
		/// </returns>
		public unsafe NodeList GetParents()
		{
			return new NodeList(hcs_CApi.hcs_C.h_node_get_parents(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get position.
		/// Gets the position of node in the graph.
		/// 
		/// </summary>
		/// <returns> The position of node.
		///
		/// </returns>
		public unsafe Point GetPosition()
		{
			int x, y;
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_get_position(this.hcs_myPointer(), &x, &y));

			return new Point(x, y);
		}

		/// <summary>
		/// Set position.
		/// Sets the position of node in the graph.
		/// 
		/// </summary>
		/// <param name="position"> The position of node.
		///
		/// </param>
		public unsafe void SetPosition(Point position)
		{
			ExceptionIxsazo.ThrowArgumentIsNull((object) position);
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_position(this.hcs_myPointer(), position.X, position.Y));
		}

		/// <summary> Set position from an HVBA point. </summary>
		public void SetPosition(HVBA.IPoint position)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(position);
			SetPosition(new Point(position.X, position.Y));
		}

		/// <summary>
		/// Get user data.
		///
		/// Gets the user data for the node. When NULL is returned, there is no
		/// user data, or the user data is NULL.
		///
		/// </summary>
		/// <returns> The user data for node.
		///
		/// </returns>
		public object GetUserData()
		{
			// User data is kept on the managed handle, so getting and setting it makes no native
			// call and needs no liveness check.
			return hcs_hobject.hcs_GetUserData();
		}

		/// <summary>
		/// Set user data.
		///
		/// Sets the user data for node. User data is simply an object associated with
		/// the node for the convenience of the user. Setting user data to
		/// null is allowable and is the default.
		///
		/// </summary>
		/// <param name="data"> The user data for node.
		///
		/// </param>
		public void SetUserData(object data)
		{
			hcs_hobject.hcs_SetUserData(data);
		}

		/// <summary>
		/// List of source nodes for derived result node. This list may contain null pointers.
		/// 
		/// </summary>
		public unsafe NodeList GetSource()
		{
			return new NodeList(hcs_CApi.hcs_C.h_node_get_source(this.hcs_myPointer()));
		}

		/// <summary>
		/// Entered node-likelihood query.
		///
		/// Checks whether node-likelihood has been entered for the node.
		/// Node-likelihood are entered through methods to enter them on a node.
		///
		/// Note that it is possible to enter likelihoods even if there is no inference
		/// engine constructed.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <returns> True when node-likelihood are entered on the node, otherwise false. 
		/// </returns>
		public unsafe bool LikelihoodIsEntered()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_node_likelihood_is_entered(this.hcs_myPointer()));
		}

		/// <summary>
		/// Propagated node-likelihood query.
		///
		/// Checks whether node-likelihood propagation has been performed
		/// on node. Node-likelihood are entered through methods to
		/// enter likelihood on a node.
		///
		/// Note that it is possible to query this even if there is no inference 
		/// engine constructed, but only then it always returns false.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <returns> True when node-likelihood propagation has been performed
		/// on the node, otherwise false.
		/// </returns>
		public unsafe bool LikelihoodIsPropagated()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_node_likelihood_is_propagated(this.hcs_myPointer()));
		}

		/// <summary>
		/// Remove node from list of inputs.
		/// Removes the node from the network's input node list.
		/// Not supported at Ixsazo level.
		/// </summary>
		public unsafe void RemoveFromInputs()
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_remove_from_inputs(this.hcs_myPointer()));
		}

		/// <summary>
		/// Remove node from list of outputs.
		///
		/// Removes the node from the network's output node list.
		///
		/// Not supported at Ixsazo level.
		/// </summary>
		public unsafe void RemoveFromOutputs()
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_remove_from_outputs(this.hcs_myPointer()));
		}

		/// <summary>
		/// Remove node as parent.
		///
		/// Removes a node as parent from the list of parents.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <param name="parent"> Node to be removed as parent.
		///
		/// </param>
		public unsafe void RemoveParent(Node parent)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(parent);
			ExceptionIxsazo.ThrowArgumentNotAlive(!parent.IsAlive());
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_remove_parent(this.hcs_myPointer(), parent.hcs_myPointer()));
		}

		/// <summary>
		/// Reverse the edge between this node and another node.
		/// </summary>
		/// <param name="node">The other node of the edge.
		///
		/// </param>
		public unsafe void ReverseEdge(Node node)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_reverse_edge(this.hcs_myPointer(), node.hcs_myPointer()));
		}

		/// <summary>
		/// Set attribute for node.
		///
		/// Sets attribute for the node, which can be used to attach static information
		/// to the node of the networks.
		///
		/// Attributes are appended in the XNET format as
		/// XML attributes, so key must be a valid XML attribute.
		/// </summary>
		/// <param name="key"> The key.
		/// </param>
		/// <param name="value"> Value depending on key, if null does a delete attribute operation
		///                      for that key.
		///
		/// </param>
		public unsafe void SetAttribute(System.String key, System.String value)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(key == null);
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_attribute(this.hcs_myPointer(), hcs_CApi.hcs_C.UTF8(key), hcs_CApi.hcs_C.UTF8(value)));
		}

		/// <summary>
		/// Sets all node attributes.
		///
		/// The attributes list cannot contain null objects.
		/// <p>
		/// Attributes are appended in the XNET format as
		/// XML attributes, so key must be a valid XML attribute.
		/// </summary>
		public unsafe void SetAttributes(List<Attribute> attributes) 
		{
			ExceptionIxsazo.ThrowArgumentIsNull(attributes);
			// Liveness is checked once here, and the same pointer is reused for every attribute
			// set below.
			void* nodePtr = this.hcs_myPointer();
			// Every entry is checked before anything is written, so a null in the list leaves the
			// node's attributes unchanged. Merging the two loops would write the entries that come
			// before the null.
			foreach (Attribute attribute in attributes)
			{
				ExceptionIxsazo.ThrowArgumentIsNull(attribute == null);
			}
			foreach (Attribute attribute in attributes) 
			{
				ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_attribute(nodePtr, hcs_CApi.hcs_C.UTF8(attribute.GetKey()), hcs_CApi.hcs_C.UTF8(attribute.GetValue())));
			}
		}

		/// <summary>
		/// Set node constraint on another node.
		/// </summary>
		/// <param name="node"> Node whose edge constraint must be set.
		/// </param>
		/// <param name="constraint"> New edge constraint on node for this node.
		///
		/// </param>
		public unsafe void SetEdgeConstraint(Node node, NetworkModel.Constraint constraint)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_edge_constraint(this.hcs_myPointer(), node.hcs_myPointer(), (hcs_CSCallback.hcs_HType.h_edge_constraint_t) constraint));
		}

		/// <summary>
		/// Set label.
		/// Sets the label of this node.
		///
		/// Labels are used for a short description of a node, which can
		/// be used in a graphical user interface.
		///
		/// Labels are arbitrary strings. Multiple nodes can have same
		/// label.
		///
		/// See the Ixsazo C++ Domain Class Library for further details.
		///
		/// </summary>
		/// <param name="label"> New label of node.
		///
		/// </param>
		public unsafe void SetLabel(System.String label)
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_label(this.hcs_myPointer(), hcs_CApi.hcs_C.UTF8(label)));
		}

		/// <summary>
		/// Switching parent node.
		///
		/// Removes first parent node and adds second node as parent.
		///
		/// See the Ixsazo Units Manual for further details.
		/// </summary>
		/// <param name="oldParent"> Node to be removed as parent.
		/// </param>
		/// <param name="newParent"> Node to be added as new parent.
		///
		/// </param>
		public unsafe void SwitchParent(Node oldParent, Node newParent)
		{
			// Both arguments are checked for null before either IsAlive call below, which would
			// otherwise dereference a null argument.
			ExceptionIxsazo.ThrowArgumentIsNull(oldParent == null || newParent == null);
			ExceptionIxsazo.ThrowArgumentNotAlive(!oldParent.IsAlive() || !newParent.IsAlive());
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_switch_parent(this.hcs_myPointer(), oldParent.hcs_myPointer(), newParent.hcs_myPointer()));
		}

		/// <summary>
		/// Get model if node is of alternative type.
		/// </summary>
		public unsafe Model GetModel() 
		{
			return Model.hcs_Convert(hcs_CApi.hcs_C.h_node_get_model(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get table if node is of table type.
		/// </summary>
		public unsafe Table GetTable() 
		{
			return Table.hcs_Convert(hcs_CApi.hcs_C.h_node_get_table(this.hcs_myPointer()));
		}

		/// <summary>
		/// Create temporal clone of node
		/// </summary>
		public unsafe Node CreateTemporalClone()
		{
			return Node.hcs_Convert(hcs_CApi.hcs_C.h_node_create_temporal_clone(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get temporal clone of node
		/// </summary>
		public unsafe Node GetTemporalClone()
		{
			return Node.hcs_Convert(hcs_CApi.hcs_C.h_node_get_temporal_clone(this.hcs_myPointer()));
		}

		/// <summary>
		/// Get temporal master of node
		/// </summary>
		public unsafe Node GetTemporalMaster()
		{
			return Node.hcs_Convert(hcs_CApi.hcs_C.h_node_get_temporal_master(this.hcs_myPointer()));
		}
	}

	public class NodeList : List<Node>, HVBA.INodeList
	{
		/// <summary>
		/// Constructor for Node list.
		/// </summary>
		public NodeList() : base() { }

		/// <summary>
		/// Constructor from array of pointers to ixsazo nodes
		/// </summary>
		internal unsafe NodeList(void** hcs_nodeList) : base()
		{
			ExceptionIxsazo.ThrowIfNull(hcs_nodeList);
			// The native list ends with a null entry. Index 0 is read before the loop, so i starts
			// at 1. For a list of a, b, null, indices 0, 1 and 2 are read and two nodes are added.
			// An empty list reads only index 0.
			void* node = hcs_CApi.hcs_C._h_node_get_node_from_list(hcs_nodeList, 0);
			int i = 1; // Note that index is zero-based!
			while (node != null) 
			{
				this.Add(Node.hcs_Convert(node));
				node = hcs_CApi.hcs_C._h_node_get_node_from_list(hcs_nodeList, i);
				i++;
			}
		}

		internal unsafe void*[] hcs_GetNodeHObjects()
		{
			// One extra slot holds the terminating null the native side expects. For example,
			// three nodes give an array of length 4, with nodes[3] left null.
			void*[] nodes = new void*[this.Count + 1]; // Null terminated
			int i = 0;
			foreach (Node node in this) 
			{
				// Each element goes through hcs_myPointer, so a deleted node in the list throws
				// before the array is returned.
				nodes[i++] = node.hcs_myPointer();
			}
			nodes[i] = null; 
			return nodes;
		}

		/// <summary>
		/// The explicit interface members forward to the List&lt;Node&gt; methods of the same
		/// names.
		/// </summary>
		Node HVBA.INodeList.this[int index] { get { return this[index]; } set { this[index] = value; } }
		int HVBA.INodeList.IndexOf(Node e, int first) { return IndexOf(e, first); }
		int HVBA.INodeList.IndexOf(Node e, int first, int count) { return IndexOf(e, first, count); }
		void HVBA.INodeList.Reverse() { Reverse(); }
		System.Collections.IEnumerator HVBA.INodeList.GetEnumerator() { return GetEnumerator(); }
	}

	public class NumberedDCNode : DiscreteChanceNode, NumericDiscreteNode
	{
		public NumberedDCNode(NetworkModel belongsTo) 
			: base(belongsTo, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number)
		{
		}

		/// <summary>
		/// The base receives the other node's handle, not a model, so no new native node is created
		/// here.
		/// </summary>
		public NumberedDCNode(DiscreteNode node) 
			: base(node.hcs_hobject, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number)
		{
		}
		
		internal unsafe NumberedDCNode(void* hcs_nodePtr) : base(hcs_nodePtr) 
		{
		}

		public unsafe int GetStateIndex(double value)
		{
			int i = hcs_CApi.hcs_C.h_node_get_state_index_from_value(this.hcs_myPointer(), value);
			// A negative index from the native call is turned into an exception, so callers only
			// ever see indices of zero or more.
			ExceptionIxsazo.ThrowIfUnderZero(i);
			return i;
		}
		
		public unsafe double GetStateValue(uint s)
		{
			double v = hcs_CApi.hcs_C.h_node_get_state_value(this.hcs_myPointer(), hcs_TypePruner.prune(s));
			ExceptionIxsazo.ThrowIfUnderZero(v);
			return v;
		}

		public unsafe void SetStateValue(uint s, double v)
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_state_value(this.hcs_myPointer(), hcs_TypePruner.prune(s), v));
		}

		public unsafe double GetQuantile(double probability) 
		{ 
			double v = hcs_CApi.hcs_C.h_node_get_quantile(this.hcs_myPointer(), probability);
			ExceptionIxsazo.ThrowIfUnderZero(v);
			return v;
		}
	}

	public class NumberedDDNode : DiscreteDecisionNode, NumericDiscreteNode
	{
		public NumberedDDNode(NetworkModel belongsTo) 
			: base(belongsTo, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number)
		{
		}
		
		public NumberedDDNode(DiscreteNode node) 
			: base(node.hcs_hobject, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number)
		{
		}
		
		internal unsafe NumberedDDNode(void* hcs_nodePtr) : base(hcs_nodePtr) 
		{
		}
		
		public unsafe int GetStateIndex(double value)
		{
			int i = hcs_CApi.hcs_C.h_node_get_state_index_from_value(this.hcs_myPointer(), value);
			ExceptionIxsazo.ThrowIfUnderZero(i);
			return i;
		}
		
		public unsafe double GetStateValue(uint s)
		{
			double v = hcs_CApi.hcs_C.h_node_get_state_value(this.hcs_myPointer(), hcs_TypePruner.prune(s));
			ExceptionIxsazo.ThrowIfUnderZero(v);
			return v;
		}
		
		public unsafe void SetStateValue(uint s, double v)
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_state_value(this.hcs_myPointer(), hcs_TypePruner.prune(s), v));
		}

		public unsafe double GetQuantile(double probability) 
		{ 
			double v = hcs_CApi.hcs_C.h_node_get_quantile(this.hcs_myPointer(), probability);
			ExceptionIxsazo.ThrowIfUnderZero(v);
			return v;
		}
	}

	public class NumberedDFNode : DiscreteFunctionNode, NumericDiscreteNode
	{
		public NumberedDFNode(NetworkModel belongsTo) 
			: base(belongsTo, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number)
		{
		}
		
		public NumberedDFNode(DiscreteFunctionNode node) 
			: base(node.hcs_hobject, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_number)
		{
		}
		
		internal unsafe NumberedDFNode(void* hcs_nodePtr) : base(hcs_nodePtr) 
		{
		}
		
		public unsafe int GetStateIndex(double value)
		{
			int i = hcs_CApi.hcs_C.h_node_get_state_index_from_value(this.hcs_myPointer(), value);
			ExceptionIxsazo.ThrowIfUnderZero(i);
			return i;
		}
		
		public unsafe double GetStateValue(uint s)
		{
			double v = hcs_CApi.hcs_C.h_node_get_state_value(this.hcs_myPointer(), hcs_TypePruner.prune(s));
			ExceptionIxsazo.ThrowIfUnderZero(v);
			return v;
		}
		
		public unsafe void SetStateValue(uint s, double v)
		{
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_state_value(this.hcs_myPointer(), hcs_TypePruner.prune(s), v));
		}

		public unsafe double GetQuantile(double probability) 
		{ 
			double v = hcs_CApi.hcs_C.h_node_get_quantile(this.hcs_myPointer(), probability);
			ExceptionIxsazo.ThrowIfUnderZero(v);
			return v;
		}
	}
}
