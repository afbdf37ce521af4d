/*
 * Wraps one native domain handle and exposes its operations as methods. Each constructor, and
 * Clone, gets a handle from a native create, parse or clone call and passes it to
 * ExceptionIxsazo.ThrowIfNull. It then wraps the handle in an H_DOMAIN_TYPE bound to the new
 * object, stores it in hDomain and registers it through hadmin_add_domain, which Delete undoes
 * with hadmin_delete_domain. Most other methods pass getDomain() to one native function and
 * convert the outcome: status codes go to ExceptionIxsazo.ThrowException, boolean codes go to
 * CheckBoolean, and numeric results are either sign-checked or followed by a bare ThrowException()
 * call. Compilation can run in one step or as Triangulate then Compile, and FindMAPConfigurations
 * records its node count in towDimension.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static NativeInterop.HApiNative;
using InteropTypes;
using InteropTypes.Enums;

namespace HAPI
{
	/// <summary>
	/// COM-visible through an AutoDual class interface under a fixed Guid; the type extends
	/// NetworkModel and implements ICloneable through Clone.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("017ccfe8-1cc7-d9a3-125e-2307838aead7")]
	public class Domain : NetworkModel, ICloneable
    {
        /// <summary>
        /// These values reach native code only through the switch in toC, not by a cast, so the
        /// numbers 10 to 12 need not match the native enum.
        /// </summary>
        public enum Equilibrium
        {
            H_EQUILIBRIUM_NONE = 10,
            H_EQUILIBRIUM_SUM = 11,
            H_EQUILIBRIUM_MAX = 12
        }

        /// <summary>
        /// A value outside the three members falls to the default branch, so (Equilibrium)99
        /// becomes H_EQUILIBRIUM_NONE instead of raising an error.
        /// </summary>
        internal static H_EQUILIBRIUM_TYPE toC(Equilibrium eq)
        {
            switch (eq)
            {
                case Equilibrium.H_EQUILIBRIUM_NONE:
                    return H_EQUILIBRIUM_TYPE.H_EQUILIBRIUM_NONE;
                case Equilibrium.H_EQUILIBRIUM_SUM:
                    return H_EQUILIBRIUM_TYPE.H_EQUILIBRIUM_SUM;
                case Equilibrium.H_EQUILIBRIUM_MAX:
                    return H_EQUILIBRIUM_TYPE.H_EQUILIBRIUM_MAX;
                default:
                    return H_EQUILIBRIUM_TYPE.H_EQUILIBRIUM_NONE;
            }
        }

        public enum EvidenceMode
        {
            H_EVIDENCE_MODE_NORMAL = 20,
            H_EVIDENCE_MODE_FAST_RETRACTION = 21
        }

        /// <summary>
        /// Only NORMAL is tested, so every other value maps to H_EVIDENCE_MODE_FAST_RETRACTION,
        /// including an out-of-range (EvidenceMode)5.
        /// </summary>
        internal static H_EVIDENCE_MODE_TYPE toC(EvidenceMode mode)
        {
            return (mode == EvidenceMode.H_EVIDENCE_MODE_NORMAL
                ? H_EVIDENCE_MODE_TYPE.H_EVIDENCE_MODE_NORMAL
                : H_EVIDENCE_MODE_TYPE.H_EVIDENCE_MODE_FAST_RETRACTION);
        }

        /// <summary>
        /// Unlike the other two enums, these values cross to native code by a direct cast in
        /// Triangulate, TriangulateDBN and TriangulateDBNForBK. The number itself is what arrives,
        /// so H_TM_BEST_GREEDY arrives as 20, and renumbering a member changes which native method
        /// is selected.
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
        /// Holds the node count of the last successful FindMAPConfigurations call. It starts at 0,
        /// and Clone copies it through MemberwiseClone.
        /// </summary>
        private uint towDimension = 0;

		/// <summary>
		/// Creates an empty native domain. The null check comes before the handle is wrapped and
		/// registered.
		/// </summary>
		public unsafe Domain()
		{
		    var h_dom = domain_new();
			ExceptionIxsazo.ThrowIfNull(h_dom);

            hDomain = new H_DOMAIN_TYPE(this, h_dom);
            // This registration is what Delete later removes through hadmin_delete_domain.
            hadmin_add_domain(getDomain(), H_HANDLE_TYPE.toVoid(hDomain));
		}

		/// <summary>
		/// Builds a domain from a class. The null check must come first because the next line calls
		/// cls.IsAlive(), which would throw NullReferenceException on a null class.
		/// </summary>
		internal unsafe Domain(Class cls)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(cls);
			ExceptionIxsazo.ThrowArgumentNotAlive(cls.IsAlive() == false);
		    var h_dom = domain_cluster_new(cls.getClass());
			ExceptionIxsazo.ThrowIfNull(h_dom);

            hDomain = new H_DOMAIN_TYPE(this, h_dom);
            hadmin_add_domain(getDomain(), H_HANDLE_TYPE.toVoid(hDomain));
		}

		/// <summary>
		/// Takes the same checks as the single-class constructor, but numberOfSlices goes to
		/// domain_rolled_cluster_new unchanged as a uint.
		/// </summary>
		internal unsafe Domain(Class cls, uint numberOfSlices)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(cls);
			ExceptionIxsazo.ThrowArgumentNotAlive(cls.IsAlive() == false);
		    var h_dom = domain_rolled_cluster_new(cls.getClass(), numberOfSlices);
			ExceptionIxsazo.ThrowIfNull(h_dom);

            hDomain = new H_DOMAIN_TYPE(this, h_dom);
            hadmin_add_domain(getDomain(), H_HANDLE_TYPE.toVoid(hDomain));
		}
        
		/// <summary>
		/// Loads a domain from a knowledge-base file. Only the file name is checked, so password
		/// may be null, as the one-argument overload passes.
		/// </summary>
		internal unsafe Domain(string hkbFileName, string password)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(hkbFileName == null);

			// parse HKB-file and create Domain
		    var h_dom = domain_parse_kb(hkbFileName, password);
			ExceptionIxsazo.ThrowIfNull(h_dom);

            hDomain = new H_DOMAIN_TYPE(this, h_dom);
            hadmin_add_domain(getDomain(), H_HANDLE_TYPE.toVoid(hDomain));
		}
        
		/// <summary>
		/// The (string) cast selects the (string, string) overload; a bare null would match the
		/// ParseListener overload too and be ambiguous.
		/// </summary>
		internal Domain(string hkbFileName) : this(hkbFileName, (string) null) {}

		/// <summary>
		/// Parses a network from a string or file name. Both arguments are required, and the
		/// listener is turned into a native callback before domain_parse_net so the parser can
		/// report errors to it during the call.
		/// </summary>
		internal unsafe Domain(string netStringOrFileName, ParseListener parseListener)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(netStringOrFileName);
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            var callback = ParseListenerWrapper.GetParseErrorCallback(parseListener);

			// parse network and create Domain
            var h_dom = domain_parse_net(netStringOrFileName, callback);

			ExceptionIxsazo.ThrowIfNull(h_dom);
            
            hDomain = new H_DOMAIN_TYPE(this, h_dom);
            hadmin_add_domain(getDomain(), H_HANDLE_TYPE.toVoid(hDomain));
		}

        /// <summary>
        /// Removes the domain through the same administration layer that the constructors and Clone
        /// register with.
        /// </summary>
        public override unsafe void Delete()
        {
            ExceptionIxsazo.ThrowException(hadmin_delete_domain(getDomain()));
        }

        ////////////////////////////////////////////////////////////////
        // Class: Domain
        ////////////////////////////////////////////////////////////////

        // Method: Adapt
        public unsafe void Adapt() {
            ExceptionIxsazo.ThrowException(domain_adapt(getDomain()));
        }

        // Method: Approximate
        public unsafe double Approximate(double epsilon) {
            double result = domain_approximate(getDomain(), epsilon);
            // A negative return is the failure signal here, so ThrowIfUnderZero replaces a status
            // check; 0.0 and any positive value are returned unchanged.
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: CgEvidenceIsPropagated
        public unsafe bool CgEvidenceIsPropagated() {
            // The native integer result is converted by CheckBoolean, the same pattern every
            // boolean query in this class uses.
            var result = ExceptionIxsazo.CheckBoolean(domain_cg_evidence_is_propagated(getDomain()));
            return result;
        }

        // Method: Clone
        public unsafe object Clone() {
            // MemberwiseClone copies every managed field, including hDomain and towDimension.
            // hDomain is replaced below so the clone does not share the original's native handle.
            var clone = (Domain) MemberwiseClone();
            var h_dom = domain_clone(getDomain());
            ExceptionIxsazo.ThrowIfNull(h_dom);

            clone.hDomain = new H_DOMAIN_TYPE(clone, h_dom);
            // The clone is registered just like a newly constructed domain, so it has its own
            // entry for Delete.
            hadmin_add_domain(clone.getDomain(), H_HANDLE_TYPE.toVoid(clone.hDomain));

            return clone;
        }

        // Method: Compile
        public unsafe void Compile() {
            // Compiles in a single native call. CompileTriangulate instead runs an explicit
            // Triangulate step before calling this.
            ExceptionIxsazo.ThrowException(domain_compile(getDomain()));
        }

        ////// Compile() start

        public unsafe void Triangulate(TriangulationMethod method)
        {
            ExceptionIxsazo.ThrowException(domain_triangulate(getDomain(), (H_TRIANGULATION_METHOD) method));
        }

        public unsafe void TriangulateWithOrder(NodeList order)
        {
            // order is dereferenced without a null check, so a null NodeList fails with
            // NullReferenceException before the native call.
            ExceptionIxsazo.ThrowException(domain_triangulate_with_order(getDomain(), order.getNL()));
        }

        /// <summary>
        /// Triangulates with the chosen method and then compiles. If Compile throws
        /// ExceptionIxsazo, the domain is passed through Uncompile before the same exception object
        /// is thrown again.
        /// </summary>
        public void CompileTriangulate(TriangulationMethod method)
        {
            Triangulate(method);
            // Only Compile sits inside the try, so a failure in Triangulate propagates without
            // Uncompile being called.
            try
            {
                Compile();
            }
            catch(ExceptionIxsazo e)
            {
                Uncompile();
                throw e;
            }
        }

        public void TriangulateDefault()
        {
            // After the cast in Triangulate, this reaches native code as method value 20.
            Triangulate(TriangulationMethod.H_TM_BEST_GREEDY);
        }

        ////// Compile() end
        
        // Method: Compress
        public unsafe double Compress() {
            // Sign-checked like Approximate: a negative result is treated as failure and anything
            // else is returned.
            double result = domain_compress(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: EnterCase
        public unsafe void EnterCase(int caseIndex) {
            // caseIndex passes through IntegerPruner.prune before the native call; this method
            // does not check its sign.
            ExceptionIxsazo.ThrowException(domain_enter_case(getDomain(), IntegerPruner.prune(caseIndex)));
        }
        
        // Method: EquilibriumIs
        public unsafe bool EquilibriumIs(Domain.Equilibrium equilibrium) {
            // equilibrium goes through toC, so an out-of-range value is tested as NONE.
            var result = ExceptionIxsazo.CheckBoolean(domain_equilibrium_is(getDomain(), toC(equilibrium)));
            return result;
        }

        // Method: EvidenceIsPropagated
        public unsafe bool EvidenceIsPropagated() {
            var result = ExceptionIxsazo.CheckBoolean(domain_evidence_is_propagated(getDomain()));
            return result;
        }

        // Method: EvidenceModeIs
        public unsafe bool EvidenceModeIs(Domain.EvidenceMode evidenceMode) {
            var result = ExceptionIxsazo.CheckBoolean(domain_evidence_mode_is(getDomain(), toC(evidenceMode)));
            return result;
        }

        // Method: EvidenceToPropagate
        public unsafe bool EvidenceToPropagate() {
            var result = ExceptionIxsazo.CheckBoolean(domain_evidence_to_propagate(getDomain()));
            return result;
        }

        // Method: GetAIC
        public unsafe double GetAIC() {
            double result = domain_get_aic(getDomain());
            // AIC can be negative, so its sign cannot flag failure. Instead, ThrowException() is
            // called with no argument after the native call; GetBIC and GetApproximationConstant
            // follow the same pattern.
            ExceptionIxsazo.ThrowException();
            return result;
        }

        // Method: GetBIC
        public unsafe double GetBIC() {
            double result = domain_get_bic(getDomain());
            ExceptionIxsazo.ThrowException();
            return result;
        }

        // Method: GetApproximationConstant
        public unsafe double GetApproximationConstant() {
            double result = domain_get_approximation_constant(getDomain());
            ExceptionIxsazo.ThrowException();
            return result;
        }
        
        // Method: GetCaseCount
        public unsafe double GetCaseCount(int caseIndex) {
            // caseIndex is pruned on the way in, and a negative count coming back is treated as
            // failure.
            double result = domain_get_case_count(getDomain(), IntegerPruner.prune(caseIndex));
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: GetConcurrencyLevel
        public unsafe int GetConcurrencyLevel() {
            int result = domain_get_concurrency_level(getDomain());
            // The sign check runs before the cast to uint. Without it, a native -1 would become
            // 4294967295 before reaching prune; the other integer getters repeat this order.
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetConflict
        public unsafe double GetConflict() {
            double result = domain_get_conflict(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }
        
        // Method: GetDConnectedNodesSoft
        public unsafe NodeList GetDConnectedNodesSoft(NodeList source, NodeList hard, NodeList soft) {
            // Check arguments:
            ExceptionIxsazo.ThrowArgumentIsNull(source == null
                                               || hard == null
                                               || soft == null);

            // All three lists are required, and the three null tests are folded into one boolean
            // for ThrowArgumentIsNull.
            var result = new NodeList(domain_get_d_connected_nodes_soft(getDomain(), source.getNL(),
                    hard.getNL(), soft.getNL()));
            return result;
        }

        // Method: GetDConnectedNodes
        public unsafe NodeList GetDConnectedNodes(NodeList source, NodeList hard) {
            // Check arguments:
            ExceptionIxsazo.ThrowArgumentIsNull(source == null
                                               ||
                                               hard == null);

            // Reuses the soft native query with a new empty list in place of the soft node list,
            // so only source and hard take part.
            var soft = new List<H_DOMAIN_TYPE>();
            var result = new NodeList(domain_get_d_connected_nodes_soft(getDomain(), source.getNL(),
                    hard.getNL(), soft));
            return result;
        }

        // Method: GetDSeparatedNodesSoft
        public unsafe NodeList GetDSeparatedNodesSoft(NodeList source, NodeList hard, NodeList soft) {
            // Check arguments:
            ExceptionIxsazo.ThrowArgumentIsNull(source == null
                                               || hard == null
                                               || soft == null);

            var result = new NodeList(domain_get_d_separated_nodes_soft(getDomain(), source.getNL(),
                    hard.getNL(), soft.getNL()));
            return result;
        }

        // Method: GetDSeparatedNodes
        public unsafe NodeList GetDSeparatedNodes(NodeList source, NodeList hard) {
            // Check arguments:
            ExceptionIxsazo.ThrowArgumentIsNull(source == null
                                               || hard == null);

            // Same reuse as GetDConnectedNodes: the soft native query receives an empty list as
            // its soft argument.
            var soft = new List<H_DOMAIN_TYPE>();
            var result = new NodeList(domain_get_d_separated_nodes_soft(getDomain(), source.getNL(),
                    hard.getNL(), soft));
            return result;
        }

        // Method: GetEliminationOrder
        public unsafe NodeList GetEliminationOrder() {
            // The native list is wrapped in a NodeList directly, with no result check in this
            // method.
            var result = new NodeList(domain_get_elimination_order(getDomain()));
            return result;
        }

        // Method: GetGrainSize
        public unsafe int GetGrainSize() {
            int result = domain_get_grain_size(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetJunctionTrees
        public unsafe JunctionTreeList GetJunctionTrees() {
            JunctionTreeList result;
            // Wraps the raw void* list from the native call in a JunctionTreeList.
            void* l = domain_get_junction_trees(getDomain());
            result = new JunctionTreeList(l);

            return result;
        }

        // Method: GetLogLikelihood
        public unsafe double GetLogLikelihood() {
            double result = domain_get_log_likelihood(getDomain());
            // Log-likelihoods are normally negative, so, as in GetAIC, failure is detected by a
            // bare ThrowException() call rather than by the sign.
            ExceptionIxsazo.ThrowException();
            return result;
        }

        // Method: GetLogLikelihoodTolerance
        public unsafe double GetLogLikelihoodTolerance() {
            double result = domain_get_log_likelihood_tolerance(getDomain());
            ExceptionIxsazo.ThrowException();
            return result;
        }

        // Method: GetLogNormalizationConstant
        public unsafe double GetLogNormalizationConstant() {
            double result = domain_get_log_normalization_constant(getDomain());
            // The log of a constant can be negative, so this follows the bare ThrowException()
            // pattern instead of ThrowIfUnderZero.
            ExceptionIxsazo.ThrowException();
            return result;
        }

        // Method: GetMarginal
        public unsafe Table GetMarginal(NodeList nodes) {
            // nodes is checked first because nodes.getNL() is called on the next line.
            ExceptionIxsazo.ThrowArgumentIsNull(nodes);
            var result = Table.GetTable(domain_get_marginal(getDomain(), nodes.getNL()));
            return result;
        }

        // Method: GetMaxNumberOfEMIterations
        public unsafe int GetMaxNumberOfEMIterations() {
            int result = domain_get_max_number_of_EM_iterations(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetMaxNumberOfSeparators
        public unsafe int GetMaxNumberOfSeparators() {
            int result = domain_get_max_number_of_separators(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetNormalDeviate
        public unsafe double GetNormalDeviate(double mean, double variance) {
            double result = domain_get_normal_deviate(getDomain(), mean, variance);
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: GetNormalizationConstant
        public unsafe double GetNormalizationConstant() {
            double result = domain_get_normalization_constant(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: GetNumberOfCases
        public unsafe int GetNumberOfCases() {
            int result = domain_get_number_of_cases(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetSignificanceLevel
        public unsafe double GetSignificanceLevel() {
            double result = domain_get_significance_level(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: SetInitialTriangulation
        public unsafe void SetInitialTriangulation(NodeList order) {
            // order is used without a null check, as in TriangulateWithOrder.
            ExceptionIxsazo.ThrowException(domain_set_initial_triangulation(getDomain(), order.getNL()));
        }

        // Method: SetMaxSeperatorSize
        public unsafe void SetMaxSeparatorSize(int size)
        {
            // Zero is accepted here, unlike SetNBFineTuneIterationsLimit. A size of -1 throws
            // ExceptionUsage before any native call.
            if (size < 0)
                throw new ExceptionUsage("Maximum separator size must be nonnegative");

            ExceptionIxsazo.ThrowException(domain_set_max_separator_size(getDomain(), IntegerPruner.prune(size)));
        }

        // Method: GetMaxSeparatorSize
        public unsafe int GetMaxSeparatorSize()
        {
            int result = domain_get_max_separator_size(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetUniformDeviate
        public unsafe double GetUniformDeviate() {
            double result = domain_get_uniform_deviate(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: Initialize
        public unsafe void Initialize() {
            ExceptionIxsazo.ThrowException(domain_initialize(getDomain()));
        }

        // Method: IsCompiled
        public unsafe bool IsCompiled() {
            var result = ExceptionIxsazo.CheckBoolean(domain_is_compiled(getDomain()));
            return result;
        }

        // Method: IsCompressed
        public unsafe bool IsCompressed() {
            var result = ExceptionIxsazo.CheckBoolean(domain_is_compressed(getDomain()));
            return result;
        }

        // Method: LearnClassTables
        public unsafe void LearnClassTables()
        {
            ExceptionIxsazo.ThrowException(domain_learn_class_tables(getDomain()));
        }

        // Method: LearnStructure
        public unsafe void LearnStructure() {
            ExceptionIxsazo.ThrowException(domain_learn_structure(getDomain()));
        }

        // Method: LearnTreeStructure
        public unsafe void LearnTreeStructure(Node root, Node target) {
            // Both nodes go through Node.getNodeOrNull, whereas LearnHNBStructure and
            // FineTuneNBTables use Node.getNode.
            ExceptionIxsazo.ThrowException(domain_learn_tree_structure(getDomain(), Node.getNodeOrNull(root),
                Node.getNodeOrNull(target)));
        }

        // Method: LearnHNBStructure
        public unsafe void LearnHNBStructure(Node target) {
            ExceptionIxsazo.ThrowException(domain_learn_hnb_structure(getDomain(), Node.getNode(target)));
        }

        // Method: FineTuneNBTables
        public unsafe void FineTuneNBTables(Node target) {
            ExceptionIxsazo.ThrowException(domain_fine_tune_nb_tables(getDomain(), Node.getNode(target)));
        }

        // Method: SetNBFineTuneLearningRate
        public unsafe void SetNBFineTuneLearningRate(double learningRate) {
            ExceptionIxsazo.ThrowException(domain_set_nb_fine_tune_learning_rate(getDomain(), learningRate));
        }

        // Method: GetNBFineTuneLearningRate
        public unsafe double GetNBFineTuneLearningRate() {
            double result = domain_get_nb_fine_tune_learning_rate(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: SetNBFineTuneIterationsLimit
        public unsafe void SetNBFineTuneIterationsLimit(int limit) {
            // Rejects zero as well as negatives: 0 and -3 both throw ExceptionUsage, and 1 is the
            // smallest limit passed on.
            if (limit <= 0)
                throw new ExceptionUsage("NB fine-tune iterations-limit must be positive");

            ExceptionIxsazo.ThrowException(domain_set_nb_fine_tune_iterations_limit(getDomain(), IntegerPruner.prune(limit)));
        }

        // Method: GetNBFineTuneIterationLimit
        public unsafe int GetNBFineTuneIterationsLimit() {
            int result = domain_get_nb_fine_tune_iterations_limit(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: LearnTables
        public unsafe void LearnTables()
        {
            ExceptionIxsazo.ThrowException(domain_learn_tables(getDomain()));
        }

        // Method: SetEMConcurrencyLevel
        public unsafe void SetEMConcurrencyLevel(int level) {
            // No range check here; level is only pruned before the native call, as in
            // SetConcurrencyLevel and SetGrainSize.
            ExceptionIxsazo.ThrowException(domain_set_EM_concurrency_level(getDomain(), IntegerPruner.prune(level)));
        }

        // Method: GetEMConcurrencyLevel
        public unsafe int GetEMConcurrencyLevel() {
            int result = domain_get_EM_concurrency_level(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }
        
        // Method: LikelihoodIsPropagated
        private unsafe bool LikelihoodIsPropagated() {
            var result = ExceptionIxsazo.CheckBoolean(domain_likelihood_is_propagated(getDomain()));
            return result;
        }

        // Method: NewCase
        public unsafe int NewCase() {
            // The index of the new case is sign-checked, then cast to uint and pruned, like the
            // other integer getters.
            int result = domain_new_case(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: ParseCase
        public unsafe void ParseCase(string fileName, ParseListener parseListener) {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            // The listener becomes a native callback before domain_parse_case so errors found in
            // the file can reach it; ParseCases does the same.
            var callback = ParseListenerWrapper.GetParseErrorCallback(parseListener);
            ExceptionIxsazo.ThrowException(domain_parse_case(getDomain(), fileName, callback));
        }

        // Method: ParseCases
        public unsafe void ParseCases(string fileName, ParseListener parseListener) {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            var callback = ParseListenerWrapper.GetParseErrorCallback(parseListener);
            ExceptionIxsazo.ThrowException(domain_parse_cases(getDomain(), fileName, callback));
        }

        // Method: Propagate
        public unsafe void Propagate(Domain.Equilibrium equilibrium, Domain.EvidenceMode evidenceMode) {
            // Both enums go through their toC mappings, so an unknown equilibrium is sent as NONE,
            // and any mode other than NORMAL is sent as fast retraction.
            ExceptionIxsazo.ThrowException(domain_propagate(getDomain(), toC(equilibrium),  toC(evidenceMode)));
        }

        // Method: ResetInferenceEngine
        public unsafe void ResetInferenceEngine() {
            ExceptionIxsazo.ThrowException(domain_reset_inference_engine(getDomain()));
        }

        // Method: RetractFindings
        public unsafe void RetractFindings() {
            ExceptionIxsazo.ThrowException(domain_retract_findings(getDomain()));
        }

        // Method: SaveAsKB
        public unsafe  void SaveAsKB(string fileName) {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            // Shares domain_save_as_kb with SaveAsKBProtected but supplies no password of its own
            // and passes false for the final flag.
            ExceptionIxsazo.ThrowException(domain_save_as_kb(getDomain(), fileName, "", false));
        }

        // Method: SaveAsKBProtected
        public unsafe void SaveAsKBProtected(string fileName, string password) {
            // Both strings must be non-null, and true is passed where SaveAsKB passes false.
            ExceptionIxsazo.ThrowArgumentIsNull(fileName == null || password == null);
            ExceptionIxsazo.ThrowException(domain_save_as_kb(getDomain(), fileName, password, true));
        }

        // Method: SaveCase
        public unsafe void SaveCase(string fileName) {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowException(domain_save_case(getDomain(), fileName));
        }

        // Method: SaveToMemory
        public unsafe void SaveToMemory() {
            ExceptionIxsazo.ThrowException(domain_save_to_memory(getDomain()));
        }

        // Method: SeedRandom
        public unsafe void SeedRandom(int seed) {
            // seed is cast straight to uint rather than pruned, so -1 reaches native code as
            // 4294967295.
            ExceptionIxsazo.ThrowException(domain_seed_random(getDomain(), (uint) seed));
        }

        // Method: SetCaseCount
        public unsafe void SetCaseCount(int caseIndex, double caseCount) {
            // caseIndex is pruned, while caseCount passes through as a double unchanged.
            ExceptionIxsazo.ThrowException(domain_set_case_count(getDomain(), IntegerPruner.prune(caseIndex), caseCount));
        }

        // Method: SetConcurrencyLevel
        public unsafe void SetConcurrencyLevel(int level) {
            ExceptionIxsazo.ThrowException(domain_set_concurrency_level(getDomain(), IntegerPruner.prune(level)));
        }

        // Method: SetGrainSize
        public unsafe void SetGrainSize(int size) {
            ExceptionIxsazo.ThrowException(domain_set_grain_size(getDomain(), IntegerPruner.prune(size)));
        }

        // Method: SetLogLikelihoodTolerance
        public unsafe void SetLogLikelihoodTolerance(double tolerance) {
            ExceptionIxsazo.ThrowException(domain_set_log_likelihood_tolerance(getDomain(), tolerance));
        }

        // Method: SetMaxNumberOfEMIterations
        public unsafe void SetMaxNumberOfEMIterations(int count) {
            ExceptionIxsazo.ThrowException(domain_set_max_number_of_EM_iterations(getDomain(), IntegerPruner.prune(count)));
        }

        // Method: SetMaxNumberOfSeparators
        public unsafe void SetMaxNumberOfSeparators(int count) {
            ExceptionIxsazo.ThrowException(domain_set_max_number_of_separators(getDomain(), IntegerPruner.prune(count)));
        }

        // Method: SetNumberOfCases
        public unsafe void SetNumberOfCases(int count) {
            ExceptionIxsazo.ThrowException(domain_set_number_of_cases(getDomain(), IntegerPruner.prune(count)));
        }

        // Method: SetSignificanceLevel
        public unsafe void SetSignificanceLevel(double probability) {
            ExceptionIxsazo.ThrowException(domain_set_significance_level(getDomain(), probability));
        }

        // Method: Simulate
        public unsafe void Simulate() {
            ExceptionIxsazo.ThrowException(domain_simulate(getDomain()));
        }

        // Method: TablesToPropagate
        public unsafe bool TablesToPropagate() {
            var result = ExceptionIxsazo.CheckBoolean(domain_tables_to_propagate(getDomain()));
            return result;
        }

        // Method: Uncompile
        public unsafe void Uncompile() {
            ExceptionIxsazo.ThrowException(domain_uncompile(getDomain()));
        }

        // Method: IsTriangulated
        public unsafe bool IsTriangulated() {
            var result = ExceptionIxsazo.CheckBoolean(domain_is_triangulated(getDomain()));
            return result;
        }

        // Method: IsTriangulatedForBK
        public unsafe bool IsTriangulatedForBK() {
            var result = ExceptionIxsazo.CheckBoolean(domain_is_triangulated_for_BK(getDomain()));
            return result;
        }

        // Method: GetSensitivitySet
        public unsafe NodeList GetSensitivitySet() {
            var result = new NodeList(domain_get_sensitivity_set(getDomain()));
            return result;
        }

        // Method: GetSensitivitySetByOutput
        public unsafe NodeList GetSensitivitySetByOutput(int output) {
            // output is pruned before the call, and the returned list is wrapped without a check.
            var result = new NodeList(domain_get_sensitivity_set_by_output(getDomain(), IntegerPruner.prune(output)));
            return result;
        }

        // Method: GetExpectedUtility
        public unsafe double GetExpectedUtility() {
            double result = domain_get_expected_utility(getDomain());
            // Expected utility can be negative, so failure is detected by a bare ThrowException()
            // call rather than by the sign.
            ExceptionIxsazo.ThrowException();
            return result;
        }

        // Method: UpdatePolicies
        public unsafe void UpdatePolicies() {
            ExceptionIxsazo.ThrowException(domain_update_policies(getDomain()));
        }

        // Method: FindMAPConfigurations
        public unsafe void FindMAPConfigurations(NodeList nodes, double minProbability) {
            ExceptionIxsazo.ThrowArgumentIsNull(nodes);
            // towDimension is assigned only after this call returns, so a search whose status
            // throws keeps the previous count.
            ExceptionIxsazo.ThrowException(domain_find_MAP_configurations(getDomain(), nodes.getNL(), minProbability));
            // Records the searched node count, for example 3 for a three-node list.
            towDimension = (uint) nodes.Count;
        }

        // Method: GetNumberOfMAPConfigurations
        public unsafe int GetNumberOfMAPConfigurations() {
            int result = domain_get_number_of_MAP_configurations(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetProbabilityOfMAPConfiguration
        public unsafe double GetProbabilityOfMAPConfiguration(int index) {
            // index is pruned, and a negative probability is treated as failure.
            double result = domain_get_probability_of_MAP_configuration(getDomain(), IntegerPruner.prune(index));
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: GetNumberOfExplanations
        public unsafe int GetNumberOfExplanations() {
            int result = domain_get_number_of_explanations(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: GetExplanation
        public unsafe NodeList GetExplanation(int rank) {
            // rank is pruned, and the returned list is wrapped with no check in this method.
            var result = new NodeList(domain_get_explanation(getDomain(), IntegerPruner.prune(rank)));
            return result;
        }
        

        // Method: GetExplanationScore
        public unsafe double GetExplanationScore(int index) {
            double result = domain_get_explanation_score(getDomain(), IntegerPruner.prune(index));
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return result;
        }

        // Method: TriangulateDBN
        public unsafe void TriangulateDBN(TriangulationMethod method) {
            // The method value is cast directly to H_TRIANGULATION_METHOD, as in Triangulate;
            // TriangulateDBNForBK does the same.
            ExceptionIxsazo.ThrowException(domain_triangulate_DBN(getDomain(), (H_TRIANGULATION_METHOD) method));
        }

        // Method: TriangulateDBNforBK
        public unsafe void TriangulateDBNForBK(TriangulationMethod method) {
            ExceptionIxsazo.ThrowException(domain_triangulate_DBN_for_BK(getDomain(), (H_TRIANGULATION_METHOD)method));
        }

        // Method: GetDBNWindowOffset
        public unsafe int GetDBNWindowOffset() {
            int result = domain_get_DBN_window_offset(getDomain());
            ExceptionIxsazo.ThrowIfUnderZero(result);
            return IntegerPruner.prune((uint) result);
        }

        // Method: MoveDBNWindow
        public unsafe void MoveDBNWindow(int delta) {
            // delta is pruned like the other int arguments, and its sign is not checked here.
            ExceptionIxsazo.ThrowException(domain_move_DBN_window(getDomain(), IntegerPruner.prune(delta)));
        }

        // Method: InitializeDBNWindow
        public unsafe void InitializeDBNWindow() {
            ExceptionIxsazo.ThrowException(domain_initialize_DBN_window(getDomain()));
        }

        // Method: ComputeDBNPredictions
        public unsafe void ComputeDBNPredictions(int numberOfTimePoints) {
            ExceptionIxsazo.ThrowException(domain_compute_DBN_predictions(getDomain(), IntegerPruner.prune(numberOfTimePoints)));
        }

        // Method: AddCases
        public unsafe void AddCases(DataSet dataSet, int start, int count) {
            ExceptionIxsazo.ThrowArgumentIsNull(dataSet);
            // start and count are pruned separately before being passed with the data set handle.
            ExceptionIxsazo.ThrowException(domain_add_cases(getDomain(), dataSet.getDataSet(), IntegerPruner.prune(start),
                IntegerPruner.prune(count)));
        }

        // Method: AddCasesAllRows
        public unsafe void AddCasesAllRows(DataSet dataSet) {
            ExceptionIxsazo.ThrowArgumentIsNull(dataSet);
            // Reads the row count from the native data set and sign-checks it before the uint
            // cast. With 250 rows, the call becomes domain_add_cases with start 0 and count 250.
            int numRows = data_set_get_number_of_rows(dataSet.getDataSet());
            ExceptionIxsazo.ThrowIfUnderZero(numRows);
            ExceptionIxsazo.ThrowException(domain_add_cases(getDomain(), dataSet.getDataSet(), 0, (uint) numRows));
        }

        // Method: AdaptClassTablesUsingFractionalUpdate
        public unsafe void AdaptClassTablesUsingFractionalUpdate() {
            ExceptionIxsazo.ThrowException(domain_adapt_class_tables_using_fractional_update(getDomain()));
        }

        // Method: AdaptClassTablesUsingOnlineEM
        public unsafe void AdaptClassTablesUsingOnlineEM(double alpha) {
            // alpha is passed to native code unchanged, with no range check in this method.
            ExceptionIxsazo.ThrowException(domain_adapt_class_tables_using_online_EM(getDomain(), alpha));
        }
	}
}
