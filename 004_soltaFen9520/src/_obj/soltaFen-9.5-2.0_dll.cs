/*
 * Managed wrappers around native node handles, plus one constant expression type. Node operations
 * forward to the MIxsazoAPI_I alias, and ExceptionIxsazo helpers check the results and turn
 * failures into exceptions. Each Node holds an MAssociation that supplies the native handle, the
 * liveness flag and user data, and node calls read the handle through GetHandle. A wrapper is
 * bound to a native node in one of three ways: a new native node is created in a network; an
 * existing raw handle is attached, with FromHandle picking the concrete class from the native
 * category, kind and subtype; or another wrapper's association is taken over so the node can be
 * re-wrapped as a different class. The discrete, chance, decision and function layers add state,
 * finding, case and table operations on top of the base class.
 */
namespace HAPI
{
    using MVsVersioning = hhh10935.hhh13318;

    using MAssociation = hhh10935.hhh13856;

    using MIxsazoAPI_I = hhh9526.hhh11629;

    using MNodeKind = hhh10935.hhh9916.hhh13137;

    using MKind = hhh10935.hhh9916.hhh10629;

    using MSubtype = hhh10935.hhh9916.hhh9736;

    using MConstraint = hhh10935.hhh9916.hhh7949;

    using MIndex = hhh13784;

