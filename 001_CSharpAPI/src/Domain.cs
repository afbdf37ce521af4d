/*
 * Wraps a native domain so that managed code can build, compile, propagate evidence in, learn from
 * and save a network through NativeApi.DomainApi. Each constructor and Clone follow the same
 * sequence: obtain a native pointer, reject null, wrap it in an Interop.ObjectHandle tied to the
 * managed object, then register that handle in Interop.HandleRegistry and store the returned
 * number as the native domain's user data. Most other methods forward GetHandle() and converted
 * arguments to one native call and pass the outcome to an ExceptionIxsazo check: status codes to
 * ThrowException, numbers to ThrowIfUnderZero, flags to CheckBoolean. Enum arguments reach native
 * code either through the toC helpers or by a direct cast.
 */
using HAPI;
using System.Collections.Generic;
using System;

namespace HAPI {
    public unsafe class Domain : NetworkModel, System.ICloneable
    {
        /// <summary>
        /// Managed equilibrium choices; their numbers are never sent as they are, because toC maps
        /// them to the C enum by name.
        /// </summary>
        public enum Equilibrium
        {
            H_EQUILIBRIUM_NONE = 10,
            H_EQUILIBRIUM_SUM = 11,
            H_EQUILIBRIUM_MAX = 12
        }

        /// <summary>
        /// Managed evidence modes; like Equilibrium, they reach native code only through toC.
        /// </summary>
        public enum EvidenceMode
        {
            H_EVIDENCE_MODE_NORMAL = 20,
            H_EVIDENCE_MODE_FAST_RETRACTION = 21
        }

        /// <summary>
        /// Triangulation heuristics; unlike the other two enums these are cast straight to
        /// Interop.CTypes.TriangulationMethod by numeric value, so the numbers here are what the
        /// native call receives.
        /// </summary>
        public enum TriangulationMethod
        {
            H_TM_CLIQUE_SIZE = 15,
            H_TM_CLIQUE_WEIGHT = 16,
            H_TM_FILL_IN_SIZE = 17,
            H_TM_FILL_IN_WEIGHT = 18,
            H_TM_TOTAL_WEIGHT = 19,
            H_TM_BEST_GREEDY = 20
        }

        /// <summary>
        /// Maps by name: SUM and MAX have their own C values, and everything else, including NONE
        /// and an out-of-range cast such as (Equilibrium)99, becomes H_C_EQUILIBRIUM_NONE.
        /// </summary>
        internal static Interop.CTypes.Equilibrium toC (Domain.Equilibrium eq) 
        {
            switch (eq) {
                case Domain.Equilibrium.H_EQUILIBRIUM_SUM:
                    return Interop.CTypes.Equilibrium.H_C_EQUILIBRIUM_SUM;
                case Domain.Equilibrium.H_EQUILIBRIUM_MAX:
                    return Interop.CTypes.Equilibrium.H_C_EQUILIBRIUM_MAX;
                default:
                    return Interop.CTypes.Equilibrium.H_C_EQUILIBRIUM_NONE;
            }
        }
        internal static Interop.CTypes.EvidenceMode toC (Domain.EvidenceMode mode) 
        {
            // Only NORMAL maps to the normal C mode; any other value, FAST_RETRACTION or an
            // out-of-range cast such as (EvidenceMode)0, selects fast retraction.
            return (mode != Domain.EvidenceMode.H_EVIDENCE_MODE_NORMAL) ?
                Interop.CTypes.EvidenceMode.H_C_EVIDENCE_MODE_FAST_RETRACTION :
                Interop.CTypes.EvidenceMode.H_C_EVIDENCE_MODE_NORMAL;
        }

        /// <summary>
        /// Node count of the latest FindMAPConfigurations call that got past its native status
        /// check; it stays 0 until then and is copied into clones by MemberwiseClone.
        /// </summary>
        private uint mapConfigurationNodeCount = 0;

        /// <summary>
        /// Creates an empty native domain. objectHandle is assigned before GetHandle() is used for
        /// SetUserData, and the registry number stored as user data links the native domain to this
        /// wrapper.
        /// </summary>
        public Domain() 
        {
            void*  ptr0 = NativeApi.DomainApi.NewDomain();
            
            ExceptionIxsazo.ThrowIfNull(ptr0);
            
            objectHandle = new Interop.ObjectHandle(this, ptr0);
            
            NativeApi.DomainApi.SetUserData(GetHandle(), Interop.HandleRegistry.Register(objectHandle));
        }
        
