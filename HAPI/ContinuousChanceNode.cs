/*
 * Wraps a continuous chance node. Most methods make one native call on this node and turn failures
 * into exceptions. Getters for mean, variance, predicted values and the alpha, beta and gamma
 * values pass their result through ThrowIfUnderZero; GetCaseValue calls ThrowException() instead,
 * and Boolean queries use CheckBoolean. Case and index arguments arrive as uint and go through
 * prune before reaching native code. The static imports allow ExceptionIxsazo and hcs_TypePruner
 * helpers to be called without qualification.
 */
using System;
using hcs_CSCallback;

namespace HAPI{
    using static ExceptionIxsazo;
    using static hcs_TypePruner;

    public class ContinuousChanceNode : Node{
	    
    /// <summary>
    /// New nodes are created with the chance category, continuous kind and label subtype.
    /// </summary>
    public ContinuousChanceNode(NetworkModel belongsTo) : base(belongsTo, hcs_HType.h_node_category_t.h_category_chance, hcs_HType.h_node_kind_t.h_kind_continuous, hcs_HType.h_node_subtype_t.h_subtype_label) {
        }

        internal unsafe ContinuousChanceNode(void* hcs_nodePtr) : base(hcs_nodePtr){
        }

        public unsafe Table GetExperienceTable(){
	        return Table.hcs_Convert(hcs_CApi.hcs_C.h_node_get_experience_table(hcs_myPointer()));
	    }

        public unsafe Boolean HasExperienceTable(){
	        return CheckBoolean(hcs_CApi.hcs_C.h_node_has_experience_table(hcs_myPointer()));
	    }
	    
        /// <summary>
        /// The category and kind are fixed by the type, so neither method makes a native call.
        /// </summary>
        public override Node.Category GetCategory(){
            return Node.Category.H_CATEGORY_CHANCE;
        }

        public override Node.Kind GetKind(){
            return Node.Kind.H_KIND_CONTINUOUS;
        }

        public unsafe Boolean CaseIsSet(uint c){
            return CheckBoolean(hcs_CApi.hcs_C.h_node_case_is_set(hcs_myPointer(), prune(c)));
        }

        /// <summary>
        /// EnterValue, UnsetCase and RetractFindings return nothing. A failing native status is
        /// raised through ThrowException.
        /// </summary>
        public unsafe void EnterValue(double value){
            ThrowException(hcs_CApi.hcs_C.h_node_enter_value(hcs_myPointer(), value));
        }

        public unsafe void UnsetCase(uint c){
            ThrowException(hcs_CApi.hcs_C.h_node_unset_case(hcs_myPointer(), prune(c)));
        }

        public unsafe void RetractFindings(){
            ThrowException(hcs_CApi.hcs_C.h_node_retract_findings(hcs_myPointer()));
        }

        public unsafe double GetAlpha(uint i){
	        double value = hcs_CApi.hcs_C.h_node_get_alpha(hcs_myPointer(), prune(i));
	        ThrowIfUnderZero(value);
	        return value;
	    }

        /// <summary>
        /// The parent is checked for null and then for being alive before its native pointer is
        /// taken.
        /// </summary>
        public unsafe double GetBeta(ContinuousChanceNode parent, uint i){
            ThrowArgumentIsNull(parent);
            ThrowArgumentNotAlive(!parent.IsAlive());
            double value = hcs_CApi.hcs_C.h_node_get_beta(hcs_myPointer(), parent.hcs_myPointer(), prune(i));
            ThrowIfUnderZero(value);
	        return value;
	    }

        /// <summary>
        /// No sign test is applied here, unlike the getters that use ThrowIfUnderZero. The pending
        /// error is checked with ThrowException() after the read.
        /// </summary>
        public unsafe double GetCaseValue(uint c){
	        double value = hcs_CApi.hcs_C.h_node_get_case_value(hcs_myPointer(), prune(c));
            ThrowException();
	        return value;
	    }

        public unsafe Table GetDistribution(){
	        return Table.hcs_Convert(hcs_CApi.hcs_C.h_node_get_distribution(hcs_myPointer()));
	    }

        public unsafe double GetEnteredValue(){
	        double value = hcs_CApi.hcs_C.h_node_get_entered_value(hcs_myPointer());
	        ThrowIfUnderZero(value);
	        return value;
	    }

        public unsafe double GetGamma(uint i){
	        double value = hcs_CApi.hcs_C.h_node_get_gamma(hcs_myPointer(), prune(i));
	        ThrowIfUnderZero(value);
	        return value;
	    }

        public unsafe double GetMean(){
	        double value = hcs_CApi.hcs_C.h_node_get_mean(hcs_myPointer());
	        ThrowIfUnderZero(value);
	        return value;
	    }

        public unsafe double GetPropagatedValue(){
	        double value = hcs_CApi.hcs_C.h_node_get_propagated_value(hcs_myPointer());
	        ThrowIfUnderZero(value);
	        return value;
	    }

        public unsafe double GetSampledValue(){
	        double value = hcs_CApi.hcs_C.h_node_get_sampled_value(hcs_myPointer());
	        ThrowIfUnderZero(value);
	        return value;
	    }

        public unsafe double GetVariance(){
	        double value = hcs_CApi.hcs_C.h_node_get_variance(hcs_myPointer());
	        ThrowIfUnderZero(value);
	        return value;
	    }

        public unsafe double GetPredictedMean(uint time){
	        double value = hcs_CApi.hcs_C.h_node_get_predicted_mean(hcs_myPointer(), prune(time));
	        ThrowIfUnderZero(value);
	        return value;
	    }

        public unsafe double GetPredictedVariance(uint time){
	        double value = hcs_CApi.hcs_C.h_node_get_predicted_variance(hcs_myPointer(), prune(time));
	        ThrowIfUnderZero(value);
	        return value;
	    }

        /// <summary>
        /// SetAlpha, SetBeta and SetGamma take the value first and the index last, which is the
        /// reverse of SetCaseValue's order.
        /// </summary>
        public unsafe void SetAlpha(double alpha, uint i){
            ThrowException(hcs_CApi.hcs_C.h_node_set_alpha(hcs_myPointer(), alpha, prune(i)));
	    }

        public unsafe void SetBeta(double beta, ContinuousChanceNode parent, uint i){
            ThrowException(hcs_CApi.hcs_C.h_node_set_beta(hcs_myPointer(), beta, parent.hcs_myPointer(), prune(i)));
	    }

        public unsafe void SetCaseValue(uint c, double value){
            ThrowException(hcs_CApi.hcs_C.h_node_set_case_value(hcs_myPointer(), prune(c), value));
	    }

        public unsafe void SetGamma (double gamma , uint i){
            ThrowException(hcs_CApi.hcs_C.h_node_set_gamma(hcs_myPointer(), gamma, prune(i)));
	    }
    }
}
