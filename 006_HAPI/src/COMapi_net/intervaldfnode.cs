namespace HAPI
{
  using System;

/**
 *  An interval module node representing a function node with discrete states.
 * This class has methods supporting the 
 * ability to set and retrieve the value represented by a state of the node.
 * <P><B>Class hierarchy:</B><br>
 *   <TT>Object</TT> &rarr; Haxx &rarr; Node &rarr; DiscreteNode &rarr; DiscreteFunctionNode &rarr IntervalDFNode </P>
 * @see NetworkModel
 * @see DiscreteNode
 * @see DiscreteFunctionNode
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("86d5b7de-61c3-15a8-a349-235822402de2")]
  public class IntervalDFNode : DiscreteFunctionNode, NumericDiscreteNode
  {
      /** Internal. Class constructor.
        * Creates an interval function node.
        * @param belongsTo is the network model to which the node belongs.
        **/
      internal IntervalDFNode(NetworkModel belongsTo)
        : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh14004)
    {
    }

      /** Internal. Class constructor
        * A node is created as an IntervalDFNode if the underlying Ixsazo node belongs to the subclasses.
        * This method is used for casting nodes that have already been created.
        * @param node is the existing node.
        **/
      internal unsafe IntervalDFNode(DiscreteFunctionNode node)
        : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh14004)
    {
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing Ixsazo node objects.
       * @param ixsazoNode is the Ixsazo node.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Downcast
       **/
      internal unsafe IntervalDFNode(void* ixsazoNode)
        : base(ixsazoNode)
    {
    }

    /** Returns the state index of the state corresponding to the value. 
      * @param value the value.
      * @returns the state index.
      * @exception ExceptionIxsazo If no state corresponds to the value.
      * @see #GetStateValue
      * @see #SetStateValue
      * @see #GetQuantile
      */
    public unsafe System.Int32 GetStateIndex(System.Double value)
    {
      System.Int32 result;
      // State indices start at 0, so a negative index is read as "no state corresponds to value"
      // and raises ExceptionIxsazo as documented.
      System.Int32 index = hhh9526.hhh11629.hhh14242(hhh5947(), value);
      ExceptionIxsazo.ThrowIfUnderZero(index);
      result = index;
      return result;
    }

    /** Returns the value of the state.
      * @param s is the state index.
      * @returns the value.
      * @exception ExceptionUsage If s lies outside the range [0,N-1], where N is the number of states.
      * @exception ExceptionIxsazo If the value of the specified state has not been set.
      * @see #GetStateIndex
      * @see #SetStateValue
      * @see #GetQuantile
      * @see #GetStateLabels
      */
    public unsafe System.Double GetStateValue(System.Int32 s)
    {
      System.Double result;
      // s is narrowed with hhh13784.prune and range-checked natively. With 4 states, only 0 to 3
      // are accepted. The returned value then goes through ThrowIfUnderZero, which covers the
      // unset-value case.
      double stateValue = hhh9526.hhh11629.hhh14471(hhh5947(), hhh13784.prune(s));
      ExceptionIxsazo.ThrowIfUnderZero(stateValue);
      result = stateValue;
      return result;
    }

      /** Sets the value of the state.
        * @param s is the state index.
        * @param v is the value.
        * @exception ExceptionUsage If s lies outside the range [0,N-1], where N is the number of states.
        * @exception ExceptionIxsazo If some other values have already been defined for the node, and v is smaller than some of
        * these values or larger than some of these values.
        * @see #GetStateIndex
        * @see #GetStateValue
        **/
      public unsafe void SetStateValue(System.Int32 s, System.Double v)
      {
        // The native setter enforces value ordering across states and the [0, N-1] range for s.
        // Its status code becomes the exception.
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12949(hhh5947(), hhh13784.prune(s), v));
      }

      /** Returns the probability quantile of the node.  The quantile is a value <EM>v</EM> such that the
        * probability of the node value being less or equal to <EM>v</EM> is equal to probability.
        * @param probability is the probability.
        * @exception ExceptionIxsazo If the node does not have any values defined.
        * @see #GetStateIndex
        * @see #GetStateValue
        **/
      public unsafe System.Double GetQuantile(System.Double probability)
      {
        System.Double result;
        // No range check on probability is made here. A negative quantile from the native call is
        // treated as the documented "no values defined" failure.
        double quantile = hhh9526.hhh11629.hhh13223(hhh5947(), probability);
        ExceptionIxsazo.ThrowIfUnderZero(quantile);
        result = quantile;
        return result;
      }
  }
}