        /// <summary>
        /// Builds a domain from a class; the class must be non-null and alive before its handle is
        /// read.
        /// </summary>
        public Domain(Class cls) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(cls);
            
            // The argument is the negated liveness flag, so true here means the class is no longer
            // alive.
            ExceptionIxsazo.ThrowArgumentNotAlive(!cls.IsAlive());
            void*  ptr0 = NativeApi.DomainApi.CreateDomainFromClass(cls.GetHandle());
            
            ExceptionIxsazo.ThrowIfNull(ptr0);
            
            objectHandle = new Interop.ObjectHandle(this, ptr0);
            
            NativeApi.DomainApi.SetUserData(GetHandle(), Interop.HandleRegistry.Register(objectHandle));
        }
        
        
        /// <summary>
        /// Creates a time-sliced domain through CreateDbnDomain; numberOfSlices is passed as it is,
        /// without the UIntConverter.prune step that most uint arguments in this class get.
        /// </summary>
        public Domain(Class cls, uint numberOfSlices) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(cls);
            
            ExceptionIxsazo.ThrowArgumentNotAlive(!cls.IsAlive());
            void*  ptr0 = NativeApi.DomainApi.CreateDbnDomain(cls.GetHandle(), numberOfSlices);
            
            ExceptionIxsazo.ThrowIfNull(ptr0);
            
            objectHandle = new Interop.ObjectHandle(this, ptr0);
            
