/*
 * Wraps a native continuous chance node. Each operation except GetCategory and GetKind gets the
 * handle with getNodeHandle, calls the matching LibraryReference.me function and passes the status
 * or result through ExceptionIxsazo. Getters return doubles from the native library. Setters and
 * evidence methods return nothing and rely on that status check to raise errors. Integer indices
 * go through conv.prune before the native call.
 */
using System;
using System.Runtime.InteropServices;


namespace HAPI
{
[ClassInterface (ClassInterfaceType. AutoDual)]
[Guid ("c7f3f57b-5b22-71b4-bd2f-9e9fb8a7a5ba")]
public class ContinuousChanceNode : Node
{
  /* Construction methods. */

  public
  ContinuousChanceNode (
    NetworkModel belongsTo)
      : base (belongsTo, Kind.H_KIND_CONTINUOUS, Subtype.H_CHANCE_NODE, NodeKind.H_CONTINUOUS)
  {
  }

  /// <summary>
  /// Wraps an existing native node pointer. The public constructor above instead asks the base
  /// class to create a continuous chance node in the given model.
  /// </summary>
  internal unsafe
  ContinuousChanceNode (
    void* node)
      : base (node)
  {
  }
  
  public unsafe Table
  GetExperienceTable ()
  {
    // Table.getTableForHandle turns the native table pointer into a Table. This method adds no
    // status check of its own.
    Table retVal = Table.getTableForHandle (LibraryReference.me.h_node_get_experience_table (getNodeHandle ()));
    
    return retVal;
  }
  
  public unsafe bool
  HasExperienceTable ()
  {
    bool retVal = ExceptionIxsazo.CheckBoolean (LibraryReference.me.h_node_has_experience_table (getNodeHandle ()));
    
    return retVal;
  }
  
  public override Node.Category
  GetCategory ()
  {
    
    // Answered with no native call, as is GetKind, whose value matches the H_KIND_CONTINUOUS kind
    // the public constructor passes.
    Node.Category retVal = Node.Category.H_CATEGORY_CHANCE;
    
    return retVal;
  }
  
  public override Node.Kind
  GetKind ()
  {
    
    Node.Kind retVal = Node.Kind.H_KIND_CONTINUOUS;
    
    return retVal;
  }
  
  public unsafe bool
  CaseIsSet (
    int c)
  {
    // ExceptionIxsazo.CheckBoolean receives the native result before it is returned, as in
    // HasExperienceTable.
    bool retVal = ExceptionIxsazo.CheckBoolean (LibraryReference.me.h_node_case_is_set (getNodeHandle (), conv.prune (c)));
    
    return retVal;
  }
  
  public unsafe void
  EnterValue (
    double value)
  {
    // ExceptionIxsazo.ThrowException receives the native status; every void method in this class
    // reports failure this way.
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_continuous_node_enter_value (getNodeHandle (), value));
  }
  
