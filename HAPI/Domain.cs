using System;
using System.Runtime.InteropServices;
using hcs_CSCallback;
using hcs_CApi;

namespace HAPI
{
	/**
	 * The class <code>Domain</code> represents an entire domain, which may be a Bayesian network, an influence
	 * diagram, a Dirichlet network, a mixture of Bayesian networks, a Bayesian network with complete data sets, a
	 * dynamic Bayesian network or a variant of one of the above.
	 * <p>
	 * Most methods on a domain require it to be compiled. An exception thrown by such a method is typically caused by
	 * the domain not being compiled. The modifications to a domain causing it to become uncompiled are
	 * <ul>
	 * <li> {@link #RetractFindings()} or {@link #EnterCase(uint)} if the domain is compiled for a dynamic Bayesian
	 *      network inference.
	 * <li> {@link Node#RetractFindings()}, {@link EnumProperty#Value(uint) Node.Value(uint)},
	 *      {@link DiscreteNode#Value(uint) DiscreteNode.Value(uint)}, {@link ContinuousNode#Value(double)
	 *      ContinuousNode.Value(double)}.
	 * <li> {@link Node#DeleteNode()} on discrete and continuous random nodes and value nodes.
	 * <li> {@link Propagate(Domain.Equilibrium, Domain.EvidenceMode)}. Propagation equilibrium and propagation mode
	 *      can be specified.
	 * <li> {@link Compress()}
	 * <li> {@link ResetInferenceEngine()}
	 * <li> {@link LearnTables()}
	 * <li> {@link LearnClassTables()}
	 * <li> {@link LearnTreeStructure()},
	 *      {@link LearnTreeStructure(Node, Node) LearnTreeStructure(Node, Node)},
	 *      {@link LearnTreeStructure(Node) LearnTreeStructure(Node)}
	 * <li> {@link Uncompile()}
	 * </ul>
	 */
	public class Domain : NetworkModel, ICloneable
	{
		/// <summary>
		/// Holds the number of nodes passed to the last successful FindMAPConfigurations, and is
		/// zero until then. Its only use is to size the arrays returned by GetMAPConfiguration.
		/// MemberwiseClone copies it into clones as well.
		/// </summary>
		private uint _num_nodes_in_last_call_to_FindMAPConfigurations;

		/** Definition of propagation equilibrium. */
		public enum Equilibrium
		{
			/** No equilibrium. */
			H_EQUILIBRIUM_NONE = 10,
			/** Propagate using a version of the Ixsazo architecture calculating sum marginals at equilibrium. */
			H_EQUILIBRIUM_SUM = 11,
			/** Propagate using a version of the Ixsazo architecture calculating max-marginals at equilibrium. */
			H_EQUILIBRIUM_MAX = 12
		}

		/// <summary>
		/// The enum numbers 10 to 12 are never passed on; each member is mapped by name. Any value
		/// other than SUM or MAX, such as an integer cast to Equilibrium, becomes the native "none"
		/// equilibrium.
		/// </summary>
		internal static hcs_HType.h_equilibrium_t toC(Equilibrium eq)
		{
			switch (eq)
			{
				case Equilibrium.H_EQUILIBRIUM_SUM: return hcs_HType.h_equilibrium_t.h_equilibrium_sum;
				case Equilibrium.H_EQUILIBRIUM_MAX: return hcs_HType.h_equilibrium_t.h_equilibrium_max;
				default: return hcs_HType.h_equilibrium_t.h_equilibrium_none;
			}
		}

		/** Evidence propagation mode. */
		public enum EvidenceMode
		{
			/** The propagation mode used for normal evidence. The potentials of the parent family of each node with
			 * instantiated nodes will be multiplied into the marginal on the instantiated nodes. */
			H_EVIDENCE_MODE_NORMAL = 20,
			/** The propagation mode used when retraction of evidence is expected. The potentials of all parent
			 * families will be multiplied into the inference engine before propagation. */
			H_EVIDENCE_MODE_FAST_RETRACTION = 21
		}

		/// <summary>
		/// Only H_EVIDENCE_MODE_NORMAL maps to the normal mode. Every other value, including an
		/// out-of-range integer cast to EvidenceMode, selects fast retraction.
		/// </summary>
		internal static hcs_HType.h_evidence_mode_t toC(EvidenceMode mode)
		{
			switch (mode)
			{
				case EvidenceMode.H_EVIDENCE_MODE_NORMAL: return hcs_HType.h_evidence_mode_t.h_mode_normal;
				default: return hcs_HType.h_evidence_mode_t.h_mode_fast_retraction;
			}
		}

		/** Available triangulation methods. */
		public enum TriangulationMethod
		{
			/** Greedily add edges such that the first clique appearing in the elimination order is as small as
			 * possible. */
			H_TM_CLIQUE_SIZE = 15,
			/** Greedily add edges such that the first clique appearing in the elimination order is as small as
			 * possible. If more than one edge can be added, as informed by <code>H_TM_CLIQUE_SIZE</code>, you get to
			 * choose. */
			H_TM_CLIQUE_WEIGHT = 16,
			/** Greedily add edges such that the number of added edges is as small as possible. */
			H_TM_FILL_IN_SIZE = 17,
			/** Greedily add edges such that the number of added edges is as small as possible. If more than one edge
			 * can be added, as informed by <code>H_TM_FILL_IN_SIZE</code>, you get to choose. */
			H_TM_FILL_IN_WEIGHT = 18,
			/** Select <em>all</em> cliques appearing in the triangulation by adding edges greedily such that the size of
			 * the total clique table, in number of table entries, is as small as possible. */
			H_TM_TOTAL_WEIGHT = 19,
			/** Select the best triangulation, as determined by one of the other methods. */
			H_TM_BEST_GREEDY = 20
		}

		/** Create a new domain.
		 */
		unsafe public Domain() : base()
		{
			void *cKB = hcs_C.h_new_domain();
			// A null result from native creation throws before any holder or handle exists, so
			// nothing is registered for a domain that failed to be created.
			ExceptionIxsazo.ThrowIfNull(cKB);
			hcs_hobject = new hcs_HObject(this, cKB);
			// A reference handle for the new holder is stored in the native network together with
			// hcs_Manager.hcs_delete. Every constructor and Clone do this right after the holder
			// is created.
			hcs_C.h_network_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
		}

		/** Create a new domain.
		 * <p>
		 * @param cls the class to use for the domain.
		 */
		unsafe public Domain(Class cls) : base()
		{
			// cls must be non-null and still alive. Both conditions are checked before the native
			// domain is created from it.
			ExceptionIxsazo.ThrowArgumentIsNull(cls);
			ExceptionIxsazo.ThrowArgumentNotAlive(!cls.IsAlive());
			void *cKB = hcs_C.h_class_create_domain(cls.hcs_myPointer());
			ExceptionIxsazo.ThrowIfNull(cKB);
			hcs_hobject = new hcs_HObject(this, cKB);
			hcs_C.h_network_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
		}

		/** Create a new dynamic Bayesian network domain with the specified number of slices.
		 * <p>
		 * @param cls the class to use for the domain.
		 * @param numberOfSlices the number of slices.
		 * @sa IsDynamic() */
		unsafe public Domain(Class cls, uint numberOfSlices) : base()
		{
			// The same checks as the single-class constructor apply. numberOfSlices is passed to
			// the native DBN creation unchanged.
			ExceptionIxsazo.ThrowArgumentIsNull(cls);
			ExceptionIxsazo.ThrowArgumentNotAlive(!cls.IsAlive());
			void* cKB = hcs_C.h_class_create_dbn_domain(cls.hcs_myPointer(), numberOfSlices);
			ExceptionIxsazo.ThrowIfNull(cKB);
			hcs_hobject = new hcs_HObject(this, cKB);
			hcs_C.h_network_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
		}

		/** Load an existing domain from a knowledge base file.
		 * <p>
		 * @param hkbFileName the name of the file containing the domain.
		 * @param password the password for the domain. Must be <code>null</code> for no password.
		 */
		unsafe public Domain(String hkbFileName, String password) : base()
		{
			// Only the file name is required. A null password is allowed and means no password.
			ExceptionIxsazo.ThrowArgumentIsNull(hkbFileName == null);
			// On Windows the file name is handed over as the managed string. On other platforms it
			// is converted with hcs_C.UTF8 first. The password is converted on both paths, and a
			// null password means the knowledge base has none.
			void* cKB = (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_kb_load_domain(hkbFileName, hcs_C.UTF8(password)) : hcs_C.h_kb_load_domain(hcs_C.UTF8(hkbFileName), hcs_C.UTF8(password));
			ExceptionIxsazo.ThrowIfNull(cKB);
			hcs_hobject = new hcs_HObject(this, cKB);
			hcs_C.h_network_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
		}

		/** Load an existing domain from a knowledge base file.
		 * <p>
		 * @param hkbFileName the name of the file containing the domain.
		 */
		public Domain(String hkbFileName) : this(hkbFileName, (String)null)
		{
			// intentionally left blank
		}

		/** Create a new domain from a string containing a textual net description or the name of a file containing a
		 * domain. Any errors or warnings encountered are reported to the listener <code>parseListener</code>.
		 * <p>
		 * @param netStringOrFileName the string or the file.
		 * @param parseListener the listener receiving notifications from the parser.
		 */
		unsafe public Domain(String netStringOrFileName, ParseListener parseListener) : base()
		{
			// A null string throws before any listener handle is created, so nothing has to be
			// released.
			ExceptionIxsazo.ThrowArgumentIsNull(netStringOrFileName);
			// The listener gets its own handle, which is passed to the native parser as the
			// context pointer handed to hcs_C.hcs_error_handler. The holder wraps no native
			// object, hence the null.
			int parseListenerHandle = hcs_Manager.hcs_NewRef(new hcs_HObject(parseListener, null));
			bool stringIsNetStringNotClassString = false;
			// Only on Windows is the input classified before parsing. Elsewhere the flag stays
			// false and the text always goes through the UTF-8 parser.
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
				int cAnswer = hcs_C._h_string_is_net_description(hcs_C.UTF8(netStringOrFileName));
				ExceptionIxsazo.ThrowIfUnderZero(cAnswer);
				// An answer of zero selects the UTF-16 parser and any positive answer selects the
				// UTF-8 parser. A negative answer has already thrown on the line above.
				stringIsNetStringNotClassString = (cAnswer == 0);
			}
			void *cKB = (stringIsNetStringNotClassString) ? hcs_C.hcs_net_parse_domain_utf16(netStringOrFileName, hcs_C.hcs_error_handler, (void*)parseListenerHandle) : hcs_C.h_net_parse_domain(hcs_C.UTF8(netStringOrFileName), hcs_C.hcs_error_handler, (void*)parseListenerHandle);
			// The listener handle is released as soon as parsing returns and before the null
			// check. It is therefore freed whether or not parsing produced a domain.
			hcs_Manager.hcs_DeleteHObject(parseListenerHandle);
			ExceptionIxsazo.ThrowIfNull(cKB);
			hcs_hobject = new hcs_HObject(this, cKB);
			int newRef = hcs_Manager.hcs_NewRef(hcs_hobject);
			hcs_C.h_network_set_backpointer(hcs_myPointer(), newRef, hcs_Manager.hcs_delete);
		}