    /// <summary>
    /// Abstract root of the node wrappers, exposed to COM with an AutoDual class interface under a
    /// fixed GUID. Subclasses supply GetCategory and GetKind, which in the shown subclasses return
    /// constants.
    /// </summary>
    [System.Runtime.InteropServices.Guid("0127410c-8349-7123-612b-41b78a538008")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public abstract class Node : System.ICloneable
    {
        /// <summary>
        /// Link to the native node: GetHandle reads the handle from it, IsAlive reads its hhh14935
        /// flag, and user data is stored on it, so wrappers sharing this object also share that
        /// data. Attach sets it, and the adopting constructor takes it over from another wrapper.
        /// </summary>
        internal MAssociation association;

        /// <summary>
        /// Native subtype codes for the labelled, boolean, numbered and interval variants.
        /// FromHandle compares the native subtype, cast to int, against these four values, so they
        /// must equal what the native side returns.
        /// </summary>
        private const int SubtypeLabelled = 30;

        private const int SubtypeBoolean = 31;

        private const int SubtypeNumbered = 32;

        private const int SubtypeInterval = 33;

        /// <summary>
        /// FromHandle casts the native node kind straight to this enum, so each number must match
        /// the native code: 5 through 9 select function, instance, chance, decision and utility.
        /// </summary>
        public enum Category
        {
            H_CATEGORY_FUNCTION = 5, 
            H_CATEGORY_INSTANCE = 6, 
            H_CATEGORY_CHANCE = 7, 
            H_CATEGORY_DECISION = 8, 
            H_CATEGORY_UTILITY = 9
        }

        /// <summary>
        /// FromHandle casts the native kind to this enum only for function nodes, where -1 selects
        /// a plain FunctionNode and 0 selects a discrete function node. DiscreteNode.GetKind
        /// reports 0.
        /// </summary>
        public enum Kind
        {
            H_KIND_DISCRETE = 0, 
            H_KIND_CONTINUOUS = 1, 
            H_KIND_OTHER = -1
        }

        public abstract Node.Category GetCategory();

        public abstract Node.Kind GetKind();

        /// <summary>
        /// Leaves association unset, so one must be assigned before GetHandle, IsAlive or the
        /// user-data methods are called, or they dereference a null field.
        /// </summary>
        internal Node() : base()
        {
            // Intentionally left blank.
        }

        /// <summary>
        /// Checks the association's liveness flag before reading the handle. A node that is not
        /// alive raises ExceptionObjectNotAlive instead of handing out its pointer. Most native
        /// calls in this file get their handle here.
        /// </summary>
        internal unsafe void* GetHandle()
        {
            void* retval;
            bool alive = association.hhh14935();
            if (!alive)
            {
                throw new HAPI.ExceptionObjectNotAlive();
            }
            retval = association.hhh16133();
            return retval;
        }

        /// <summary>
        /// Maps a null node to a null handle. A non-null node still goes through the liveness check
        /// in GetHandle and can throw.
        /// </summary>
        internal static unsafe void* GetHandleOrNull(HAPI.Node node)
        {
            void* retval = (void*) (node == null ? null : node.GetHandle());
            return retval;
        }

        /// <summary>
        /// Unlike GetHandleOrNull, this rejects a null node with ThrowArgumentIsNull before the
        /// liveness check runs.
        /// </summary>
        internal static unsafe void* GetCheckedHandle(HAPI.Node node)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) node);
            void* retval = node.GetHandle();
            return retval;
        }

        /// <summary>
        /// Reads the same flag GetHandle checks but returns it instead of throwing, so callers can
        /// test a node before using it.
        /// </summary>
        public bool IsAlive()
        {
            bool retval = association.hhh14935();
            return retval;
        }

        /// <summary>
        /// The network is checked for null and then for liveness before its handle is read.
        /// hhh11560 then builds the native node from the category, kind and subtype codes, with a
        /// trailing 0. Attach binds the result to this wrapper and throws if that result is null.
        /// </summary>
        internal unsafe Node(HAPI.NetworkModel network, MNodeKind nodeKind, MKind kind, MSubtype subtype) : base()
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) network);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(network.IsAlive()));
            void* handle = MIxsazoAPI_I.hhh11560(network.GetHandle(), nodeKind, kind, subtype, 0);
            HAPI.Node.Attach(this, handle);
        }

        /// <summary>
        /// The null check comes first so no association is ever built around a null pointer. The
        /// association must exist before the hhh16815 call, because node.GetHandle reads the handle
        /// back through it. The value given to hhh16815 comes from the new association via
        /// MVsVersioning.hhh11774.
        /// </summary>
        private static unsafe void Attach(HAPI.Node node, void* handle)
        {
            HAPI.ExceptionIxsazo.ThrowIfNull(handle);
            node.association = new MAssociation(node, handle);
            MIxsazoAPI_I.hhh16815(node.GetHandle(), MVsVersioning.hhh11774(node.association));
        }

        /// <summary>
        /// Chained to by the subclass handle constructors that FromHandle uses when no existing
        /// wrapper is found for a handle.
        /// </summary>
        internal unsafe Node(void* handle) : base()
        {
            HAPI.Node.Attach(this, handle);
        }

        /// <summary>
        /// Lets an existing node be re-wrapped as another class. The wrapper that currently owns
        /// the association (read with hhh17402) is first given a fresh association with a null
        /// handle. This object then adopts the existing association and registers itself on it
        /// through hhh15359, so the handle and user data now travel with this object.
        /// </summary>
        internal unsafe Node(MAssociation existing) : base()
        {
            HAPI.Node thiz = (HAPI.Node) existing.hhh17402();
            thiz.association = new MAssociation(thiz, null);
            association = existing;
            association.hhh15359(this);
        }

        /// <summary>
        /// The native result is passed to ThrowException. The association is not changed by this
        /// method.
        /// </summary>
        public unsafe void Delete()
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh15125(GetHandle()));
        }

        /// <summary>
        /// Returns the wrapper for a native handle, reusing one that the lookup finds and otherwise
        /// building the concrete subclass. A null handle calls ThrowException() with no argument;
        /// if that returns, the method returns null.
        /// </summary>
        internal static unsafe HAPI.Node FromHandle(void* handle)
        {
            HAPI.Node retval;
            bool found = !(handle == null);
            if (!found)
            {
                HAPI.ExceptionIxsazo.ThrowException();
                retval = null;
            }
            else
            {
                int index;
                HAPI.Node existing = null;
                // A result of -1 from hhh14408 sends the handle to the construction branch. Any
                // other value is resolved through MVsVersioning.hhh13626 and hhh17402 to an
                // existing object, so repeated lookups return that object rather than a new one.
                index = MIxsazoAPI_I.hhh14408(handle);
                found = index == -1;
                if (!found)
                {
                    existing = (HAPI.Node) MVsVersioning.hhh13626(index).hhh17402();
                    retval = existing;
                }
                else
                {
                    // The native category is cast directly to Node.Category, and the kind and
                    // subtype then narrow the choice. Example: category 7 with kind hhh16158 and
                    // subtype 31 yields a BooleanDCNode, while category 8 with any kind other than
                    // hhh16158 throws.
                    MNodeKind nodeKind;
                    nodeKind = MIxsazoAPI_I.hhh6061(handle);
                    switch ((Node.Category) nodeKind)
                    {
                        case Node.Category.H_CATEGORY_FUNCTION:
                            MKind functionKind;
                            functionKind = MIxsazoAPI_I.hhh9433(handle);
                            // Function nodes are matched through the public Kind enum.
                            // H_KIND_OTHER yields a plain FunctionNode, H_KIND_DISCRETE moves on
                            // to the subtype check, and any other value, including 1, falls to the
                            // error branch.
                            switch ((Node.Kind) functionKind)
                            {
                                case Node.Kind.H_KIND_OTHER:
                                    retval = new HAPI.FunctionNode(handle);
                                    break;
                                case Node.Kind.H_KIND_DISCRETE:
                                    MSubtype functionSubtype;
                                    functionSubtype = MIxsazoAPI_I.hhh13657(handle);
                                    switch ((int) functionSubtype)
                                    {
                                        case SubtypeLabelled:
                                            retval = new HAPI.LabelledDFNode(handle);
                                            break;
                                        case SubtypeBoolean:
                                            retval = new HAPI.BooleanDFNode(handle);
                                            break;
                                        case SubtypeNumbered:
                                            retval = new HAPI.NumberedDFNode(handle);
                                            break;
                                        case SubtypeInterval:
                                            retval = new HAPI.IntervalDFNode(handle);
                                            break;
                                        // Every default branch calls ThrowException() first and
                                        // throws ExceptionError if that call returns. No
                                        // unrecognised combination reaches the return with retval
                                        // unassigned.
                                        default:
                                            HAPI.ExceptionIxsazo.ThrowException();
                                            throw new HAPI.ExceptionError();
                                    }
                                    break;
                                default:
                                    HAPI.ExceptionIxsazo.ThrowException();
                                    throw new HAPI.ExceptionError();
                            }
                            break;
                        case Node.Category.H_CATEGORY_INSTANCE:
                            retval = new HAPI.InstanceNode(handle);
                            break;
                        case Node.Category.H_CATEGORY_CHANCE:
                            MKind chanceKind;
                            chanceKind = MIxsazoAPI_I.hhh9433(handle);
                            // Chance nodes compare the MKind members directly. hhh16158 is the
                            // kind DiscreteNode passes to its base constructor and leads to a
                            // subtype check, while hhh16115 maps to ContinuousChanceNode.
                            switch (chanceKind)
                            {
                                case MKind.hhh16158:
                                    MSubtype chanceSubtype;
                                    chanceSubtype = MIxsazoAPI_I.hhh13657(handle);
                                    switch ((int) chanceSubtype)
                                    {
                                        case SubtypeLabelled:
                                            retval = new HAPI.LabelledDCNode(handle);
                                            break;
                                        case SubtypeBoolean:
                                            retval = new HAPI.BooleanDCNode(handle);
                                            break;
                                        case SubtypeNumbered:
                                            retval = new HAPI.NumberedDCNode(handle);
                                            break;
                                        case SubtypeInterval:
                                            retval = new HAPI.IntervalDCNode(handle);
                                            break;
                                        default:
                                            HAPI.ExceptionIxsazo.ThrowException();
                                            throw new HAPI.ExceptionError();
                                    }
                                    break;
                                case MKind.hhh16115:
                                    retval = new HAPI.ContinuousChanceNode(handle);
                                    break;
                                default:
                                    HAPI.ExceptionIxsazo.ThrowException();
                                    throw new HAPI.ExceptionError();
                            }
                            break;
                        case Node.Category.H_CATEGORY_DECISION:
                            MKind decisionKind;
                            decisionKind = MIxsazoAPI_I.hhh9433(handle);
                            // Decision nodes accept only the kind hhh16158, and this check runs
                            // before the subtype is read.
                            if (decisionKind != MKind.hhh16158)
                            {
                                HAPI.ExceptionIxsazo.ThrowException();
                                throw new HAPI.ExceptionError();
                            }
                            MSubtype decisionSubtype;
                            decisionSubtype = MIxsazoAPI_I.hhh13657(handle);
                            switch ((int) decisionSubtype)
                            {
                                case SubtypeLabelled:
                                    retval = new HAPI.LabelledDDNode(handle);
                                    break;
                                case SubtypeBoolean:
                                    retval = new HAPI.BooleanDDNode(handle);
                                    break;
                                case SubtypeNumbered:
                                    retval = new HAPI.NumberedDDNode(handle);
                                    break;
                                case SubtypeInterval:
                                    retval = new HAPI.IntervalDDNode(handle);
                                    break;
                                default:
                                    HAPI.ExceptionIxsazo.ThrowException();
                                    throw new HAPI.ExceptionError();
                            }
                            break;
                        case Node.Category.H_CATEGORY_UTILITY:
                            retval = new HAPI.UtilityNode(handle);
                            break;
                        default:
                            HAPI.ExceptionIxsazo.ThrowException();
                            throw new HAPI.ExceptionError();
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Setters like this pass the native return code to ThrowException, which turns a failure
        /// into an exception. The name is not checked for null here.
        /// </summary>
        public unsafe void SetName(System.String name)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh15658(GetHandle(), name));
        }

        /// <summary>
        /// The native string goes through CheckString. The other string and boolean getters use
        /// CheckString and CheckBoolean the same way.
        /// </summary>
        public unsafe System.String GetName()
        {
            System.String retval = HAPI.ExceptionIxsazo.CheckString(MIxsazoAPI_I.hhh15644(GetHandle()));
            return retval;
        }

        /// <summary>
        /// The parent is checked for null and then for liveness before its handle is read. hhh10511
        /// receives this node's handle first and the parent's handle second.
        /// </summary>
        public unsafe void AddParent(HAPI.Node newParent)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) newParent);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(newParent.IsAlive()));
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh10511(GetHandle(), newParent.GetHandle()));
        }

        public unsafe void AddToInputs()
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh7716(GetHandle()));
        }

        public unsafe void AddToOutputs()
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh14696(GetHandle()));
        }

        /// <summary>
        /// MemberwiseClone copies the association reference along with the other fields, so Attach
        /// must replace it with a new association for the native copy from hhh8342. Without that
        /// step the clone and the original would share one association, handle and user data.
        /// </summary>
        public unsafe object Clone()
        {
            Node retval = (Node) MemberwiseClone();
            void* copy = MIxsazoAPI_I.hhh8342(GetHandle());
            HAPI.Node.Attach(retval, copy);
            return retval;
        }

        /// <summary>
        /// EvidenceIsEntered, EvidenceIsPropagated and EvidenceToPropagate differ only in the
        /// native query, and each result passes through CheckBoolean.
        /// </summary>
        public unsafe bool EvidenceIsEntered()
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh11568(GetHandle()));
            return retval;
        }

        public unsafe bool EvidenceIsPropagated()
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh16800(GetHandle()));
            return retval;
        }

        public unsafe bool EvidenceToPropagate()
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh6412(GetHandle()));
            return retval;
        }

        /// <summary>
        /// The key is null-checked before the node's handle is read, so a null key is reported as
        /// an argument error even on a node that is not alive.
        /// </summary>
        public unsafe System.String GetAttribute(System.String key)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) key);
            System.String retval = HAPI.ExceptionIxsazo.CheckString(MIxsazoAPI_I.hhh6238(GetHandle(), key));
            return retval;
        }

        /// <summary>
        /// hhh9529 returns a native handle, and the attributes that HAPI.Attribute.hhh8269 produces
        /// from it are added once into a new AttributeList, which is returned through the
        /// interface.
        /// </summary>
        public unsafe HVBA.IAttributeList GetAttributes()
        {
            HVBA.AttributeList attributes;
            HVBA.IAttributeList retval;
            void* handle = MIxsazoAPI_I.hhh9529(GetHandle());
            attributes = new HVBA.AttributeList();
            attributes.AddRange((System.Collections.Generic.IEnumerable<HAPI.Attribute>) HAPI.Attribute.hhh8269(handle));
            retval = attributes;
            return retval;
        }

        /// <summary>
        /// GetChildren, GetParents and GetSource each build a new NodeList around the handle their
        /// native call returns.
        /// </summary>
        public unsafe HAPI.NodeList GetChildren()
        {
            HAPI.NodeList retval = new HAPI.NodeList(MIxsazoAPI_I.hhh16827(GetHandle()));
            return retval;
        }

        /// <summary>
        /// ThrowException() runs after the native read and before the cast. The cast from
        /// MConstraint to NetworkModel.Constraint is numeric, so the two enums must share values.
        /// </summary>
        public unsafe HAPI.NetworkModel.Constraint GetEdgeConstraint(HAPI.Node node)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) node);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(node.IsAlive()));
            HAPI.NetworkModel.Constraint retval;
            MConstraint constraint;
            constraint = MIxsazoAPI_I.hhh10587(GetHandle(), node.GetHandle());
            HAPI.ExceptionIxsazo.ThrowException();
            retval = (HAPI.NetworkModel.Constraint) constraint;
            return retval;
        }

        /// <summary>
        /// Tries the hhh8041 query first, which GetHomeClass also uses, then the hhh14330 query,
        /// which GetHomeDomain uses. Either result is turned into a registered managed object via
        /// hhh7040, MVsVersioning.hhh13626 and hhh17402. If both queries return null,
        /// ExceptionError is thrown.
        /// </summary>
        public unsafe HAPI.NetworkModel GetHome()
        {
            HAPI.NetworkModel retval;
            void* home;
            home = MIxsazoAPI_I.hhh8041(GetHandle());
            if (!(home == null))
            {
                retval = (HAPI.NetworkModel) MVsVersioning.hhh13626(MIxsazoAPI_I.hhh7040(home)).hhh17402();
            }
            else
            {
                home = MIxsazoAPI_I.hhh14330(GetHandle());
                if (!(home == null))
                {
                    retval = (HAPI.NetworkModel) MVsVersioning.hhh13626(MIxsazoAPI_I.hhh7040(home)).hhh17402();
                }
                else
                {
                    throw new HAPI.ExceptionError();
                }
            }
            return retval;
        }

        /// <summary>
        /// Uses the same first query as GetHome but returns null instead of trying the second query
        /// or throwing.
        /// </summary>
        public unsafe HAPI.Class GetHomeClass()
        {
            HAPI.Class retval;
            void* homeClass;
            homeClass = MIxsazoAPI_I.hhh8041(GetHandle());
            if (!(homeClass == null))
            {
                retval = (HAPI.Class) MVsVersioning.hhh13626(MIxsazoAPI_I.hhh7040(homeClass)).hhh17402();
            }
            else
            {
                retval = null;
            }
            return retval;
        }

        /// <summary>
        /// Uses GetHome's second query on its own and returns null when the native result is null.
        /// </summary>
        public unsafe HAPI.Domain GetHomeDomain()
        {
            HAPI.Domain retval;
            void* homeDomain;
            homeDomain = MIxsazoAPI_I.hhh14330(GetHandle());
            if (!(homeDomain == null))
            {
                retval = (HAPI.Domain) MVsVersioning.hhh13626(MIxsazoAPI_I.hhh7040(homeDomain)).hhh17402();
            }
            else
            {
                retval = null;
            }
            return retval;
        }

        /// <summary>
        /// The native result goes straight to FromHandle, so a null result goes through
        /// ThrowException() there, unlike GetMaster, which returns null explicitly.
        /// </summary>
        public unsafe HAPI.Node GetInstance()
        {
            HAPI.Node retval = HAPI.Node.FromHandle(MIxsazoAPI_I.hhh6557(GetHandle()));
            return retval;
        }

        /// <summary>
        /// GetJunctionTree, GetTable and GetModel pass the native handle to the static hhh7856
        /// factory of the matching class.
        /// </summary>
        public unsafe HAPI.JunctionTree GetJunctionTree()
        {
            HAPI.JunctionTree retval = HAPI.JunctionTree.hhh7856(MIxsazoAPI_I.hhh17162(GetHandle()));
            return retval;
        }

        public unsafe System.String GetLabel()
        {
            System.String retval = HAPI.ExceptionIxsazo.CheckString(MIxsazoAPI_I.hhh16278(GetHandle()));
            return retval;
        }

        /// <summary>
        /// A null master handle returns null without calling FromHandle. Any other handle is mapped
        /// to its existing or newly built wrapper.
        /// </summary>
        public unsafe HAPI.Node GetMaster()
        {
            HAPI.Node retval;
            void* master = MIxsazoAPI_I.hhh11469(GetHandle());
            bool isNull = master == null;
            if (!isNull)
            {
                retval = HAPI.Node.FromHandle(master);
            }
            else
            {
                retval = null;
            }
            return retval;
        }

        public unsafe HAPI.NodeList GetParents()
        {
            HAPI.NodeList retval = new HAPI.NodeList(MIxsazoAPI_I.hhh10739(GetHandle()));
            return retval;
        }

        /// <summary>
        /// A null point is rejected before the node's handle is read, and only X and Y are passed
        /// on.
        /// </summary>
        public unsafe void SetPosition(HVBA.IPoint position)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) position);
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh13957(GetHandle(), position.X, position.Y));
        }

        /// <summary>
        /// User data is kept on the association rather than on the wrapper, so a wrapper that
        /// adopts this association through the re-wrapping constructor sees the same object.
        /// </summary>
        public System.Object GetUserData()
        {
            System.Object retval = association.hhh13743();
            return retval;
        }

        public void SetUserData(System.Object data)
        {
            association.hhh17128(data);
        }

        public unsafe HAPI.NodeList GetSource()
        {
            HAPI.NodeList retval = new HAPI.NodeList(MIxsazoAPI_I.hhh12659(GetHandle()));
            return retval;
        }

        /// <summary>
        /// LikelihoodIsEntered and LikelihoodIsPropagated follow the same CheckBoolean pattern as
        /// the evidence queries.
        /// </summary>
        public unsafe bool LikelihoodIsEntered()
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh16583(GetHandle()));
            return retval;
        }

        public unsafe bool LikelihoodIsPropagated()
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh10636(GetHandle()));
            return retval;
        }

        public unsafe void RemoveFromInputs()
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh11206(GetHandle()));
        }

        public unsafe void RemoveFromOutputs()
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh12380(GetHandle()));
        }

        /// <summary>
        /// Uses the same null and liveness checks as AddParent before calling hhh10560 with both
        /// handles.
        /// </summary>
        public unsafe void RemoveParent(HAPI.Node parent)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) parent);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(parent.IsAlive()));
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh10560(GetHandle(), parent.GetHandle()));
        }

        /// <summary>
        /// The argument is checked for null and liveness before either handle is read. An invalid
        /// argument is reported through ThrowArgumentIsNull or ThrowArgumentNotAlive rather than
        /// from GetHandle.
        /// </summary>
        public unsafe void ReverseEdge(HAPI.Node node)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) node);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(node.IsAlive()));
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh8802(GetHandle(), node.GetHandle()));
        }

        /// <summary>
        /// Only the key is checked. The value goes to hhh14346 as given.
        /// </summary>
        public unsafe void SetAttribute(System.String key, System.String value)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull(key == null);
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh14346(GetHandle(), key, value));
        }

        /// <summary>
        /// GetHandle is called first so a node that is not alive throws before the list is
        /// enumerated. The first loop checks every entry for null, so a null entry means nothing is
        /// written. The second loop writes each key and value in order through hhh14346; a native
        /// failure stops the loop, and entries already written stay.
        /// </summary>
        public unsafe void SetAttributes(HVBA.IAttributeList attributes)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) attributes);
            GetHandle();
            foreach (HAPI.Attribute attribute in attributes)
            {
                HAPI.ExceptionIxsazo.ThrowArgumentIsNull(attribute == null);
            }
            foreach (HAPI.Attribute attribute in attributes)
            {
                HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh14346(GetHandle(), attribute.GetKey(), attribute.GetValue()));
            }
        }

        /// <summary>
        /// The constraint is cast numerically to MConstraint, mirroring the cast in
        /// GetEdgeConstraint.
        /// </summary>
        public unsafe void SetEdgeConstraint(HAPI.Node node, HAPI.NetworkModel.Constraint constraint)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) node);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(node.IsAlive()));
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh6755(GetHandle(), node.GetHandle(), (MConstraint) constraint));
        }

        public unsafe void SetLabel(System.String label)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh14748(GetHandle(), label));
        }

        /// <summary>
        /// Both parents are null-checked in one call before either liveness test, because calling
        /// IsAlive on a null reference would throw a NullReferenceException. The short-circuit ||
        /// keeps that order within each check.
        /// </summary>
        public unsafe void SwitchParent(HAPI.Node oldParent, HAPI.Node newParent)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull(oldParent == null || newParent == null);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(oldParent.IsAlive()) || !(newParent.IsAlive()));
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh10931(GetHandle(), oldParent.GetHandle(), newParent.GetHandle()));
        }

        public unsafe HAPI.HModel GetModel()
        {
            HAPI.HModel retval;
            void* model;
            model = MIxsazoAPI_I.hhh8481(GetHandle());
            retval = HAPI.HModel.hhh7856(model);
            return retval;
        }

        public unsafe HAPI.Table GetTable()
        {
            HAPI.Table retval = HAPI.Table.hhh7856(MIxsazoAPI_I.hhh14991(GetHandle()));
            return retval;
        }

        /// <summary>
        /// CreateTemporalClone, GetTemporalClone and GetTemporalMaster all route the native result
        /// through FromHandle, so a handle that already has a wrapper comes back as that same
        /// object.
        /// </summary>
        public unsafe HAPI.Node CreateTemporalClone()
        {
            HAPI.Node retval = HAPI.Node.FromHandle(MIxsazoAPI_I.hhh16916(GetHandle()));
            return retval;
        }

        public unsafe HAPI.Node GetTemporalClone()
        {
            HAPI.Node retval = HAPI.Node.FromHandle(MIxsazoAPI_I.hhh13362(GetHandle()));
            return retval;
        }

        public unsafe HAPI.Node GetTemporalMaster()
        {
            HAPI.Node retval = HAPI.Node.FromHandle(MIxsazoAPI_I.hhh17856(GetHandle()));
            return retval;
        }
    }

    /// <summary>
    /// The network constructor of this base for discrete nodes passes MKind.hhh16158 as the kind,
    /// and GetKind returns H_KIND_DISCRETE as a constant.
    /// </summary>
    [System.Runtime.InteropServices.Guid("f4566487-2e96-7d06-3318-5d9c19471f62")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public abstract class DiscreteNode : HAPI.Node
    {
        public abstract override Node.Category GetCategory();

        internal DiscreteNode(HAPI.NetworkModel network, MNodeKind nodeKind, MSubtype subtype) : base(network, nodeKind, MKind.hhh16158, subtype)
        {
            // Intentionally left blank.
        }

        internal unsafe DiscreteNode(void* handle) : base(handle)
        {
            // Intentionally left blank.
        }

        /// <summary>
        /// After the association is adopted, the first GetHandle call throws
        /// ExceptionObjectNotAlive if that association is not alive. hhh13014 is then called with
        /// the handle, nodeKind and subtype, and its result goes to ThrowException.
        /// </summary>
        internal unsafe DiscreteNode(MAssociation existing, MNodeKind nodeKind, MSubtype subtype) : base(existing)
        {
            GetHandle();
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh13014(GetHandle(), nodeKind, subtype));
        }

        public override Node.Kind GetKind()
        {
            Node.Kind retval = Node.Kind.H_KIND_DISCRETE;
            return retval;
        }

        /// <summary>
        /// Every int argument in this class, whether a state, count, time, size or c, passes
        /// through MIndex.prune before it reaches native code.
        /// </summary>
        public unsafe void EnterFinding(int state, double finding)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh15537(GetHandle(), MIndex.prune(state), finding));
        }

        /// <summary>
        /// The result passes ThrowIfUnderZero before it is returned. GetPropagatedFinding,
        /// GetBelief, GetExpectedUtility, GetEntropy, GetMutualInformation and GetPredictedBelief
        /// do the same.
        /// </summary>
        public unsafe double GetEnteredFinding(int state)
        {
            double retval;
            retval = MIxsazoAPI_I.hhh17045(GetHandle(), MIndex.prune(state));
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        /// <summary>
        /// The raw count is checked as an int, then cast to uint and passed through MIndex.prune to
        /// give the returned int. GetSampledState and GetCaseState follow the same path.
        /// </summary>
        public unsafe int GetNumberOfStates()
        {
            int retval;
            retval = MIxsazoAPI_I.hhh6154(GetHandle());
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return MIndex.prune((uint) retval);
        }

        public unsafe double GetPropagatedFinding(int state)
        {
            double retval;
            retval = MIxsazoAPI_I.hhh8882(GetHandle(), MIndex.prune(state));
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        public unsafe int GetSampledState()
        {
            int retval;
            retval = MIxsazoAPI_I.hhh15780(GetHandle());
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return MIndex.prune((uint) retval);
        }

        /// <summary>
        /// The label is null-checked first. Unlike GetNumberOfStates, the index is returned as
        /// checked, without the uint cast and MIndex.prune.
        /// </summary>
        public unsafe int GetStateIndex(System.String label)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) label);
            int retval;
            retval = MIxsazoAPI_I.hhh12233(GetHandle(), label);
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        public unsafe System.String GetStateLabel(int state)
        {
            System.String retval = HAPI.ExceptionIxsazo.CheckString(MIxsazoAPI_I.hhh11035(GetHandle(), MIndex.prune(state)));
            return retval;
        }

        public unsafe void RetractFindings()
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh17225(GetHandle()));
        }

        public unsafe void SelectState(int state)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh17709(GetHandle(), MIndex.prune(state)));
        }

        public unsafe void SetNumberOfStates(int newNumber)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh15761(GetHandle(), MIndex.prune(newNumber)));
        }

        public unsafe void SetStateLabel(int state, System.String newLabel)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) newLabel);
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh16373(GetHandle(), MIndex.prune(state), newLabel));
        }

        public unsafe double GetBelief(int state)
        {
            double retval;
            retval = MIxsazoAPI_I.hhh15514(GetHandle(), MIndex.prune(state));
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        public unsafe double GetExpectedUtility(int state)
        {
            double retval;
            retval = MIxsazoAPI_I.hhh16150(GetHandle(), MIndex.prune(state));
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        public unsafe double GetEntropy()
        {
            double retval;
            retval = MIxsazoAPI_I.hhh8002(GetHandle());
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        /// <summary>
        /// The other node is checked for null and liveness before its handle is read.
        /// </summary>
        public unsafe double GetMutualInformation(HAPI.DiscreteNode node)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) node);
            HAPI.ExceptionIxsazo.ThrowArgumentNotAlive(!(node.IsAlive()));
            double retval = MIxsazoAPI_I.hhh8328(GetHandle(), node.GetHandle());
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        public unsafe void GenerateTable()
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh9681(GetHandle()));
        }

        /// <summary>
        /// Y is only null-checked here. Its liveness is enforced by its own GetHandle call, which
        /// throws ExceptionObjectNotAlive. x, y and maxSubsetSize are each pruned separately.
        /// </summary>
        public unsafe void ComputeExplanationData(int x, HAPI.DiscreteNode Y, int y, int maxSubsetSize)
        {
            HAPI.ExceptionIxsazo.ThrowArgumentIsNull((System.Object) Y);
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh15384(GetHandle(), MIndex.prune(x), Y.GetHandle(), MIndex.prune(y), MIndex.prune(maxSubsetSize)));
        }

        /// <summary>
        /// Single-node form of the same native call. It passes a null node and 0u in place of the
        /// second node and its state, and prunes only state and maxSubsetSize.
        /// </summary>
        public unsafe void ComputeExplanationData(int state, int maxSubsetSize)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh15384(GetHandle(), MIndex.prune(state), null, 0u, MIndex.prune(maxSubsetSize)));
        }

        public unsafe double GetPredictedBelief(int state, int time)
        {
            double retval;
            retval = MIxsazoAPI_I.hhh14432(GetHandle(), MIndex.prune(state), MIndex.prune(time));
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return retval;
        }

        /// <summary>
        /// SetCaseState, UnsetCase, CaseIsSet and GetCaseState all address the native entry by the
        /// pruned c, and the setters report failure through ThrowException.
        /// </summary>
        public unsafe void SetCaseState(int c, int state)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh7009(GetHandle(), MIndex.prune(c), MIndex.prune(state)));
        }

        public unsafe void UnsetCase(int c)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh6794(GetHandle(), MIndex.prune(c)));
        }

        public unsafe bool CaseIsSet(int c)
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh12247(GetHandle(), MIndex.prune(c)));
            return retval;
        }

        public unsafe int GetCaseState(int c)
        {
            int retval;
            retval = MIxsazoAPI_I.hhh16044(GetHandle(), MIndex.prune(c));
            HAPI.ExceptionIxsazo.ThrowIfUnderZero(retval);
            return MIndex.prune((uint) retval);
        }
    }

    /// <summary>
    /// Both the creating and the adopting constructors fix the native node kind to
    /// MNodeKind.hhh15142, and GetCategory reports H_CATEGORY_CHANCE.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("d00c243d-9840-3164-298d-68d7fc32e7ee")]
    public abstract class DiscreteChanceNode : HAPI.DiscreteNode
    {
        internal DiscreteChanceNode(HAPI.NetworkModel network, MSubtype subtype) : base(network, MNodeKind.hhh15142, subtype)
        {
            // Intentionally left blank.
        }

        internal unsafe DiscreteChanceNode(void* handle) : base(handle)
        {
            // Intentionally left blank.
        }

        internal DiscreteChanceNode(MAssociation existing, MSubtype subtype) : base(existing, MNodeKind.hhh15142, subtype)
        {
            // Intentionally left blank.
        }

        public override Node.Category GetCategory()
        {
            Node.Category retval = Node.Category.H_CATEGORY_CHANCE;
            return retval;
        }

        /// <summary>
        /// HasExperienceTable and HasFadingTable answer through CheckBoolean. The matching getters
        /// wrap the native table handle with Table.hhh7856.
        /// </summary>
        public unsafe bool HasExperienceTable()
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh12557(GetHandle()));
            return retval;
        }

        public unsafe HAPI.Table GetExperienceTable()
        {
            HAPI.Table retval = HAPI.Table.hhh7856(MIxsazoAPI_I.hhh11435(GetHandle()));
            return retval;
        }

        public unsafe bool HasFadingTable()
        {
            bool retval = HAPI.ExceptionIxsazo.CheckBoolean(MIxsazoAPI_I.hhh15744(GetHandle()));
            return retval;
        }

        public unsafe HAPI.Table GetFadingTable()
        {
            HAPI.Table retval = HAPI.Table.hhh7856(MIxsazoAPI_I.hhh12505(GetHandle()));
            return retval;
        }

        public unsafe void ComputeSensitivityData(int state)
        {
            HAPI.ExceptionIxsazo.ThrowException(MIxsazoAPI_I.hhh13845(GetHandle(), MIndex.prune(state)));
        }
    }

    /// <summary>
    /// Concrete boolean discrete chance node with three constructors. One creates a node in a
    /// network with subtype hhh15226. Another adopts a DiscreteNode's association, moving that
    /// node's handle into this wrapper before hhh13014 runs. The third wraps a raw handle for
    /// FromHandle.
    /// </summary>
    [System.Runtime.InteropServices.Guid("a50cb814-c499-e224-ee45-068e760f86cc")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class BooleanDCNode : HAPI.DiscreteChanceNode
    {
        internal BooleanDCNode(HAPI.NetworkModel belongsTo) : base(belongsTo, MSubtype.hhh15226)
        {
            // Intentionally left blank.
        }

        internal BooleanDCNode(HAPI.DiscreteNode node) : base(node.association, MSubtype.hhh15226)
        {
            // Intentionally left blank.
        }

        internal unsafe BooleanDCNode(void* handle) : base(handle)
        {
            // Intentionally left blank.
        }
    }

    /// <summary>
    /// Both the creating and the adopting constructors fix the native node kind to
    /// MNodeKind.hhh16593, and GetCategory reports H_CATEGORY_DECISION.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("9c8534da-e01e-90bc-b3de-193b000718a9")]
    public abstract class DiscreteDecisionNode : HAPI.DiscreteNode
    {
        internal DiscreteDecisionNode(HAPI.NetworkModel network, MSubtype subtype) : base(network, MNodeKind.hhh16593, subtype)
        {
            // Intentionally left blank.
        }

        internal unsafe DiscreteDecisionNode(void* handle) : base(handle)
        {
            // Intentionally left blank.
        }

        internal DiscreteDecisionNode(MAssociation existing, MSubtype subtype) : base(existing, MNodeKind.hhh16593, subtype)
        {
            // Intentionally left blank.
        }

        public override Node.Category GetCategory()
        {
            Node.Category retval = Node.Category.H_CATEGORY_DECISION;
            return retval;
        }

        /// <summary>
        /// GetRequisiteParents and GetRequisiteAncestors each wrap their native list handle in a
        /// new NodeList.
        /// </summary>
        public unsafe HAPI.NodeList GetRequisiteParents()
        {
            HAPI.NodeList retval = new HAPI.NodeList(MIxsazoAPI_I.hhh16540(GetHandle()));
            return retval;
        }

        public unsafe HAPI.NodeList GetRequisiteAncestors()
        {
            HAPI.NodeList retval = new HAPI.NodeList(MIxsazoAPI_I.hhh15438(GetHandle()));
            return retval;
        }
    }

    /// <summary>
    /// Decision counterpart of BooleanDCNode, with the same three constructors and the subtype
    /// hhh15226.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("58e4b30e-53a0-d890-3a18-293739987870")]
    public class BooleanDDNode : HAPI.DiscreteDecisionNode
    {
        internal BooleanDDNode(HAPI.NetworkModel belongsTo) : base(belongsTo, MSubtype.hhh15226)
        {
            // Intentionally left blank.
        }

        internal BooleanDDNode(HAPI.DiscreteNode node) : base(node.association, MSubtype.hhh15226)
        {
            // Intentionally left blank.
        }

        internal unsafe BooleanDDNode(void* handle) : base(handle)
        {
            // Intentionally left blank.
        }
    }

    /// <summary>
    /// Both the creating and the adopting constructors fix the native node kind to
    /// MNodeKind.hhh7090, and GetCategory reports H_CATEGORY_FUNCTION.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("aff781cf-9ba7-c861-fcc8-c2540f81847b")]
    public abstract class DiscreteFunctionNode : HAPI.DiscreteNode
    {
        internal DiscreteFunctionNode(HAPI.NetworkModel network, MSubtype subtype) : base(network, MNodeKind.hhh7090, subtype)
        {
            // Intentionally left blank.
        }

        internal unsafe DiscreteFunctionNode(void* handle) : base(handle)
        {
            // Intentionally left blank.
        }

        internal DiscreteFunctionNode(MAssociation existing, MSubtype subtype) : base(existing, MNodeKind.hhh7090, subtype)
        {
            // Intentionally left blank.
        }

        public override Node.Category GetCategory()
        {
            Node.Category retval = Node.Category.H_CATEGORY_FUNCTION;
            return retval;
        }
    }

    /// <summary>
    /// Same three constructors as the other boolean nodes, but the adopting one accepts only a
    /// DiscreteFunctionNode, whereas the chance and decision variants accept any DiscreteNode.
    /// </summary>
    [System.Runtime.InteropServices.Guid("3166e521-4081-e70d-ee18-bc7b7d41ec25")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class BooleanDFNode : HAPI.DiscreteFunctionNode
    {
        internal BooleanDFNode(HAPI.NetworkModel belongsTo) : base(belongsTo, MSubtype.hhh15226)
        {
            // Intentionally left blank.
        }

        internal BooleanDFNode(HAPI.DiscreteFunctionNode node) : base(node.association, MSubtype.hhh15226)
        {
            // Intentionally left blank.
        }

        internal unsafe BooleanDFNode(void* handle) : base(handle)
        {
            // Intentionally left blank.
        }
    }

    /// <summary>
    /// Abstract base for expressions built from a constant. Its protected constructor only chains
    /// to Expression.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("aae1a270-0453-09fd-463e-42a0a337c732")]
    public abstract class ConstantExpression : HAPI.Expression
    {
        protected ConstantExpression() : base()
        {
            // Intentionally left blank.
        }
    }

    /// <summary>
    /// Holds its boolean in a managed field. The native expression is made from that field only
    /// when hhh15235 is called.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("fe31bdaa-4e18-811b-4386-60cb5f75cc11")]
    public class BooleanExpression : HAPI.ConstantExpression
    {
        internal bool value;

        internal BooleanExpression(bool boolean) : base()
        {
            value = boolean;
        }

        public bool GetBoolean()
        {
            bool retval = value;
            return retval;
        }

        public override Expression.Operator GetOperator()
        {
            Expression.Operator retval = Expression.Operator.H_OPERATOR_BOOLEAN;
            return retval;
        }

        /// <summary>
        /// Converts the flag to 1 or 0 for hhh13812 and throws if the native call returns null.
        /// Each call makes its own native call from the current value.
        /// </summary>
        internal override unsafe void* hhh15235()
        {
            int val;
            val = value ? 1 : 0;
            void* expression = MIxsazoAPI_I.hhh13812(val);
            HAPI.ExceptionIxsazo.ThrowIfNull(expression);
            void* retval = expression;
            return retval;
        }
    }
}