  public unsafe void
  UnsetCase (
    int c)
  {
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_node_unset_case (getNodeHandle (), conv.prune (c)));
  }
  
  public unsafe void
  RetractFindings ()
  {
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_node_retract_findings (getNodeHandle ()));
  }
  
  
  public unsafe double
  GetAlpha (
    int i)
  {
    double alpha = LibraryReference.me.h_continuous_node_get_alpha (getNodeHandle (), conv.prune (i));
    
    ExceptionIxsazo.ThrowIfUnderZero (alpha);
    double retVal = alpha;
    
    return retVal;
  }
  
  public unsafe double
  GetBeta (
    ContinuousChanceNode parent,
    int i)
  {
    // Both checks run before parent.getNodeHandle is used, so a null or no-longer-alive parent is
    // rejected before the native call.
    ExceptionIxsazo.ThrowArgumentIsNull (parent);
    ExceptionIxsazo.ThrowArgumentNotAlive (!parent.IsAlive ());
    
    double beta = LibraryReference.me.h_continuous_node_get_beta (getNodeHandle (), parent.getNodeHandle (), conv.prune (i));
    
    ExceptionIxsazo.ThrowIfUnderZero (beta);
    double retVal = beta;
    
    return retVal;
  }
  
  public unsafe double
  GetCaseValue (
    int c)
  {
    double retVal;
    
    double value = LibraryReference.me.h_continuous_node_get_case_value (getNodeHandle (), conv.prune (c));
    // Unlike the other double getters, the value is not passed to ThrowIfUnderZero; the
    // parameterless ThrowException overload is called after the native call instead.
    ExceptionIxsazo.ThrowException ();
    
    
    retVal = value;
    
    return retVal;
  }
  
  public unsafe Table
  GetDistribution ()
  {
    
    Table retVal = Table.getTableForHandle (LibraryReference.me.h_continuous_node_get_distribution (getNodeHandle ()));
    
    return retVal;
  }
  
  public unsafe double
  GetEnteredValue ()
  {
    
    double value = LibraryReference.me.h_continuous_node_get_entered_value (getNodeHandle ());
    
    // GetAlpha, GetBeta, GetGamma, GetMean, GetPropagatedValue, GetSampledValue, GetVariance and
    // the predicted getters follow the same pattern. The raw native double goes to
    // ExceptionIxsazo.ThrowIfUnderZero and is then returned unchanged.
    ExceptionIxsazo.ThrowIfUnderZero (value);
    double retVal = value;
    
    return retVal;
  }
  
  public unsafe double
  GetGamma (
    int i)
  {
    
    double gamma = LibraryReference.me.h_continuous_node_get_gamma (getNodeHandle (), conv.prune (i));
    
    ExceptionIxsazo.ThrowIfUnderZero (gamma);
    double retVal = gamma;
    
    return retVal;
  }
  
  public unsafe double
  GetMean ()
  {
    
    double mean = LibraryReference.me.h_continuous_node_get_mean (getNodeHandle ());
    
    ExceptionIxsazo.ThrowIfUnderZero (mean);
    double retVal = mean;
    
    return retVal;
  }
  
  public unsafe double
  GetPropagatedValue ()
  {
    
    double value = LibraryReference.me.h_continuous_node_get_propagated_value (getNodeHandle ());
    
    ExceptionIxsazo.ThrowIfUnderZero (value);
    double retVal = value;
    
    return retVal;
  }
  
  public unsafe double
  GetSampledValue ()
  {
    
    double value = LibraryReference.me.h_continuous_node_get_sampled_value (getNodeHandle ());
    
    ExceptionIxsazo.ThrowIfUnderZero (value);
    double retVal = value;
    
    return retVal;
  }
  
  public unsafe double
  GetVariance ()
  {
    
    double variance = LibraryReference.me.h_continuous_node_get_variance (getNodeHandle ());
    
    ExceptionIxsazo.ThrowIfUnderZero (variance);
    double retVal = variance;
    
    return retVal;
  }
  
  public unsafe double
  GetPredictedMean (
    int time)
  {
    
    double value = LibraryReference.me.h_continuous_node_get_predicted_mean (getNodeHandle (), conv.prune (time));
    
    ExceptionIxsazo.ThrowIfUnderZero (value);
    double retVal = value;
    
    return retVal;
  }
  
  public unsafe double
  GetPredictedVariance (
    int time)
  {
    
    double value = LibraryReference.me.h_continuous_node_get_predicted_variance (getNodeHandle (), conv.prune (time));
    
    ExceptionIxsazo.ThrowIfUnderZero (value);
    double retVal = value;
    
    return retVal;
  }
  
  public unsafe void
  SetAlpha (
    double alpha,
    int i)
  {
    
    // The new value comes before the index, matching the order of the native setter's parameters;
    // SetBeta and SetGamma do the same.
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_continuous_node_set_alpha (getNodeHandle (), alpha, conv.prune (i)));
  }
  
  public unsafe void
  SetBeta (
    double beta,
    ContinuousChanceNode parent,
    int i)
  {
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_continuous_node_set_beta (getNodeHandle (), beta, parent.getNodeHandle (), conv.prune (i)));
  }
  
  public unsafe void
  SetCaseValue (
    int c,
    double value)
  {
    
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_continuous_node_set_case_value (getNodeHandle (), conv.prune (c), value));
  }
  
  public unsafe void
  SetGamma (
    double gamma,
    int i)
  {
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_continuous_node_set_gamma (getNodeHandle (), gamma, conv.prune (i)));
  }
}

} // namespace