		/** Delete this domain object.
		 * <p>
		 * The native object is deleted if there are no other references to it.
		 * Once called, all other calls to the same object will fail.
		 * <p>
		 * Deleting a domain that you have instantiated is not necessary. Instantiated domains are automatically
		 * deleted when out of scope.
		 * @throws ExceptionIxsazo */
		unsafe public override void Delete()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_delete(hcs_myPointer()));
		}

		/** This method performs changes to the domain optimizing the inference engine.
		 * <p>
		 * Adapting the domain requires a compiled domain and initialized domain tables.
		 * <p>
		 * Adaptation is performed by first identifying a triangulation and a junction tree that will allow the
		 * propagation time to be reduced considerably. After constructing a new junction tree, the domain tables are
		 * restored.
		 * @throws ExceptionIxsazo */
		unsafe public void Adapt()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_adapt(hcs_myPointer()));
		}

		/** The method <code>Approximate</code> constructs a simpler network approximating the probability
		 * distribution represented by a network.
		 * <p>
		 * The approximation is performed by repeatedly selecting an edge in the network for deletion. The edge chosen
		 * at each iteration is the one that preserves the global probability distribution in the most accurate way.
		 * Currently, Kullback's mutual information between the full net and the approximation net without the edge is
		 * the measure of accuracy. The approximation terminates when
		 * <code> mutualinfo(H|H~)/H(H) &lt;= epsilon</code>
		 * where the divergence is measured between the full net's and the approximation's probability distribution and
		 * the entropy is calculated for the full net. The approximation net is then returned.
		 * <p>
		 * The method <code>Approximate</code> works only for discrete domains.
		 * <p>
		 * The method <code>Approximate</code> returns the approximation constant.
		 * @throws ExceptionIxsazo
		 * <p>
		 * @param epsilon a probability in the range of [0;1]. */
		unsafe public double Approximate(double epsilon)
		{
			double result = hcs_C.h_domain_approximate(hcs_myPointer(), epsilon);
			// A negative result is treated as failure and throws. Zero and positive values are
			// returned as the approximation constant.
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/** The method <code>CgEvidenceIsPropagated</code> determines whether the evidence is stored in the
		 * combination graph.
		 * @throws ExceptionIxsazo */
		unsafe public bool CgEvidenceIsPropagated()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_cg_evidence_is_propagated(hcs_myPointer()));
		}

		/** Returns a deep copy of the domain. The domain to be copied must be compiled.
		 * <p>
		 * The domain stores evidence. The actual evidence stored in the domain depends on the method used for
		 * compilation. If the domain is compiled using Compile(), the evidence in the domain is preserved. If
		 * the domain is compiled using Compress(), the stored evidence depends on whether the combination graph can
		 * store evidence (CgEvidenceIsPropagated()).
		 * <p>
		 * Instances of DateNode and TimeNode in the clone will have nodes sets needed in searches via their owning
		 * Domain object. This Domain object will be null if the node set 'borrows' the domain object of its owning
		 * node. This occurs if all nodes have the same node set.
		 * <p>
		 * @returns a deep copy of the domain.
		 * @throws ExceptionIxsazo
		 * @see Compile() */
		unsafe public Object Clone()
		{
			// MemberwiseClone copies every managed field, including the stored MAP node count and
			// the reference to this domain's native holder. That reference is replaced below, so
			// the copy wraps the native clone rather than sharing this domain's native object. If
			// the native clone is null, the exception is thrown before the replacement and the
			// copy is simply discarded.
			Domain newObject = (Domain)this.MemberwiseClone();
			void *cKB = hcs_C.h_domain_clone(hcs_myPointer());
			ExceptionIxsazo.ThrowIfNull(cKB);
			newObject.hcs_hobject = new hcs_HObject(newObject, cKB);
			// The copy registers its own handle as the native back pointer, in the same way the
			// constructors do. The cloned native network is therefore tied to the new object and
			// not to this one.
			hcs_C.h_network_set_backpointer(newObject.hcs_myPointer(), hcs_Manager.hcs_NewRef(newObject.hcs_hobject), hcs_Manager.hcs_delete);
			return newObject;
		}

		/** Compiles a domain. The C API function h_domain_compile() is called.
		 * <p>
		 * Compilation builds a representation of the network which can be used to produce the results of probability
		 * propagation in an efficient manner. The network is first triangulated or the triangulation supplied is used.
		 * Next, a junction tree is produced for the resulting network. Finally, the initial potentials of the
		 * probability representation are computed and stored in the respective clusters and separators of the junction
		 * tree.
		 * @throws ExceptionIxsazo */
		unsafe public void Compile()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_compile(hcs_myPointer()));
		}

		/** Triangulate the domain using the specified triangulation method. Calls the C API function
		 * h_domain_triangulate().
		 * @throws ExceptionIxsazo
		 * @sa H_TM_BEST_GREEDY, H_TM_CLIQUE_SIZE, H_TM_CLIQUE_WEIGHT, H_TM_FILL_IN_SIZE, H_TM_FILL_IN_WEIGHT,
		 *    H_TM_TOTAL_WEIGHT */
		unsafe public void Triangulate(TriangulationMethod method)
		{
			// TriangulationMethod is cast straight to the native type instead of going through a
			// switch like Equilibrium and EvidenceMode. Its numeric values (15 to 20) therefore
			// reach the native call unchanged, so renumbering a member changes what the native
			// layer receives.
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_triangulate(hcs_myPointer(), (hcs_HType.h_triangulation_method_t)method));
		}

		/** Triangulate the domain using the user-supplied elimination order given by the nodes in order in the node
		 * list <code>order</code>. Calls the C API function h_domain_triangulate_with_order().
		 * @throws ExceptionIxsazo */
		unsafe public void Triangulate(NodeList order)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_triangulate_with_order(hcs_myPointer(), order.hcs_GetNodeHObjects()));
		}

		/** Set the IJT nodes in a ParenthoodIJTGenom. This method is only applicable to an accompanying GA triangulation algorithm, which needs to be called after this method setup IJT nodes.
		 * @throws ExceptionIxsazo */
		unsafe public void SetIJTNodes(NodeList IJTnodes)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_ijt_nodes(hcs_myPointer(), IJTnodes.hcs_GetNodeHObjects()));
		}

		/** Compiles a domain.
		 * <p>
		 * Compilation builds a representation of the network which can be used to produce the results of probability
		 * propagation in an efficient manner. The network is first triangulated maximizing the chosen method. Next, a
		 * junction tree is produced for the resulting network. Finally, the initial potentials of the probability
		 * representation are computed and stored in the respective clusters and separators of the junction tree.
		 * <p>
		 * This variant of <code>Compile()</code> calls <code>Triangulate(method)</code>. If that fails or if the
		 * subsequent call to <code>Compile()</code> fails, <code>Uncompile()</code> is called and the thrown
		 * <code>ExceptionIxsazo</code> is propagated.
		 * @throws ExceptionIxsazo
		 * @sa Compile(), Triangulate(Domain.TriangulationMethod) */
		unsafe public void Compile(TriangulationMethod method)
		{
			// Triangulate runs outside the try, so an exception from it propagates directly
			// without Uncompile. Only a failure of the following Compile leads to Uncompile before
			// the exception is rethrown.
			Triangulate(method);
			try {
				Compile();
			} catch (ExceptionIxsazo e) {
				// If Uncompile itself throws, its exception replaces the one from Compile.
				Uncompile();
				throw e;
			}
		}

		/** Triangulate with default method H_TM_BEST_GREEDY. Calls the C API function h_domain_triangulate().
		 * @throws ExceptionIxsazo */
		unsafe public void Triangulate()
		{
			Triangulate(TriangulationMethod.H_TM_BEST_GREEDY);
		}

		/** The method <code>Compress</code> will, if possible, reduce the amount of memory used by the clique tables
		 * of the inference engine by projecting the evidence into the combination graph.
		 * <p>
		 * The actual memory used for representing the clique tables is determined by the subclass of
		 * [EvidenceCombinationGraph] created by the [CGNodeBasedClass2]. The combination graph is then possibly
		 * modified by the [EvidenceCombinationGraph], e.g., removing or adding potential representations. After
		 * formation of the combination graph and clique tables, the evidence present in the domain is projected into
		 * the combination graph, if possible. If includeAutoCalculatingNodes is true, then also the evidence present
		 * in the auto-calculating nodes is projected into the combination graph. If one or more of the observed nodes
		 * instantiated do not appear in a clique of appropriate size - in the case of counting clique tables it should
		 * appear in a clique of the same or smaller size - a full reinitialization, propagation and restoration of the
		 * evidence in the clique tables will take place. The amount of memory released from the storage of the clique
		 * tables is returned.
		 * <p>
		 * Compress() can only be used if the empty evidence has a probability greater than zero. If the empty evidence
		 * has probability zero, an ExceptionIxsazoProbZeroEvidence will be thrown. In this case, the inference engine
		 * will be left in an unuseable state; it must first be compiled using the method Uncompile() followed by the
		 * method Compile().
		 * <p>
		 * Whether or not the domain is compressed or not is affected by the methods SaveAsKB(...) and Clone().
		 * <p>
		 * This method is not applicable to the dynamic junction tree architecture, dynamic Bayesian network inference
		 * or extended Bayesian network domains.
		 * <p>
		 * Compress() will compress all potential fragments in the inference engine and hence is only necessary to call
		 * once.
		 * @throws ExceptionIxsazo
		 * @sa Compile(), IsCompiled(), IsCompressed() */
		unsafe public double Compress()
		{
			// A negative result throws. Otherwise the returned value is the amount of memory
			// released, which may be zero.
			double result = hcs_C.h_domain_compress(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/** Enter case with the specified index into the inference engine.
		 * <p>
		 * Lets the runtime inference engine work on a case previously loaded using ParseCase(string, ParseListener) or
		 * ParseCases(string, ParseListener).
		 * <p>
		 * This method must not be called while evidence is present; the call must be preceded by a call to
		 * RetractFindings(). The probability distribution will be undefined after a call to EnterCase(int) until a
		 * call to Propagate(Domain.Equilibrium, Domain.EvidenceMode) is made.
		 * <p>
		 * Calling EnterCase(int) does not immediately propagate the evidence in the retrieved case in the inference
		 * engine. The propagation is delayed until the next call to Propagate(Domain.Equilibrium, Domain.EvidenceMode)
		 * (or, equivalently, until e.g., the probability distribution is needed).
		 * @throws ExceptionIxsazo
		 * @sa RetractFindings()
		 */
		unsafe public void EnterCase(uint caseIndex)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_enter_case(hcs_myPointer(), hcs_TypePruner.prune(caseIndex)));
		}

		/** Test to see whether or not the domain is at equilibrium.
		 * @throws ExceptionIxsazo */
		unsafe public bool EquilibriumIs(Equilibrium equilibrium)
		{
			// The equilibrium is translated through toC, so any value other than SUM or MAX is
			// tested as "none".
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_equilibrium_is(hcs_myPointer(), Domain.toC(equilibrium)));
		}

		/** Test to see whether all evidence in the network has been propagated for local computation.
		 * <p>
		 * This method returns false if evidence has been inserted using EnterFinding or a related method (replaced
		 * finding, likelihood, multiple findings), case, data, sites after the previous propagation. Domain.Initialize
		 * and Domain.LearnTables() also set the evidence as unpropagated.
		 * <p>
		 * The resulting state of the domain can be affected by either Domain.Propagate() or Domain.RetractFindings().
		 * <p>
		 * This method has no effect on domains run using the combination graph architecture
		 * (see Domain.Compress()), dynamic junction tree architecture, LBP architecture or domains
		 * of some specialized network types. For these, there is no information of the
		 * propagation status of evidence.
		 * @returns true if proper, false otherwise
		 * @throws ExceptionIxsazo */
		unsafe public bool EvidenceIsPropagated()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_evidence_is_propagated(hcs_myPointer()));
		}

		/** Test to see whether evidence is in the specified mode.
		 * @throws ExceptionIxsazo */
		unsafe public bool EvidenceModeIs(EvidenceMode evidenceMode)
		{
			// The mode is translated through toC, so any value other than NORMAL is tested as fast
			// retraction.
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_evidence_mode_is(hcs_myPointer(), Domain.toC(evidenceMode)));
		}

		/** The method <code>EvidenceToPropagate</code> returns <code>true</code> if the potentials in the domain tables
		 * have been modified since the last invocation of Propagate(), e.g., by using ValueNode.Value(double) or
		 * EnumNode.Value(uint) to set the value of a node. It also returns <code>true</code> if RetractFindings() has
		 * been called.
		 * <p>
		 * The method should only be called after compilation of the domain. Also, it will only be able to detect
		 * whether evidence has changed since the last call to Propagate() or RetractFindings(), not since instantiation
		 * of the domain. If neither RetractFindings() nor Propagate() have yet been called, the method reports that
		 * there is no evidence to propagate.
		 * <p>
		 * The resulting state of the domain can be affected by either Propagate() or RetractFindings().
		 * <p>
		 * The method has no effect on domains run using the combination graph architecture (see Compress()), dynamic
		 * junction tree architecture, LBP architecture or domains of some specialized network types. For these, there
		 * is no information of the postponed evidence.
		 * @returns true if evidence to propagate, false otherwise
		 * @throws ExceptionIxsazo
		 * @sa TablesToPropagate() */
		unsafe public bool EvidenceToPropagate()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_evidence_to_propagate(hcs_myPointer()));
		}

		/** Returns the Akaike Information Criterion (AIC) for the current data set. Calls the C API function
		 * h_domain_get_AIC().
		 * @throws ExceptionIxsazo */
		unsafe public double GetAIC()
		{
			// The result is returned as it is, and errors are detected by the argument-less
			// ThrowException() rather than by sign, because a negative AIC is a valid value.
			double result = hcs_C.h_domain_get_AIC(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}

		/** Returns the Bayesian Information Criterion (BIC) for the current data set. Calls the C API function
		 * h_domain_get_BIC().
		 * @throws ExceptionIxsazo */
		unsafe public double GetBIC()
		{
			// As with AIC, a negative BIC is a valid result, so the error state is checked
			// separately instead of by sign.
			double result = hcs_C.h_domain_get_BIC(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}

		/** Returns the approximation constant set in an earlier invocation of method Domain.approximate().
		 * @throws ExceptionIxsazo */
		unsafe public double GetApproximationConstant()
		{
			// The error state is checked separately from the value, so whatever the native call
			// returns is passed through once no error is pending.
			double result = hcs_C.h_domain_get_approximation_constant(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}

		/** The method <code>GetCaseCount</code> returns the number of times a specific case occurred in a multiple
		 * dataset associated with the domain.
		 * @throws ExceptionIxsazo
		 * <p>
		 * @param caseIndex specifying its row number in a multiple data file associated with the domain.
		 * @returns the number of times a specific case occurred in a multiple dataset associated with the domain.
		 */
		unsafe public double GetCaseCount(uint caseIndex)
		{
			// Case counts are non-negative. A negative native result signals an error and throws.
			double result = hcs_C.h_domain_get_case_count(hcs_myPointer(), hcs_TypePruner.prune(caseIndex));
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/** Returns the concurrency level for the domain. Calls the C API function h_domain_get_concurrency_level().
		 * @throws ExceptionIxsazo */
		unsafe public uint GetConcurrencyLevel()
		{
			int cResult = hcs_C.h_domain_get_concurrency_level(hcs_myPointer());
			// The native count is checked for a negative value before the cast to uint, so the
			// cast cannot wrap. For example, -1 throws instead of becoming 4294967295. The other
			// unsigned getters follow the same pattern.
			ExceptionIxsazo.ThrowIfUnderZero(cResult);
			return (hcs_TypePruner.prune((uint)cResult));
		}

		/** Computes the conflict for the domain. Calls the C API function h_domain_get_conflict().
		 * @throws ExceptionIxsazo */
		unsafe public double GetConflict()
		{
			double result = hcs_C.h_domain_get_conflict(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/** Finds all the nodes in a domain that are connected with a list of source nodes (<code>source</code>) using a
		 *  d-connection criterion defined by lists of hard-finding nodes (<code>hard</code>) and soft-finding nodes
		 *  (<code>soft</code>). Nodes are d-connected if there is an active trail among the nodes given the findings.
		 *  <p>
		 *  @param source the source node list
		 *  @param hard the hard finding node list
		 *  @param soft the soft finding node list
		 *  @throws ExceptionIxsazo
		 *  @returns the node list of d-connected nodes */
		unsafe public NodeList GetDConnectedNodes(NodeList source, NodeList hard, NodeList soft)
		{
			// All three lists must be non-null; any null throws before the native call.
			ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null || soft == null);
			return new NodeList(hcs_C.h_domain_get_d_connected_nodes(hcs_myPointer(), source.hcs_GetNodeHObjects(), hard.hcs_GetNodeHObjects(), soft.hcs_GetNodeHObjects()));
		}

		/** Finds all the nodes in a domain that are connected with a list of source nodes (<code>source</code>) using a
		 *  standard d-connection criterion, i.e., no soft-finding nodes, and defined by a list of
		 *  hard-finding nodes (<code>hard</code>). Nodes are d-connected if there is an active trail among the nodes
		 *  given the hard findings.
		 *  <p>
		 *  @param source the source node list
		 *  @param hard the hard finding node list
		 *  @throws ExceptionIxsazo
		 *  @returns the node list of d-connected nodes */
		unsafe public NodeList GetDConnectedNodes(NodeList source, NodeList hard)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null);
			// A one-element array holding only null is passed as the soft-finding list. This makes
			// the overload equal to the three-list form with no soft findings.
			void*[] cEmpty = new void*[] { null };
			return new NodeList(hcs_C.h_domain_get_d_connected_nodes(hcs_myPointer(), source.hcs_GetNodeHObjects(), hard.hcs_GetNodeHObjects(), cEmpty));
		}

		/** Finds all the nodes in a domain that are d-separated from a list of source nodes (<code>source</code>) using
		 * a d-separation criterion defined by lists of hard-finding nodes (<code>hard</code>) and soft-finding nodes
		 * (<code>soft</code>). Nodes are d-separated if there is not any active trail among the nodes given the
		 * findings.
		 * <p>
		 * @param source the source node list
		 * @param hard the hard finding node list
		 * @param soft the soft finding node list
		 * @throws ExceptionIxsazo
		 * @returns the node li of d-separated nodes */
		unsafe public NodeList GetDSeparatedNodes(NodeList source, NodeList hard, NodeList soft)
		{
			// All three lists must be non-null; any null throws before the native call.
			ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null || soft == null);
			return new NodeList(hcs_C.h_domain_get_d_separated_nodes(hcs_myPointer(), source.hcs_GetNodeHObjects(), hard.hcs_GetNodeHObjects(), soft.hcs_GetNodeHObjects()));
		}

		/** Finds all the nodes in a domain that are d-separated from a list of source nodes (<code>source</code>) using
		 * a standard d-separation criterion, i.e., no soft-finding nodes, and defined by a list of hard-finding nodes
		 * (<code>hard</code>).
		 * <p>
		 * @param source the source node list
		 * @param hard the hard finding node list
		 * @throws ExceptionIxsazo
		 * @returns the node list of d-separated nodes */
		unsafe public NodeList GetDSeparatedNodes(NodeList source, NodeList hard)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(source == null || hard == null);
			// As in GetDConnectedNodes, the one-element null array stands for an empty
			// soft-finding list.
			void*[] cEmpty = new void*[] { null };
			return new NodeList(hcs_C.h_domain_get_d_separated_nodes(hcs_myPointer(), source.hcs_GetNodeHObjects(), hard.hcs_GetNodeHObjects(), cEmpty));
		}

		/** The method <code>GetEliminationOrder</code> returns the node list in the order used in the most recent
		 * triangulation of the domain.
		 * <p>
		 * The domain must be compiled (or at least triangulated) before this method can be called.
		 * @throws ExceptionIxsazo */
		unsafe public NodeList GetEliminationOrder()
		{
			return new NodeList(hcs_C.h_domain_get_elimination_order(hcs_myPointer()));
		}

		/** Returns the grain size in the domain. Calls the C API function h_domain_get_grain_size().
		 * @throws ExceptionIxsazo
		 * @sa SetGrainSize() */
		unsafe public uint GetGrainSize()
		{
			int cResult = hcs_C.h_domain_get_grain_size(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(cResult);
			return (hcs_TypePruner.prune((uint)cResult));
		}

		/** Returns the junction trees constructed for the domain.
		 * @throws ExceptionIxsazo */
		unsafe public JunctionTreeList GetJunctionTrees()
		{
			return new JunctionTreeList(hcs_C.h_domain_get_first_junction_tree(hcs_myPointer()));
		}

		/** Computes the log likelihood for the domain. Calls the C API function h_domain_get_log_likelihood().
		 * @throws ExceptionIxsazo */
		unsafe public double GetLogLikelihood()
		{
			// A log likelihood is usually negative, so the sign cannot signal failure;
			// ThrowException() checks the error state instead.
			double result = hcs_C.h_domain_get_log_likelihood(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}

		/** The method <code>GetLogLikelihoodTolerance</code> returns the log likelihood tolerance used by methods
		 * learning tables in a domain.
		 * @throws ExceptionIxsazo */
		unsafe public double GetLogLikelihoodTolerance()
		{
			// As with the other log-likelihood values, failure is detected by ThrowException() and
			// not by the value's sign.
			double result = hcs_C.h_domain_get_log_likelihood_tolerance(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}

		/** Returns the log normalization constant of the evidence. Calls the C API function
		 * h_domain_get_log_normalization_constant().
		 * @throws ExceptionIxsazo */
		unsafe public double GetLogNormalizationConstant()
		{
			// A log normalization constant can be negative, so errors are checked without looking
			// at the sign.
			double result = hcs_C.h_domain_get_log_normalization_constant(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}

		/** Computes the marginal for a list of nodes. Calls the C API function h_domain_get_marginal().
		 * @throws ExceptionIxsazo
		 * @sa getNodeValue() */
		unsafe public Table GetMarginal(NodeList nodes)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(nodes);
			return Table.hcs_Convert(hcs_C.h_domain_get_marginal(hcs_myPointer(), nodes.hcs_GetNodeHObjects()));
		}

		/** Returns the maximum number of EM iterations specified for the domain. Calls the C API function
		 * h_domain_get_max_number_of_em_iterations().
		 * @throws ExceptionIxsazo */
		unsafe public uint GetMaxNumberOfEMIterations()
		{
			int cResult = hcs_C.h_domain_get_max_number_of_em_iterations(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(cResult);
			return (hcs_TypePruner.prune((uint)cResult));
		}

		/** The method <code>GetMaxNumberOfSeparators</code> returns the maximum number of separators to be stored by
		 * the junction trees constructed when the domain is compiled. At present all junction trees constructed for a
		 * domain will have the same maximum number of separators.
		 * <p>
		 * @throws ExceptionIxsazo
		 * @sa SetMaxNumberOfSeparators() */
		unsafe public uint GetMaxNumberOfSeparators()
		{
			int cResult = hcs_C.h_domain_get_max_number_of_separators(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(cResult);
			return (hcs_TypePruner.prune((uint)cResult));

		}

		/** Returns a normally distributed random value as modelled by the built-in random variable generator.
		 * @throws ExceptionIxsazo
		 * @sa SeedRandom(uint seed) */
		unsafe public double GetNormalDeviate(double mean, double variance)
		{
			double rValue = hcs_C.h_domain_get_normal_deviate(hcs_myPointer(), mean, variance);
			ExceptionIxsazo.ThrowIfUnderZero(rValue);
			return rValue;
		}

		/** Returns the normalization constant of the evidence or zero if no evidence is present. Calls the C API
		 * function h_domain_get_normalization_constant().
		 * @throws ExceptionIxsazo */
		unsafe public double GetNormalizationConstant()
		{
			// A negative result throws. Zero is a valid result, returned when no evidence is
			// present.
			double result = hcs_C.h_domain_get_normalization_constant(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/** The method <code>GetNumberOfCases</code> returns the number of cases in a multiple dataset associated with
		 * the domain.
		 * <p>
		 * @throws ExceptionIxsazo
		 * @returns the number of cases in a multiple dataset associated with the domain */
		unsafe public uint GetNumberOfCases()
		{
			int result = hcs_C.h_domain_get_number_of_cases(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return hcs_TypePruner.prune((uint)result);
		}

		/** Returns the significance level for the domain. Calls the C API function h_domain_get_significance_level().
		 * @throws ExceptionIxsazo */
		unsafe public double GetSignificanceLevel()
		{
			double result = hcs_C.h_domain_get_significance_level(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/** Set the triangulation to use for the domain. Calls the C API function h_domain_set_initial_triangulation().
		 * @throws ExceptionIxsazo */
		unsafe public void SetInitialTriangulation(NodeList order)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_initial_triangulation(hcs_myPointer(), order.hcs_GetNodeHObjects()));
		}

		/** The method <code>SetMaxSeparatorSize</code> sets the size (maximum number of allowed elements) of separators
		 * to <code>size</code>. A size of zero implies that all allowed elements are used. Separators in previously
		 * compiled junction trees are affected only if you invoke Compile() after invoking this method. Calls the C API
		 * function h_domain_set_max_separator_size().
		 * @throws ExceptionIxsazo */
		unsafe public void SetMaxSeparatorSize(uint size)
		{
			if (size < 0) {
				throw new ExceptionUsage("Maximum separator size must be nonnegative");
			}
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_max_separator_size(hcs_myPointer(), hcs_TypePruner.prune(size)));
		}

		/** The method <code>GetMaxSeparatorSize</code> returns the size (maximum number of allowed elements) of
		 * separators. A size of zero means that all allowed elements are allowed and used.
		 * @throws ExceptionIxsazo */
		unsafe public uint GetMaxSeparatorSize()
		{
			int result = hcs_C.h_domain_get_max_separator_size(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return hcs_TypePruner.prune((uint)result);
		}

		/** Returns a uniformly distributed random value in the range [0;1) modelled by the built-in random variable
		 * generator.
		 * @throws ExceptionIxsazo
		 * @sa SeedRandom(uint seed) */
		unsafe public double GetUniformDeviate()
		{
			double rValue = hcs_C.h_domain_get_uniform_deviate(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(rValue);
			return rValue;
		}

		/** The method <code>Initialize</code> performs initialization on a domain. All node potentials are assigned and
		 * the domain tables are initialized according to the domain model. Evidence will be retracted if the domain is
		 * compiled with the junction tree architecture.
		 * @throws ExceptionIxsazo
		 * @sa Propagate(Domain.Equilibrium, Domain.EvidenceMode) */
		unsafe public void Initialize()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_initialize(hcs_myPointer()));
		}

		/** The method <code>IsCompiled</code> tests whether a domain has been compiled.
		 * @throws ExceptionIxsazo */
		unsafe public bool IsCompiled()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_is_compiled(hcs_myPointer()));
		}

		/** The method <code>IsCompressed</code> determines whether evidence has been projected into the combination
		 * graph using Domain.Compress(), the domain is compiled, and the clique tables have been restored in the
		 * runtime.
		 * <p>
		 * @throws ExceptionIxsazo */
		unsafe public bool IsCompressed()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_is_compressed(hcs_myPointer()));
		}

		/** Learn conditional probability tables, and use the current values of such tables as initial values for the
		 * EM algorithm. Instead of using the current values of the tables, EM will initialize all tables to be equal
		 * distributions or equal table entries, as appropriate for the tables. Calls the C API function
		 * h_domain_learn_class_tables().
		 * @throws ExceptionIxsazo */
		unsafe public void LearnClassTables()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_learn_class_tables(hcs_myPointer()));
		}

		/** The method <code>LearnStructure</code> learns the structure of a domain from data. The method learns the
		 * structure using a relevant scoring metric and a suitable search strategy.
		 * @throws ExceptionIxsazo */
		unsafe public void LearnStructure()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_learn_structure(hcs_myPointer()));
		}

		/** Learn the structure of a Bayesian network from data using one of the
		 * tree-related methods. Calls the C API function
		 * h_domain_learn_tree_structure().
		 * @throws ExceptionIxsazo
		 * @throws ExceptionUsage if <code>target</code> is specified but
		 * <code>root</code> is not. */
		unsafe public void LearnTreeStructure(Node root, Node target)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_learn_tree_structure(hcs_myPointer(), Node.hcs_getNodePointerNoNull(root), Node.hcs_getNodePointerNoNull(target)));
		}

		/** Specialization of <code>LearnTreeStructure(root, target)</code> that
		 * calls <code>LearnTreeStructure(root, null)</code>. */
		unsafe public void LearnTreeStructure(Node root)
		{
			// Passing only a root sends a null target, which matches calling
			// LearnTreeStructure(root, null).
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_learn_tree_structure(hcs_myPointer(), Node.hcs_getNodePointerNoNull(root), null));
		}

		/** Specialization of <code>LearnTreeStructure(root)</code> that
		 * calls <code>LearnTreeStructure(null)</code>. */
		unsafe public void LearnTreeStructure()
		{
			// Neither a root nor a target is given; both are passed as null.
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_learn_tree_structure(hcs_myPointer(), null, null));
		}

		/** Learn the structure of a Hiden Naive Bayes network from data given a pre-defined target for calcutation.
		 * The number of nodes in the domain must be at least 3, one is the target node, another is the hidden node,
		 * and there are at least one child node.
		 * @throws ExceptionIxsazo
		 * @throws ExceptionUsage if <code>target</code> is <code>null</code>,
		 * if the domain has less
		 * than 3 nodes, if all non-target nodes have missing values.
		 */
		unsafe public void LearnHNBStructure(Node target)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_learn_hnb_structure(hcs_myPointer(), Node.hcs_getNodePointerNoNull(target)));
		}

		/** Fine tune the conditional probability tables of the children of a target node using brute force concavity-based gradient ascent.
		 * Calls the C API function h_domain_fine_tune_nb_tables().
		 * @throws ExceptionIxsazo
		 */
		unsafe public void FineTuneNBTables(Node target)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_fine_tune_nb_tables(hcs_myPointer(), Node.hcs_getNodePointerNoNull(target)));
		}

		/** Set the learning rate of the concavity-based gradient ascent algorithm for Naive Bayes classifiers.
		 * Calls the C API function h_domain_set_nb_fine_tune_learning_rate.
		 * @throws ExceptionIxsazo
		 */
		unsafe public void SetNBFineTuneLearningRate(double learningRate)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_nb_fine_tune_learning_rate(hcs_myPointer(), learningRate));
		}

		/** Obtain the learning rate of the concavity-based gradient ascent algorithm for Naive Bayes classifiers.
		 * Calls the C API function h_domain_get_nb_fine_tune_learning_rate.
		 * @throws ExceptionIxsazo
		 */
		unsafe public double GetNBFineTuneLearningRate()
		{
			double rValue = hcs_C.h_domain_get_nb_fine_tune_learning_rate(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(rValue);
			return rValue;
		}

		/** Set the iterations limit of the concavity-based gradient ascent algorithm for Naive Bayes classifiers.
		 * Calls the C API function h_domain_set_nb_fine_tune_iterations_limit().
		 * @throws ExceptionIxsazo
		 */
		unsafe public void SetNBFineTuneIterationsLimit(uint limit)
		{
			// limit is unsigned, so this test rejects exactly zero. Any value from 1 upwards is
			// passed on.
			if (limit <= 0) {
				throw new ExceptionUsage("NB fine-tune iterations-limit must be positive");
			}
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_nb_fine_tune_iterations_limit(hcs_myPointer(), hcs_TypePruner.prune(limit)));
		}

		/** Obtain the iterations limit of the concavity-based gradient ascent algorithm for Naive Bayes classifiers.
		 * Calls the C API function h_domain_get_nb_fine_tune_iterations_limit().
		 * @throws ExceptionIxsazo
		 */
		unsafe public uint GetNBFineTuneIterationsLimit()
		{
			int result = hcs_C.h_domain_get_nb_fine_tune_iterations_limit(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return hcs_TypePruner.prune((uint)result);
		}

		/** The method <code>LearnTables</code> performs learning on a domain using the EM algorithm.
		 * ParseCases(string, ParseListener) must be used to load cases into the domain before calling this method.
		 * <p>
		 * The domain must be compiled before calling this method.
		 * <p>
		 * This method resets the inference engine. Any existing evidence will be removed.
		 * @throws ExceptionIxsazo
		 * @sa Initialize(), Propagate(), ResetInferenceEngine() */
		unsafe public void LearnTables()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_learn_tables(hcs_myPointer()));
		}

		/** Sets the EM concurrency level for the domain. Calls the C API function h_domain_set_em_concurrency_level().
		 * @throws ExceptionIxsazo */
		unsafe public void SetEMConcurrencyLevel(uint level)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_em_concurrency_level(hcs_myPointer(), hcs_TypePruner.prune(level)));
		}

		/** Returns the EM concurrency level for the domain. Calls the C API function h_domain_get_em_concurrency_level().
		 * @throws ExceptionIxsazo */
		unsafe public uint GetEMConcurrencyLevel()
		{
			int result = hcs_C.h_domain_get_em_concurrency_level(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return hcs_TypePruner.prune((uint)result);
		}

		/** The method <code>LikelihoodIsPropagated</code> determines whether the evidence is stored inside one or more
		 * of the clusters of junction trees compiled with the junction tree architecture.
		 * <p>
		 * @throws ExceptionIxsazo */
		unsafe bool LikelihoodIsPropagated()
		{
			// Without an access modifier this method is private to Domain.
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_likelihood_is_propagated(hcs_myPointer()));
		}

		/** Create a new case in the data set associated with this domain.
		 * <p>
		 * The value -1 is always used for enumerated or discrete nodes that are missing.
		 *<p>
		 * The value 0 is always used for nodes with no states.
		 * <p>
		 *@returns a value identifying the new case. */
		unsafe public uint NewCase()
		{
			int result = hcs_C.h_domain_new_case(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return hcs_TypePruner.prune((uint)result);
		}

		/** Parse a case file and associate the cases with this domain. If the domain already has cases associated with
		 * it, the new cases are added to the domain. Any errors or warnings encountered are reported to the listener
		 * <code>parseListener</code>.
		 * <p>
		 * @param fileName the name of the case file.
		 * @param parseListener the class listening for errors and warnings.
		 * @throws ExceptionIxsazo */
		unsafe public void ParseCase(String fileName, ParseListener parseListener)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(fileName);
			int parseListenerHandle = hcs_Manager.hcs_NewRef(new hcs_HObject(parseListener, null));
			try {
				// The finally block releases the listener handle whether parsing succeeds or
				// throws. On Windows the file name is passed unconverted, elsewhere as UTF-8.
				ExceptionIxsazo.ThrowException((RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_domain_parse_case(hcs_myPointer(), fileName, hcs_C.hcs_error_handler, (void*)parseListenerHandle) : hcs_C.h_domain_parse_case(hcs_myPointer(), hcs_C.UTF8(fileName), hcs_C.hcs_error_handler, (void*)parseListenerHandle));
			} finally {
				hcs_Manager.hcs_DeleteHObject(parseListenerHandle);
			}
		}

		/** Parse a case file and associate the cases with this domain. If the domain already has cases associated with
		 * it, the new cases are added to the domain. Any errors or warnings encountered are reported to the listener
		 * <code>parseListener</code>.
		 * <p>
		 * @param fileName the name of the case file.
		 * @param parseListener the class listening for errors and warnings.
		 * @throws ExceptionIxsazo */
		unsafe public void ParseCases(String fileName, ParseListener parseListener)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(fileName);
			int parseListenerHandle = hcs_Manager.hcs_NewRef(new hcs_HObject(parseListener, null));
			try {
				// As in ParseCase, the listener handle is released on every exit path. New cases
				// are added to any already associated with the domain.
				ExceptionIxsazo.ThrowException((RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_domain_parse_cases(hcs_myPointer(), fileName, hcs_C.hcs_error_handler, (void*)parseListenerHandle) : hcs_C.h_domain_parse_cases(hcs_myPointer(), hcs_C.UTF8(fileName), hcs_C.hcs_error_handler, (void*)parseListenerHandle));
			} finally {
				hcs_Manager.hcs_DeleteHObject(parseListenerHandle);
			}
		}

		/** The method <code>Propagate</code> performs propagation on a domain.
		 * <p>
		 * After retrieving a new case using EnterCase(uint), all evidence in the domain is propagated in the inference
		 * engine by the next call to Propagate(Domain.Equilibrium, Domain.EvidenceMode)
		 * (or, equivalently, until e.g., the probability distribution is needed). This is different from the effect of
		 * calling ParseCase(System.String, ParseListener) or ParseCases(System.String, ParseListener), where the
		 * evidence is propagated in the inference engine immediately.
		 * @throws ExceptionIxsazo
		 * @sa EnterCase(uint caseIndex), TablesToPropagate() */
		unsafe public void Propagate(Equilibrium equilibrium = Equilibrium.H_EQUILIBRIUM_SUM, EvidenceMode evidenceMode = EvidenceMode.H_EVIDENCE_MODE_NORMAL)
		{
			// Without arguments this propagates to sum equilibrium in normal evidence mode. Both
			// enums are translated through toC, not cast.
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_propagate(hcs_myPointer(), Domain.toC(equilibrium), Domain.toC(evidenceMode)));
		}

		/** The method <code>ResetInferenceEngine</code> resets the inference engine by removing all compiled structures.
		 * <p>
		 * The inference engine of a domain contains information about the triangulation computed and the junction tree
		 * according to the architecture selected when the domain was compiled. The information can be removed from the
		 * inference engine at any time by invoking this method. However, the normalization constant is <em>not</em>
		 * removed even if evidence is present.
		 * @throws ExceptionIxsazo */
		unsafe public void ResetInferenceEngine()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_reset_inference_engine(hcs_myPointer()));
		}

		/** The method <code>RetractFindings</code> removes all evidence from a domain.
		 * @throws ExceptionIxsazo */
		unsafe public void RetractFindings()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_retract_findings(hcs_myPointer()));
		}

		/** The method <code>SaveAsKB(string)</code> saves a domain on a file in the knowledge base format. So
		 * specifying "mydomain.hkb" for <code>fileName</code> will save the domain as a knowledge base named
		 * mydomain.hkb. No compilation data will be saved.
		 * @throws ExceptionIxsazo */
		unsafe public void SaveAsKB(String fileName)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(fileName);
			// A null password is passed, so the knowledge base is saved without one. Only off
			// Windows is the file name converted to UTF-8.
			ExceptionIxsazo.ThrowException((RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_domain_save_as_kb(hcs_myPointer(), fileName, null) : hcs_C.h_domain_save_as_kb(hcs_myPointer(), hcs_C.UTF8(fileName), null));
		}

		/** The method <code>SaveAsKB(string, string)</code> saves a domain on a file in the knowledge base format. So
		 * specifying "mydomain.hkb" for <code>fileName</code> will save the domain as a knowledge base named
		 * mydomain.hkb. No compilation data will be saved. The password for the knowledge base is specified by
		 * <code>password</code>. <code>password</code> should be null to save the domain without password.
		 * @throws ExceptionIxsazo */
		unsafe public void SaveAsKB(String fileName, String password)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(fileName == null);
			// The password is converted to UTF-8 on both platforms, and null means the knowledge
			// base is saved without a password.
			ExceptionIxsazo.ThrowException((RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_domain_save_as_kb(hcs_myPointer(), fileName, hcs_C.UTF8(password)) : hcs_C.h_domain_save_as_kb(hcs_myPointer(), hcs_C.UTF8(fileName), hcs_C.UTF8(password)));
		}

		/** The method <code>SaveCase</code> saves the findings in a domain into a case file. The case file can be
		 * retrieved using ParseCase(string, ParseListener). No compilation data will be saved.
		 * @throws ExceptionIxsazo */
		unsafe public void SaveCase(String fileName)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(fileName);
			// On Windows the file name is passed as the managed string; elsewhere it is converted
			// to UTF-8.
			ExceptionIxsazo.ThrowException((RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_domain_save_case(hcs_myPointer(), fileName) : hcs_C.h_domain_save_case(hcs_myPointer(), hcs_C.UTF8(fileName)));
		}

		/** The method <code>SaveCases</code> saves some of the cases in a multiple data set (identified by the list of
		 * indices <code>cases</code>) into a case file. The case file can be retrieved using
		 * ParseCases(string, ParseListener). The format of the file is specified by the node list <code>nodes</code>, a
		 * string <code>separator</code> used to separate the data for each node, two possibilities for printing missing
		 * data, and caseCounts=true which indicates that each case in the file must have a weight.
		 * 	<ul>
		 *     <li> missingData= "" - the case file does not use a symbol for missing data, but an empty line instead.
		 *          For conti-uous nodes, the empty line corresponds to a missing value whereas for a discrete node the
		 *          empty line corresponds to state 0. When saving, there is no precedence order of the cases since all
		 *          the other cases are missing for missing nodes.
		 *     <li> missingData= "*" - the case file uses the "*" symbol for missing data. For conti-uous nodes, "*"
		 *          corresponds to a missing value whereas for a discrete node "*" will correspond to state 0.
		 *  </ul>
		 * @throws ExceptionIxsazo */
		unsafe public void SaveCases(String fileName, NodeList nodes, uint[] cases, bool caseCounts,
		                     String separator, String missingData)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(fileName == null || nodes == null || separator == null || missingData == null);
			if (cases != null) {
				// Case list terminated by -1
				int* localcases = stackalloc int[cases.Length + 1];
				for (int i = 0; i < cases.Length; i++) {
					// Each index is cast to int for the native list. The buffer holds cases.Length
					// + 1 entries so that the terminator fits after the last index.
					localcases[i] = (int)hcs_TypePruner.prune(cases[i]);
				}
				// Example: cases {3, 7} becomes the native list {3, 7, -1}. An empty array becomes
				// just {-1}, an empty selection, which is not the same as passing null for all
				// cases.
				localcases[cases.Length] = -1;
				// Only the file name is passed unconverted on Windows; separator and missingData
				// are always converted to UTF-8. caseCounts is passed as 1 for true and 0 for
				// false.
				ExceptionIxsazo.ThrowException((RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_domain_save_cases(hcs_myPointer(), fileName, nodes.hcs_GetNodeHObjects(), localcases, (caseCounts) ? 1 : 0, hcs_C.UTF8(separator), hcs_C.UTF8(missingData)) :	hcs_C.h_domain_save_cases(hcs_myPointer(), hcs_C.UTF8(fileName), nodes.hcs_GetNodeHObjects(), localcases, (caseCounts) ? 1 : 0, hcs_C.UTF8(separator), hcs_C.UTF8(missingData)));
			} else {
				// All cases - NULL specifies all case indices
				ExceptionIxsazo.ThrowException((RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? hcs_C.h_domain_save_cases(hcs_myPointer(), fileName, nodes.hcs_GetNodeHObjects(), null, (caseCounts) ? 1 : 0, hcs_C.UTF8(separator), hcs_C.UTF8(missingData)) :	hcs_C.h_domain_save_cases(hcs_myPointer(), hcs_C.UTF8(fileName), nodes.hcs_GetNodeHObjects(), null, (caseCounts) ? 1 : 0, hcs_C.UTF8(separator), hcs_C.UTF8(missingData)));
			}
		}

		/** The method <code>SaveToMemory</code> generates a .hkb file and stores the data in memory. A
		 * string containing the data can then be obtained via Domain.SaveToString().
		 * <p>
		 * @throws ExceptionIxsazo */
		unsafe public void SaveToMemory()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_save_to_memory(hcs_myPointer()));
		}

		/** Seeds the built-in random number generator. Calls the C API function h_domain_seed_random().
		 * @throws ExceptionIxsazo */
		unsafe public void SeedRandom(uint seed)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_seed_random(hcs_myPointer(), seed));
		}

		/** Sets the case count for the case <code>caseIndex</code> associated with the domain to the value
		 * <code>caseCount</code>.
		 * @throws ExceptionIxsazo */
		unsafe public void SetCaseCount(uint caseIndex, double caseCount)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_case_count(hcs_myPointer(), hcs_TypePruner.prune(caseIndex), caseCount));
		}

		/** Sets the concurrency level for the domain. Calls the C API function h_domain_set_concurrency_level().
		 * @throws ExceptionIxsazo */
		unsafe public void SetConcurrencyLevel(uint level)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_concurrency_level(hcs_myPointer(), hcs_TypePruner.prune(level)));
		}

		/** The method <code>SetGrainSize</code> specifies the grain size in the domain. Calls the C API function
		 * h_domain_set_grain_size().
		 * @throws ExceptionIxsazo
		 * @sa GetGrainSize() */
		unsafe public void SetGrainSize(uint size)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_grain_size(hcs_myPointer(), hcs_TypePruner.prune(size)));
		}

		/** The method <code>SetLogLikelihoodTolerance</code> sets the log likelihood tolerance used by methods learning
		 * tables in a domain.
		 * @throws ExceptionIxsazo */
		unsafe public void SetLogLikelihoodTolerance(double tolerance)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_log_likelihood_tolerance(hcs_myPointer(), tolerance));
		}

		/** Sets the maximum number of EM iterations to explore for the domain.
		 * Calls the C API function h_domain_set_max_number_of_em_iterations().
		 * @throws ExceptionIxsazo */
		unsafe public void SetMaxNumberOfEMIterations(uint count)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_max_number_of_em_iterations(hcs_myPointer(), hcs_TypePruner.prune(count)));
		}

		/** The method <code>SetMaxNumberOfSeparators</code> sets the maximum number of separators to be stored by the
		 * junction trees constructed when the domain is compiled. By default all separator tables are stored. This
		 * value can be used for memory management if the domain to be compiled has large separators. The actual number
		 * of separators may be smaller because all junction trees constructed for a domain will have the same maximum
		 * number of separators.
		 * <p>
		 * This method does not affect domains that are run using a runtime representation other than the junction
		 * tree(s) representation, e.g., those compiled using Domain.Compress(), and domains of some specialized
		 * network types.
		 * <p>
		 * Only used by the shafer-shenoy architecture.
		 * @throws ExceptionIxsazo
		 * <p>
		 * @sa GetMaxNumberOfSeparators */
		unsafe public void SetMaxNumberOfSeparators(uint count)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_max_number_of_separators(hcs_myPointer(), hcs_TypePruner.prune(count)));

		}

		/** Sets the number of cases associated with the domain. If the number of cases is decreased, then the extra
		 * cases will be removed. If the number of cases is increased, then the new cases will be missing. Calls the
		 * C API function domain set number of cases().
		 * @throws ExceptionIxsazo */
		unsafe public void SetNumberOfCases(uint count)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_number_of_cases(hcs_myPointer(), hcs_TypePruner.prune(count)));
		}

		/** Sets the significance level for the domain. Calls the C API function h_domain_set_significance_level().
		 * @throws ExceptionIxsazo */
		unsafe public void SetSignificanceLevel(double probability)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_set_significance_level(hcs_myPointer(), probability));
		}

		/** The method <code>Simulate</code> simulates cases for a domain from the posterior probability distribution
		 * given the evidence already present in the domain. Calls the C API function h_domain_simulate().
		 * @throws ExceptionIxsazo */
		unsafe public void Simulate()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_simulate(hcs_myPointer()));
		}

		/** Test to see whether the domain tables need propagation.
		 * <p>
		 * This method returns <code>true</code> if any of the following has occurred after last propagation:
		 * insertion of evidence (observations, likelihoods, values), learning tables, Domain.Initialize(), etc.
		 * <p>
		 * Compare with Domain.evidenceToPropagate(), where Domain.Initialize() is not included.
		 * @returns true if tables to propagate, false otherwise
		 * @throws ExceptionIxsazo */
		unsafe public bool TablesToPropagate()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_tables_to_propagate(hcs_myPointer()));
		}

		/** Uncompiles the domain. Calls the C API function h_domain_uncompile().
		 * <p>
		 * This releases the data structures used by triangulation, junction tree computation and propagation.
		 * @throws ExceptionIxsazo */
		unsafe public void Uncompile()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_uncompile(hcs_myPointer()));
		}

		/** The method <code>IsTriangulated</code> tests whether the domain has a triangulation.
		 *  <p>
		 * If the domain is triangulated the triangulation can be computed by the method Domain.GetEliminationOrder().
		 *
		 * @throws ExceptionIxsazo
		 */
		unsafe public bool IsTriangulated()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_is_triangulated(hcs_myPointer()));
		}

		/** The method <code>IsTriangulatedForBK</code> tests whether the domain has a triangulation which
		 *  is compatible with the computation of beliefs over interfaces of clusters in a dynamic junction
		 *  tree.
		 *  <p>
		 * If the domain has such a triangulation it can be computed by the method Domain.GetEliminationOrder().
		 *
		 * @throws ExceptionIxsazo
		 */
		unsafe public bool IsTriangulatedForBK()
		{
			return ExceptionIxsazo.CheckBoolean(hcs_C.h_domain_is_triangulated_for_bk(hcs_myPointer()));
		}

		/** The method <code>GetSensitivitySet</code> is used to obtain a list of nodes with a non-empty sensitivity
		 * set. This list is represents the union of the sensitivity sets. To obtain the sensitivity set for a specific
		 * output choice use the specialized version avalaible.
		 * <p>
		 * @throws ExceptionIxsazo
		 */
		unsafe public NodeList GetSensitivitySet()
		{
			return new NodeList(hcs_C.h_domain_get_sensitivity_set(hcs_myPointer()));
		}

		/** The method ComputeSensitivityData computes the joint probability distribution over the input-output pairs for
		  a list of nodes and a given configuration of states for the output nodes. The joint probability
		  distribution for nodes in <code>nodes</code> is stored in a multiple table, and the table is linked to the
		  sensitivity set. Use NodeList.GetSensitivitySet() to obtain the sensitivity set of a node.
		 * <p>
		 * @param nodes node list of input and output nodes
		 * @param state array of states representing the configuration to use for the output nodes
		 * @throws ExceptionIxsazo
		 */
		unsafe public void ComputeSensitivityData(NodeList nodes, uint[] states)
		{
			// There must be one state per node, matched by position: states[i] is the state of the
			// i-th node in nodes. A null argument or a length mismatch throws ExceptionUsage
			// before anything is copied or passed on.
			if (nodes == null || states == null || nodes.Count != states.Length) {
				throw new ExceptionUsage();
			}
			// The buffer has exactly one entry per node and no terminator, so the node list is the
			// only thing that delimits it.
			uint* localStates = stackalloc uint[states.Length];
			for (int i = 0; i < states.Length; ++i) {
				localStates[i] = hcs_TypePruner.prune(states[i]);
			}
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_compute_sensitivity_data(hcs_myPointer(), nodes.hcs_GetNodeHObjects(), localStates));
		}

		/** The method set_of <code>GetSensitivitySet</code> is used to obtain a list of nodes with a non-empty output
		 * specific sensitivity set. This list is represents the union of the output specific sensitivity sets.
		 * <p>
		 * @param output the output choice that the sens. set refercences
		 * @throws ExceptionIxsazo
		 */
	    unsafe public NodeList GetSensitivitySet(uint output)
	    {
		    return new NodeList(hcs_C.h_domain_get_sensitivity_set_by_output(hcs_myPointer(), hcs_TypePruner.prune(output)));
	    }

		/** Returns the expected utility. Calls the C API function h_domain_get_expected_utility().
		 * @throws ExceptionIxsazo */
		unsafe public double GetExpectedUtility()
		{
			// An expected utility may be negative, so errors are checked without looking at the
			// sign.
			double result = hcs_C.h_domain_get_expected_utility(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}

		/** Updates the policies in the domain. Calls the C API function h_domain_update_policies().
		 * @throws ExceptionIxsazo */
		unsafe public void UpdatePolicies()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_update_policies(hcs_myPointer()));
		}

		/** The method FindMAPConfigurations searches for Maximum A Posteriori (MAP) configurations for set of
		 * states of the nodes specified with a probability greater than or equal to <code>minProbability</code>
		 * by performing a backward search in the junction tree.
		 * <p>
		 * The search can be time consuming.
		 * @throws ExceptionIxsazo
		 * @throws ExceptionUsage if <code>nodes</code> is <code>null</code> or
		 * if <code>minProbability</code> is negative or zero.
		 * @sa GetNumberOfMAPConfigurations(), GetMAPConfiguration(uint index),
		 *    GetProbabilityOfMAPConfiguration(uint index)
		 */
		unsafe public void FindMAPConfigurations(NodeList nodes, double minProbability)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(nodes);
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_find_map_configurations(hcs_myPointer(), nodes.hcs_GetNodeHObjects(), minProbability));
			// The count is stored only after the native search has succeeded. If the search
			// throws, the count from the previous successful search stays in place and
			// GetMAPConfiguration keeps using it.
			_num_nodes_in_last_call_to_FindMAPConfigurations = (uint)nodes.Count;
		}

		/** The method GetNumberOfMAPConfigurations returns the number N of Maximum A Posteriori (MAP) configurations
		 * found. The MAP configurations are indexed from 0 to N - 1, sorted by decreasing probability.
		 * <p>
		 * @throws ExceptionIxsazo
		 * @sa FindMAPConfigurations(NodeList nodes, double minProbability),
		 *    GetMAPConfiguration(uint index)
		 *    GetProbabilityOfMAPConfiguration(uint index) */
		unsafe public uint GetNumberOfMAPConfigurations()
		{
			int numberOfMAPs = hcs_C.h_domain_get_number_of_map_configurations(hcs_myPointer());
			// The count is checked for a negative value before the cast; valid indices then run
			// from 0 to the count minus one.
			ExceptionIxsazo.ThrowIfUnderZero(numberOfMAPs);
			return hcs_TypePruner.prune((uint)numberOfMAPs);
		}

		/** The method GetMAPConfiguration returns an array of states of the nodes, given in FindMAPConfigurations(),
		 * representing the MAP configuration with index <code>index</code>. The lower the index the more probable
		 * is the MAP. The probability of the configuration can be obtained by using GetProbabilityOfMAP().
		 * <p>
		 * @throws ExceptionIxsazo
		 * @sa FindMAPConfigurations(NodeList nodes, double minProbability),
		 *    GetNumberOfMAPConfigurations()
		 *    GetProbabilityOfMAPConfiguration(uint index) */
		unsafe public uint[] GetMAPConfiguration(uint index)
		{
			// A null pointer from the native call throws before any entry is read.
			uint* mapArray = hcs_C.h_domain_get_map_configuration(hcs_myPointer(), hcs_TypePruner.prune(index));
			ExceptionIxsazo.ThrowIfNull(mapArray);
			// The result is sized from the node count stored by the last successful
			// FindMAPConfigurations, not from anything the native call returns. The index
			// therefore has to refer to configurations from that same search. Before any search
			// the count is zero, so an empty array comes back.
			uint[] mapManaged = new uint[_num_nodes_in_last_call_to_FindMAPConfigurations];
			// Entries are read through the returned pointer up to the stored count, one state per
			// node, in the order of the node list given to FindMAPConfigurations. For example, a
			// search over 4 nodes yields a 4-element array for every index.
			for (uint i = 0; i < _num_nodes_in_last_call_to_FindMAPConfigurations; ++i) {
				mapManaged[i] = hcs_TypePruner.prune(mapArray[i]);
			}
			return (mapManaged);
		}

		/** The method GetProbabilityOfMAPConfiguration returns the probability of the MAP configuration with
		 * index <code>index</code>. The lower the index the more probable is the MAP.
		 * <p>
		 * @throws ExceptionIxsazo
		 * @sa FindMAPConfigurations(NodeList nodes, double minProbability),
		 *    GetNumberOfMAPConfigurations()
		 *    GetMAPConfiguration(uint index) */
		unsafe public double GetProbabilityOfMAPConfiguration(uint index)
		{
			double result = hcs_C.h_domain_get_probability_of_map_configuration(hcs_myPointer(), hcs_TypePruner.prune(index));
			// Probabilities are non-negative, so a negative result is read as failure and throws.
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}


		/** The method GetNumberOfExplanations returns the number of nonempty explanations found. This function must
		 *  only be called after BeliefUpdate. Calls the C API function h_domain_get_number_of_explanations().
		 * @throws ExceptionIxsazo
		 */
		unsafe public uint GetNumberOfExplanations()
		{
			int result = hcs_C.h_domain_get_number_of_explanations(hcs_myPointer());
			// A negative count signals failure. Otherwise explanations are indexed from 0 to the
			// count minus one.
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return hcs_TypePruner.prune((uint)result);
		}

		/** The method GetExplanation returns the possible explanation specified by <code>rank</code>.
		 *  Explanation 0 is the first explanation, explanation 1 is the second explanation, etc.
		 *  This function must only be called after BeliefUpdate. Calls the C API function
		 *  h_domain_get_explanation().
		 * @throws ExceptionIxsazo
		 */
		unsafe public NodeList GetExplanation(uint rank)
		{
			return new NodeList(hcs_C.h_domain_get_explanation(hcs_myPointer(), hcs_TypePruner.prune(rank)));
		}

		/** The method GetExplanationScore returns the score of the possible explanation specified by <code>index</code>.
		 *  Score 0 is the score of explanation 0, score 1 is the score of explanation 1, etc.
		 *  This function must only be called after BeliefUpdate. Calls the C API function
		 *  h_domain_get_explanation_score().
		 * @throws ExceptionIxsazo
		 */
		unsafe public double GetExplanationScore(uint index)
		{
			double result = hcs_C.h_domain_get_explanation_score(hcs_myPointer(), hcs_TypePruner.prune(index));
			// A negative score is read as failure and throws. Zero and positive scores are
			// returned.
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;

		}

		/** Triangulate the DBN (Dynamic Bayesian Net) using the specified triangulation method. Calls the C API function
		 * h_domain_triangulate_dbn().
		 * @throws ExceptionIxsazo
		 * @sa H_TM_BEST_GREEDY, H_TM_CLIQUE_SIZE, H_TM_CLIQUE_WEIGHT, H_TM_FILL_IN_SIZE, H_TM_FILL_IN_WEIGHT,
		 *    H_TM_TOTAL_WEIGHT */
		unsafe public void TriangulateDBN(TriangulationMethod method)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_triangulate_dbn(hcs_myPointer(), (hcs_HType.h_triangulation_method_t)method));
		}

		/** Triangulate the DBN (Dynamic Bayesian Net) using the specified triangulation method and do so in a way
		 * compatible with the computation of beliefs over interfaces of clusters in a dynamic junction tree. Calls
		 * the C API function h_domain_triangulate_dbn_for_bk().
		 * @throws ExceptionIxsazo
		 * @sa H_TM_BEST_GREEDY, H_TM_CLIQUE_SIZE, H_TM_CLIQUE_WEIGHT, H_TM_FILL_IN_SIZE, H_TM_FILL_IN_WEIGHT,
		 *    H_TM_TOTAL_WEIGHT */
		unsafe public void TriangulateDBNForBK(TriangulationMethod method)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_triangulate_dbn_for_bk(hcs_myPointer(), (hcs_HType.h_triangulation_method_t)method));
		}

		/** Returns the current window offset of a DBN (Dynamic Bayesian Net) domain. Calls the C API function
		 * h_domain_get_dbn_window_offset().
		 * @throws ExceptionIxsazo
		 * @sa moveDBNWindow() */
		unsafe public uint GetDBNWindowOffset()
		{
			int cReturn = hcs_C.h_domain_get_dbn_window_offset(hcs_myPointer());
			// The offset is checked for a negative value before it is cast to uint.
			ExceptionIxsazo.ThrowIfUnderZero(cReturn);
			return hcs_TypePruner.prune((uint)cReturn);
		}

		/** Move window forward <code>delta</code> number of slices. Calls the C API function
		 * h_domain_move_dbn_window().
		 * @throws ExceptionIxsazo
		 * @sa getDBNWindowOffset() */
		unsafe public void MoveDBNWindow(uint delta)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_move_dbn_window(hcs_myPointer(), hcs_TypePruner.prune(delta)));
		}

		/** Initializes the window in case of a DBN (Dynamic Bayesian Net) domain. Calls the C API function
		 * h_domain_initialize_dbn_window().
		 * @throws ExceptionIxsazo */
		unsafe public void InitializeDBNWindow()
		{
			// The window is set up through the native call; any failure code it returns becomes an
			// ExceptionIxsazo.
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_initialize_dbn_window(hcs_myPointer()));
		}

		/** Computes the future predictions in case of a DBN (Dynamic Bayesian Net) domain. The <code>numberOfTimePoints</code>
		 * specifies how many time periods (time slices) into the future predictions are computed. The predictions are
		 * stored in table nodes. Calls the C API function h_domain_compute_dbn_predictions().
		 * @throws ExceptionIxsazo */
		unsafe public void ComputeDBNPredictions(uint numberOfTimePoints)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_compute_dbn_predictions(hcs_myPointer(), hcs_TypePruner.prune(numberOfTimePoints)));
		}

		/** The method AddCases adds cases to a domain's multiple data set from a data set.
		 * <p>
		 * This function assumes that the names and data types of nodes in this domain are
		 * correct - otherwise the function may crash Ixsazo!
		 * <p>
		 * <p>
		 * If data has been entered manually or through some other mechanism, one should use
		 * Compile() before SaveCases(). Or the resulting file may not contain valid information.
		 * @throws ExceptionIxsazo
		 * <p>
		 * @param dataSet <code>DataSet</code> to add cases from
		 * @param start index of first row to add
		 * @param count number of rows to add */
		unsafe public void AddCases(DataSet dataSet, uint start, uint count)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(dataSet);
			// Rows are taken from start onward, count rows in all. For example, start 10 and count
			// 5 adds rows 10 to 14.
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_add_cases(hcs_myPointer(), dataSet.hcs_myPointer(), hcs_TypePruner.prune(start), hcs_TypePruner.prune(count)));
		}

		/** The method AddCases adds cases to a domain's multiple data set from a data set.
		 * <p>
		 * This function assumes that the names and data types of nodes in this domain are
		 * correct - otherwise the function may crash Ixsazo!
		 * <p>
		 * <p>
		 * If data has been entered manually or through some other mechanism, one should use
		 * Compile() before SaveCases(). Otherwise the resulting file may not contain valid information.
		 * <p>
		 * @param dataSet <code>DataSet</code> to add cases from
		 * @throws ExceptionIxsazo */
		unsafe public void AddCases(DataSet dataSet)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(dataSet);
			// All rows of the data set are added, starting at row 0. A negative row count throws.
			// A data set with zero rows is still passed on, with count 0.
			int count = hcs_C.h_ds_get_number_of_rows(dataSet.hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(count);
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_add_cases(hcs_myPointer(), dataSet.hcs_myPointer(), 0, (uint)count));
		}

		/** This method adapts the class tables of the domain using fractional update. If necessary, the domain is
		 *  compiled during the adaptation, while preserving the current table values, and, upon return from the
		 *  function, the domain is in the same state. If there is any previously compiled information, this is
		 *  automatically released. The domain needs to contain data, training-set cases.
		 * @throws ExceptionIxsazo */
		unsafe public void AdaptClassTablesUsingFractionalUpdate()
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_adapt_class_tables_using_fractional_update(hcs_myPointer()));
		}

		/** This method adapts the class tables of the domain using online EM. If necessary, the domain is compiled
		 *  during the adaptation, while preserving the current table values, and, upon return from the function,
		 *  the domain is in the same state. If there is any previously compiled information, this is automatically
		 *  released. The domain needs to contain a training-set case entered as a finding or a node's value.
		 *  <p>
		 *  Warning: Do not delete the entered case, before it has been removed from the domain by invocation of
		 *  the method RetractFindings() or removal of evidence from the case. Dangling references may result.
		 * @param alpha The weight of the exhisting class table is alpha, while the case has weight (1-alpha).
		 * @throws ExceptionIxsazo */
		unsafe public void AdaptClassTablesUsingOnlineEM(double alpha)
		{
			ExceptionIxsazo.ThrowException(hcs_C.h_domain_adapt_class_tables_using_online_em(hcs_myPointer(), alpha));
		}

	}
}