            NativeApi.DomainApi.SetUserData(GetHandle(), Interop.HandleRegistry.Register(objectHandle));
        }
        
        /// <summary>
        /// Loads a domain from a file. Only the file name is checked, so a null password reaches
        /// LoadDomain unchanged, which the one-argument constructor depends on.
        /// </summary>
        public Domain(string hkbFileName, string password) 
        {
            // This overload takes a condition, so the check fires exactly when hkbFileName is
            // null.
            ExceptionIxsazo.ThrowArgumentIsNull(hkbFileName == null);
            void* ptr0 = NativeApi.DomainApi.LoadDomain(hkbFileName, password);
            
            ExceptionIxsazo.ThrowIfNull(ptr0);
            
            objectHandle = new Interop.ObjectHandle(this, ptr0);
            
            NativeApi.DomainApi.SetUserData(GetHandle(), Interop.HandleRegistry.Register(objectHandle));
        }
        
        /// <summary>
        /// Delegates with a null password; the cast makes the call resolve to the (string, string)
        /// constructor instead of being ambiguous with the (string, ParseListener) one.
        /// </summary>
        public Domain (string hkbFileName)
            : this(hkbFileName, (string) null) 
        {
        }  
        
        /// <summary>
        /// Parses a domain from a text or file name; errors reach the listener through a native
        /// callback built by ParseListenerBridge, and both arguments are required.
        /// </summary>
        public Domain(string netStringOrFileName, ParseListener parseListener) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(netStringOrFileName);
            
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            void*  ptr0 = null;
            
            Interop.ParseErrorCallback ptr1 = ParseListenerBridge.GetParseErrorCallback(parseListener);
            
            ptr0 = NativeApi.DomainApi.ParseDomain(netStringOrFileName, ptr1);
            
            ExceptionIxsazo.ThrowIfNull(ptr0);
            
            objectHandle = new Interop.ObjectHandle(this, ptr0);
            
            // Same registration as the other constructors, split into two statements; the number
            // is stored as the native domain's user data.
            int ptr2 = Interop.HandleRegistry.Register(objectHandle);
            
            NativeApi.DomainApi.SetUserData(GetHandle(), ptr2);
        }
        
        /// <summary>
        /// Deletes the native domain; the status code is checked like that of every other void
        /// operation here.
        /// </summary>
        public override void Delete() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Delete(GetHandle()));
        }
        
        
        public void Adapt() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Adapt(GetHandle()));
        }
        
        
        /// <summary>
        /// Passes epsilon to the native call and returns its result once ThrowIfUnderZero has
        /// accepted it.
        /// </summary>
        public double Approximate(double epsilon) 
        {
            double result = NativeApi.DomainApi.Approximate(GetHandle(), epsilon);
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            return ((double )result);
       }
        
        public bool CgEvidenceIsPropagated() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.CgEvidenceIsPropagated(GetHandle()));
        }
        
        public object Clone() 
        {
            
            // MemberwiseClone copies every field, objectHandle included, so at this point the
            // clone still refers to this domain's native object.
            Domain clone = (Domain) this.MemberwiseClone();
            void*  ptr0 = NativeApi.DomainApi.Clone(GetHandle());
            
            ExceptionIxsazo.ThrowIfNull(ptr0);
            
            // Replaces the copied handle with one wrapping the native copy, so the two wrappers no
            // longer share a native domain.
            clone.objectHandle = new Interop.ObjectHandle(clone, ptr0);
            
            // The clone gets its own registry entry, so each native domain carries its own user
            // data number.
            NativeApi.DomainApi.SetUserData(clone.GetHandle(), Interop.HandleRegistry.Register(clone.objectHandle));
            return clone;
        }
        
        /// <summary>
        /// Compiles in a single native call; Compile(method) calls it after its own triangulation
        /// step.
        /// </summary>
        public void Compile() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Compile(GetHandle()));
        }
        
        public void Triangulate(Domain.TriangulationMethod method) 
        {
            // The managed enum is cast to the C type by value rather than going through a toC
            // helper.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Triangulate(GetHandle(), ((Interop.CTypes.TriangulationMethod) method)));
        }
        
        public void Triangulate(NodeList order) 
        {
            // Triangulates using the caller's elimination order, converted with ToNativeList.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.TriangulateWithOrder(GetHandle(), order.ToNativeList()));
        }
        
        /// <summary>
        /// Triangulates with the chosen method, then compiles. If Compile throws, Uncompile runs
        /// before the same exception is rethrown; an exception from Triangulate itself propagates
        /// without that step.
        /// </summary>
        public void Compile(Domain.TriangulationMethod method) 
        {
            Triangulate(method);
            
            try {
                Compile();
            } catch(ExceptionIxsazo e) {
                Uncompile();
                throw e;
            }
        }
        
        /// <summary>
        /// The parameterless form triangulates with H_TM_BEST_GREEDY.
        /// </summary>
        public void Triangulate() 
        {
            Triangulate(
                 Domain.TriangulationMethod.H_TM_BEST_GREEDY);
        }
        
        public double Compress() 
        {
            // The compression result is returned only once ThrowIfUnderZero has accepted it.
            double result = NativeApi.DomainApi.Compress(GetHandle());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value =  result;
            return value;
        }
        
        
        public void EnterCase(uint caseIndex) 
        {
            // caseIndex goes through UIntConverter.prune before the native call, as do the case
            // indices, counts and levels in the methods below.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.EnterCase(GetHandle(), UIntConverter.prune(caseIndex)));
        }
        
        public bool EquilibriumIs(Domain.Equilibrium equilibrium) 
        {
            // The equilibrium passes through toC, so asking about NONE and about an out-of-range
            // value gives the same answer.
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.EquilibriumIs(GetHandle(), toC(equilibrium)));
        }
        
        
        public bool EvidenceIsPropagated() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.EvidenceIsPropagated(GetHandle()));
        }
        
        
        
        public bool EvidenceModeIs(Domain.EvidenceMode evidenceMode) 
        {
            // Via toC, any mode other than NORMAL is queried as fast retraction.
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.EvidenceModeIs(GetHandle(), toC(evidenceMode)));
        }
        
        
        
        public bool EvidenceToPropagate() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.EvidenceToPropagate(GetHandle()));
        }
        
        
        
        /// <summary>
        /// A double getter checked differently: the parameterless ThrowException() runs after the
        /// native call instead of a test on the value. GetBIC, GetApproximationConstant, the three
        /// log-likelihood getters and GetExpectedUtility follow the same pattern.
        /// </summary>
        public double GetAIC() 
        {
            double ret = NativeApi.DomainApi.GetAIC(GetHandle());
                        ExceptionIxsazo.ThrowException();
            double value = ((double )ret);
            return value;
            
        }
        
        
        
        public double GetBIC() 
        {
            double ret = NativeApi.DomainApi.GetBIC(GetHandle());
                        ExceptionIxsazo.ThrowException();
            double value = ((double )ret);
            return value;
            
        }
        
        
        
        public double GetApproximationConstant() 
        {
            double ret = NativeApi.DomainApi.GetApproximationConstant(GetHandle());
                        ExceptionIxsazo.ThrowException();
            double value = ((double )ret);
            return value;
            
        }
        
        
        
        public double GetCaseCount(uint caseIndex) 
        {
            // Reads the count stored for one case; the value passes ThrowIfUnderZero before being
            // returned.
            double result = NativeApi.DomainApi.GetCaseCount(GetHandle(), UIntConverter.prune(caseIndex));
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value = result;
            return value;
        }
        
        
        /// <summary>
        /// The native int is checked, cast to uint and pruned; a native result of 4 comes back as
        /// 4.
        /// </summary>
        public uint GetConcurrencyLevel() 
        {
            int result = NativeApi.DomainApi.GetConcurrencyLevel(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        public double GetConflict() 
        {
            double result = NativeApi.DomainApi.GetConflict(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value = result;
            return value;
        }
        
        
        
        /// <summary>
        /// All three lists are required; the single flag passed to ThrowArgumentIsNull is true if
        /// any of them is null.
        /// </summary>
        public NodeList GetDConnectedNodes(NodeList source, NodeList hard, NodeList soft) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null || soft == null);
            
            NodeList nodes =  new NodeList(NativeApi.DomainApi.GetDConnectedNodes(GetHandle(), source.ToNativeList(), hard.ToNativeList(), 
                                               soft.ToNativeList()));
            return nodes;
        }
        
        
        
        /// <summary>
        /// Two-list form: a new empty handle list is passed as the soft argument, so only source
        /// and hard are used.
        /// </summary>
        public NodeList GetDConnectedNodes(NodeList source, NodeList hard) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null);
            
            List<Interop.ObjectHandle> soft = new List<Interop.ObjectHandle>();
            
            NodeList nodes =  new NodeList(NativeApi.DomainApi.GetDConnectedNodes(
                                               GetHandle(), 
                                               source.ToNativeList(), 
                                               hard.ToNativeList(),
                                               soft));
            return nodes;
        }
        
        
        
        public NodeList GetDSeparatedNodes(NodeList source, NodeList hard, NodeList soft) 
        {
            // Same argument rule as GetDConnectedNodes: one flag covers all three null tests.
            ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null || soft == null);
            
            NodeList nodes =  new NodeList(NativeApi.DomainApi.GetDSeparatedNodes(GetHandle(), source.ToNativeList(), hard.ToNativeList(), 
                                               soft.ToNativeList()));
            return nodes;
        }
        
        
        /// <summary>
        /// Two-list form of the query above, with an empty list passed as the soft argument.
        /// </summary>
        public NodeList GetDSeparatedNodes(NodeList source, NodeList hard) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null);
            
            List<Interop.ObjectHandle> soft = new List<Interop.ObjectHandle>();
            
            NodeList nodes =  new NodeList(NativeApi.DomainApi.GetDSeparatedNodes(
                                               GetHandle(), 
                                               source.ToNativeList(), 
                                               hard.ToNativeList(),
                                               soft));
            return nodes;
        }
        
        
        public NodeList GetEliminationOrder() 
        {
            // Wraps the native node list holding the elimination order in a NodeList.
            NodeList nodes =  new NodeList(NativeApi.DomainApi.GetEliminationOrder(GetHandle()));
            return nodes;
        }
        
        
        
        public uint GetGrainSize() 
        {
            // Same int-to-uint conversion as GetConcurrencyLevel.
            int result = NativeApi.DomainApi.GetGrainSize(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune(
                                          (uint)result);
            return value;
        }
        
        
        
        public JunctionTreeList GetJunctionTrees() 
        {
            // The native junction tree list pointer is handed to the JunctionTreeList constructor
            // as it is.
            void*  ptr0 = NativeApi.DomainApi.GetJunctionTrees(GetHandle());
            
            JunctionTreeList trees =  new JunctionTreeList(ptr0);
            return trees;
        }
        
        public double GetLogLikelihood() 
        {
            double ret = NativeApi.DomainApi.GetLogLikelihood(GetHandle());
                        ExceptionIxsazo.ThrowException();
            double value = ((double )ret);
            return value;
        }
        
        
        
        public double GetLogLikelihoodTolerance() 
        {
            double ret = NativeApi.DomainApi.GetLogLikelihoodTolerance(GetHandle());
                        ExceptionIxsazo.ThrowException();
            double value = ((double )ret);
            return value;
        }
        
        
        public double GetLogNormalizationConstant() 
        {
            double ret = NativeApi.DomainApi.GetLogNormalizationConstant(GetHandle());
                        ExceptionIxsazo.ThrowException();
            double value = ((double )ret);
            return value;
        }
        
        
        
        /// <summary>
        /// nodes must be non-null; the native table returned for them is wrapped by
        /// Table.FromPointer.
        /// </summary>
        public Table GetMarginal(NodeList nodes) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(nodes);
            
            Table table =  Table.FromPointer(NativeApi.DomainApi.GetMarginal(GetHandle(), nodes.ToNativeList()));
            return table;
        }
        
        
        
        public uint GetMaxNumberOfEMIterations() 
        {
            // Checked, cast and pruned like the other uint getters.
            int result = NativeApi.DomainApi.GetMaxNumberOfEMIterations(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        public uint GetMaxNumberOfSeparators() 
        {
            int result = NativeApi.DomainApi.GetMaxNumberOfSeparators(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune(
                                          (uint)result);
            return value;
        }
        
        
        
        public double GetNormalDeviate(double mean, double variance) 
        {
            double result = NativeApi.DomainApi.GetNormalDeviate(GetHandle(), mean, variance);
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value = result;
            return value;
        }
        
        
        
        public double GetNormalizationConstant() 
        {
            double result = NativeApi.DomainApi.GetNormalizationConstant(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value = result;
            return value;
        }
        
        
        public uint GetNumberOfCases() 
        {
            int result = NativeApi.DomainApi.GetNumberOfCases(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        public double GetSignificanceLevel() 
        {
            double result = NativeApi.DomainApi.GetSignificanceLevel(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            return result;
        }
        
        
        
        /// <summary>
        /// Passes the caller's node order to the native domain, converted with ToNativeList.
        /// </summary>
        public void SetInitialTriangulation(NodeList order) 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SetInitialTriangulation(GetHandle(), order.ToNativeList()));
        }
        
        
        
        public void SetMaxSeparatorSize(uint size) 
        {
            
            bool valid = (size >= 0);
            
            if (!valid) {
                throw new ExceptionUsage("Maximum separator size must be " 
                + "nonnegative");
            }
            
            // The size is pruned before it reaches the native setter, and the returned status is
            // checked.
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetMaxSeparatorSize(GetHandle(), UIntConverter.prune(size)));
        }
        
        public uint GetMaxSeparatorSize() 
        {
            // Reads the native limit and converts it the same way as the other uint getters.
            int result = NativeApi.DomainApi.GetMaxSeparatorSize(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune(
                                          (uint)result);
            return value;
        }
        
        
        public double GetUniformDeviate() 
        {
            // Returns the native value once ThrowIfUnderZero has accepted it.
            double result = NativeApi.DomainApi.GetUniformDeviate(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value = result;
            return value;
        }
        
        
        
        /// <summary>
        /// Forwards to the native Initialize and checks its status.
        /// </summary>
        public void Initialize() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Initialize(GetHandle()));
        }
        
        
        /// <summary>
        /// Status flags like this one are read through CheckBoolean.
        /// </summary>
        public bool IsCompiled() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.IsCompiled(GetHandle()));
        }
        
        
        public bool IsCompressed() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.IsCompressed(GetHandle()));
        }
        
        
        public void LearnClassTables() 
        {
            // Learning operations take no arguments here; the native call does the work and its
            // status is checked.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.LearnClassTables(GetHandle()));
        }
        
        
        
        public void LearnStructure() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.LearnStructure(GetHandle()));
        }
        
        
        public void LearnTreeStructure(Node root, Node target) 
        {
            // Both nodes are converted with Node.GetPointer; the shorter overloads below pass null
            // for the nodes they omit.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.LearnTreeStructure(GetHandle(), Node.GetPointer(root), 
                                          Node.GetPointer(target)));
        }
        
        
        public void LearnTreeStructure(Node root) 
        {
            // Same native call with a null target.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.LearnTreeStructure(GetHandle(), Node.GetPointer(root), 
                                          null));
        }
        
        
        public void LearnTreeStructure() 
        {
            // Same native call with neither root nor target.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.LearnTreeStructure(GetHandle(), 
                                          null, 
                                          null));
        }
        
        
        public void LearnHNBStructure(Node target) 
        {
            // The target node is converted with Node.GetPointer before the native call.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.LearnHNBStructure(GetHandle(), 
                                          Node.GetPointer(target)));
        }
        
        
        public void FineTuneNBTables(Node target) 
        {
            // Fine-tunes with respect to the given target node; the status is checked.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.FineTuneNBTables(GetHandle(), 
                                          Node.GetPointer(target)));
        }
        
        
        
        public void SetNBFineTuneLearningRate(double learningRate) 
        {
            // The learning rate is passed unchanged; any range check is left to the native call.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SetNBFineTuneLearningRate(GetHandle(), learningRate));
        }
        
        
        public double GetNBFineTuneLearningRate() 
        {
            // Returns the stored learning rate once ThrowIfUnderZero has accepted it.
            double result = NativeApi.DomainApi.GetNBFineTuneLearningRate(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value = result;
            return value;
        }
        
        
        
        public void SetNBFineTuneIterationsLimit(uint limit) 
        {
            
            // Zero is rejected with ExceptionUsage before any native call; a limit of 1 or more is
            // pruned and passed on.
            bool valid = (limit != 0);
            
            if (!valid) {
                throw new ExceptionUsage("NB fine-tune iterations-limit must " 
                + "be positive");
            }
            
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetNBFineTuneIterationsLimit(GetHandle(), UIntConverter.prune(limit)));
        }
        
        
        public uint GetNBFineTuneIterationsLimit() 
        {
            // Converted like the other uint getters.
            int result = NativeApi.DomainApi.GetNBFineTuneIterationsLimit(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        public void LearnTables() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.LearnTables(GetHandle()));
        }
        
        
        public void SetEMConcurrencyLevel(uint level) 
        {
            // The level is pruned before the native setter.
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetEMConcurrencyLevel(GetHandle(), UIntConverter.prune(level)));
        }
        
        
        public uint GetEMConcurrencyLevel() 
        {
            int result = NativeApi.DomainApi.GetEMConcurrencyLevel(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        private bool LikelihoodIsPropagated() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.LikelihoodIsPropagated(GetHandle()));
        }
        
        
        
        public uint NewCase() 
        {
            // The native result is checked and returned as a uint.
            int result = NativeApi.DomainApi.NewCase(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value =  UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        /// <summary>
        /// Both arguments are required; parse errors are reported through the listener's callback
        /// from ParseListenerBridge.
        /// </summary>
        public void ParseCase(string fileName, ParseListener parseListener) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            
            Interop.ParseErrorCallback ptr1 = ParseListenerBridge.GetParseErrorCallback(parseListener);
            
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.ParseCase(GetHandle(), fileName, ptr1));
        }
        
        
        /// <summary>
        /// Same pattern as ParseCase, with the file handed to ParseCases.
        /// </summary>
        public void ParseCases(string fileName, ParseListener parseListener) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            
            Interop.ParseErrorCallback ptr1 = ParseListenerBridge.GetParseErrorCallback(parseListener);
            
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.ParseCases(GetHandle(), fileName, ptr1));
        }
        
        
        public void Propagate(Domain.Equilibrium equilibrium, 
                              Domain.EvidenceMode evidenceMode) 
        {
            // Both enums pass through toC, so an out-of-range equilibrium propagates as NONE and
            // any non-NORMAL mode as fast retraction.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Propagate(GetHandle(), toC(equilibrium), toC(evidenceMode)));
        }
        
        
        
        public void ResetInferenceEngine() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.ResetInferenceEngine(GetHandle()));
        }
        
        
        
        /// <summary>
        /// Forwards to the native call and checks its status.
        /// </summary>
        public void RetractFindings() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.RetractFindings(GetHandle()));
        }
        
        
        /// <summary>
        /// Single-argument form passes false as the final argument, while the password overload
        /// passes true with the caller's password.
        /// </summary>
        public void SaveAsKB(string fileName) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SaveAsKB(GetHandle(), fileName, 
                                          "", false));
        }
        
        
        
        public void SaveAsKB(string fileName, string password) 
        {
            // File name and password must both be non-null; one flag covers both tests.
            ExceptionIxsazo.ThrowArgumentIsNull(fileName == null || password == null);
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SaveAsKB(GetHandle(), fileName, password, true));
        }
        
        
        
        public void SaveCase(string fileName) 
        {
            // Only the file name is checked before the native save.
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SaveCase(GetHandle(), fileName));
        }
        
        
        
        public void SaveToMemory() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SaveToMemory(GetHandle()));
        }
        
        
        /// <summary>
        /// The seed goes to the native call unchanged, without prune.
        /// </summary>
        public void SeedRandom(uint seed) 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SeedRandom(GetHandle(), seed));
        }
        
        
        public void SetCaseCount(uint caseIndex, double caseCount) 
        {
            // The case index is pruned; the count is passed unchanged.
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetCaseCount(GetHandle(), UIntConverter.prune(caseIndex), 
                                caseCount));
        }
        
        
        public void SetConcurrencyLevel(uint level) 
        {
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetConcurrencyLevel(GetHandle(), UIntConverter.prune(level)));
        }
        
        public void SetGrainSize(uint size) 
        {
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetGrainSize(GetHandle(), UIntConverter.prune(size)));
        }
        
        public void SetLogLikelihoodTolerance(double tolerance) 
        {
            // The tolerance is passed unchanged.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SetLogLikelihoodTolerance(GetHandle(), tolerance));
        }
        
        
        
        public void SetMaxNumberOfEMIterations(uint count) 
        {
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetMaxNumberOfEMIterations(GetHandle(), UIntConverter.prune(count)));
        }
        
        
        public void SetMaxNumberOfSeparators(uint count) 
        {
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetMaxNumberOfSeparators(GetHandle(), UIntConverter.prune(count)));
        }
        
        
        
        /// <summary>
        /// The count is pruned before the native call.
        /// </summary>
        public void SetNumberOfCases(uint count) 
        {
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.SetNumberOfCases(GetHandle(), UIntConverter.prune(count)));
        }
        
        
        public void SetSignificanceLevel(double probability) 
        {
            // The probability is passed unchanged; any range check is left to the native call.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.SetSignificanceLevel(GetHandle(), probability));
        }
        
        
        public void Simulate() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Simulate(GetHandle()));
        }
        
        
        public bool TablesToPropagate() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.TablesToPropagate(GetHandle()));
        }
        
        
        /// <summary>
        /// Also used by Compile(method) to undo a failed compile before rethrowing.
        /// </summary>
        public void Uncompile() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.Uncompile(GetHandle()));
        }
        
        public bool IsTriangulated() 
        {
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.IsTriangulated(GetHandle()));
        }
        
        
        public bool IsTriangulatedForBK() 
        {
            // Flag read through CheckBoolean, like IsTriangulated.
            return ExceptionIxsazo.CheckBoolean(NativeApi.DomainApi.IsTriangulatedForBK(GetHandle()));
        }
        
        
        /// <summary>
        /// Without an argument the native GetSensitivitySet is used; the overload below selects by
        /// a pruned output index.
        /// </summary>
        public NodeList GetSensitivitySet() 
        {
            NodeList nodes =  new NodeList(NativeApi.DomainApi.GetSensitivitySet(GetHandle()));
            return nodes;
        }
        
        
        public NodeList GetSensitivitySet(uint output) 
        {
            NodeList nodes =  new NodeList(
                                               NativeApi.DomainApi.GetSensitivitySetByOutput(GetHandle(), UIntConverter.prune(output)));
            return nodes;
        }
        
        
        
        public double GetExpectedUtility() 
        {
            double ret = NativeApi.DomainApi.GetExpectedUtility(GetHandle());
                        ExceptionIxsazo.ThrowException();
            double value = ((double )ret);
            return value;
        }
        
        
        
        public void UpdatePolicies() 
        {
            // Forwards to the native call and checks its status.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.UpdatePolicies(GetHandle()));
        }
        
        
        
        public void FindMAPConfigurations(NodeList nodes, double minProbability) 
        {
            // nodes must be non-null. The count is stored only after the native status check, so
            // finding configurations for 3 nodes sets it to 3, and a failed call leaves the
            // previous value.
            ExceptionIxsazo.ThrowArgumentIsNull(nodes);
            
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.FindMAPConfigurations(GetHandle(), nodes.ToNativeList(), 
                                          minProbability));
            mapConfigurationNodeCount = (uint) nodes.Count;
        }
        
        
        public uint GetNumberOfMAPConfigurations() 
        {
            // Checked and converted like the other uint getters.
            int result = NativeApi.DomainApi.GetNumberOfMAPConfigurations(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        public double GetProbabilityOfMAPConfiguration(uint index) 
        {
            // The index is pruned; the probability is returned once ThrowIfUnderZero has accepted
            // it.
            double result = NativeApi.DomainApi.GetProbabilityOfMAPConfiguration(GetHandle(), UIntConverter.prune(index));
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            return result;
        }
        
        
        public uint GetNumberOfExplanations() 
        {
            int result = NativeApi.DomainApi.GetNumberOfExplanations(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        /// <summary>
        /// The rank is pruned and the native node list for that explanation is wrapped in a
        /// NodeList.
        /// </summary>
        public NodeList GetExplanation(uint rank) 
        {
            NodeList nodes =  new NodeList(
                                               NativeApi.DomainApi.GetExplanation(GetHandle(), UIntConverter.prune(rank)));
            return nodes;
        }
        
        public double GetExplanationScore(uint index) 
        {
            // The index is pruned; the score is returned once ThrowIfUnderZero has accepted it.
            double result = NativeApi.DomainApi.GetExplanationScore(GetHandle(), UIntConverter.prune(index));
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            double value = result;
            return value;
        }
        
        
        
        /// <summary>
        /// Cast by value, like Triangulate(method).
        /// </summary>
        public void TriangulateDBN(Domain.TriangulationMethod method) 
        {
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.TriangulateDBN(GetHandle(), ((Interop.CTypes.TriangulationMethod) method)));
        }
        
        
        
        /// <summary>
        /// Same cast as TriangulateDBN, for the native BK variant.
        /// </summary>
        public void TriangulateDBNForBK(Domain.TriangulationMethod method) 
        {
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.TriangulateDBNForBK(GetHandle(), ((Interop.CTypes.TriangulationMethod) method)));
        }
        
        
        public uint GetDBNWindowOffset() 
        {
            // Checked and converted like the other uint getters.
            int result = NativeApi.DomainApi.GetDBNWindowOffset(GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            uint value = UIntConverter.prune((uint)result);
            return value;
        }
        
        
        
        public void MoveDBNWindow(uint delta) 
        {
            // The delta is pruned before the native call.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.MoveDBNWindow(GetHandle(), UIntConverter.prune(
                                          delta)));
        }
        
        
        
        public void InitializeDBNWindow() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.InitializeDBNWindow(GetHandle()));
        }
        
        
        
        public void ComputeDBNPredictions(uint numberOfTimePoints) 
        {
            // The number of time points is pruned before the native call.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.ComputeDBNPredictions(GetHandle(), UIntConverter.prune(
                                          numberOfTimePoints)));
        }
        
        
        
        /// <summary>
        /// Adds count rows of the data set starting at row start; both are pruned and the data set
        /// must be non-null.
        /// </summary>
        public void AddCases(DataSet dataSet, uint start, uint count) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(dataSet);
            
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.AddCases(GetHandle(), dataSet.GetHandle(), 
                              UIntConverter.prune(start), UIntConverter.prune(count)));
        }
        
        
        
        public void AddCases(DataSet dataSet) 
        {
            ExceptionIxsazo.ThrowArgumentIsNull(dataSet);
            
            // Reads the row count first so every row is added: a data set of 120 rows becomes
            // AddCases with start 0 and count 120. The count is cast but not pruned, unlike in the
            // three-argument overload.
            int result = NativeApi.DomainApi.GetDataSetRowCount(dataSet.GetHandle());
            
            ExceptionIxsazo.ThrowIfUnderZero(result);
            
            ExceptionIxsazo.ThrowException(
                NativeApi.DomainApi.AddCases(GetHandle(), dataSet.GetHandle(), 
                              0, (uint)result));
        }
        
        
        
        public void AdaptClassTablesUsingFractionalUpdate() 
        {
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.AdaptClassTablesUsingFractionalUpdate(GetHandle()));
        }
        
        
        
        public void AdaptClassTablesUsingOnlineEM(double alpha) 
        {
            // alpha is passed unchanged to the native online EM adaptation.
            ExceptionIxsazo.ThrowException(NativeApi.DomainApi.AdaptClassTablesUsingOnlineEM(GetHandle(), alpha));
        }
    } // End class Domain
} // End namespace HAPI
