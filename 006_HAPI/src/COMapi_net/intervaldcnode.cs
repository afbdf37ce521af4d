namespace HAPI
{
  using System;

/**
 * An interval module node representing a chance node with discrete states.
 * This class has methods supporting the 
 * ability to set and retrieve the value represented by a state of the node.
 * <P><B>Class hierarchy:</B><br>
 *   <TT>Object</TT> &rarr; Haxx &rarr; Node &rarr; DiscreteNode &rarr; DiscreteChanceNode &rarr IntervalDCNode </P>
 * @see NetworkModel
 * @see DiscreteNode
 * @see DiscreteChanceNode
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("86cd6f64-61ac-740f-352e-f12020c411e0")]
  public class IntervalDCNode : DiscreteChanceNode, NumericDiscreteNode
  {
      /** Internal. Class constructor. Creates an interval node.
        * @param belongsTo is the network model to which the node belongs.
      **/
      internal IntervalDCNode(NetworkModel belongsTo)
        : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh14004)
    {
    }

      /** Internal. Class constructor.
        * A node is created as an IntervalDCNode if the underlying Ixsazo node belongs to the subclasses.
        * This method is used for casting nodes that have already been created.
        * @param node is the existing node.
        **/
      internal unsafe IntervalDCNode(DiscreteNode node)
        : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh14004)
    {
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing Ixsazo node objects.
       * @param ixsazoNode is the Ixsazo node.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Downcast
       **/
      internal unsafe IntervalDCNode(void* ixsazoNode)
        : base(ixsazoNode)
    {
    }

    /* Description copied from interface: NumericDiscreteNode
     *
     */
    public unsafe System.Int32 GetStateIndex(System.Double value)
    {
      System.Int32 result;
      // A valid state index is never negative, so a negative return is taken as "no state matches
      // this value" and throws.
      System.Int32 index = hhh9526.hhh11629.hhh14242(hhh5947(), value);
      ExceptionIxsazo.ThrowIfUnderZero(index);
      result = index;
      return result;
    }

    /* Description copied from interface: NumericDiscreteNode
     * @param s is a 4-byte integer used as input in this call.
     * @returns a 8-byte floating point value.
     */
    public unsafe System.Double GetStateValue(System.Int32 s)
    {
      System.Double result;
      // s is narrowed through hhh13784.prune. The returned value then goes through
      // ThrowIfUnderZero, so failure is read from the number itself.
      double stateValue = hhh9526.hhh11629.hhh14471(hhh5947(), hhh13784.prune(s));
      ExceptionIxsazo.ThrowIfUnderZero(stateValue);
      result = stateValue;
      return result;
    }

    /* Description copied from interface: NumericDiscreteNode
     * @param s is a 4-byte integer used as input in this call.
     * @param v is a 8-byte floating point value used as input in this call.
     */
    public unsafe void SetStateValue(System.Int32 s, System.Double v)
    {
      // Only the native status code is checked. Range checks on s and ordering rules for v are
      // left to the native setter.
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12949(hhh5947(), hhh13784.prune(s), v));
    }

    /* Description copied from interface: NumericDiscreteNode
     * @param probability is a 8-byte floating point value used as input in this call.
     * @returns a 8-byte floating point value.
     */
    public unsafe System.Double GetQuantile(System.Double probability)
    {
      System.Double result;
      // probability is passed unchecked. Range handling is left to the native call, and a negative
      // result is treated as failure.
      double quantile = hhh9526.hhh11629.hhh13223(hhh5947(), probability);
      ExceptionIxsazo.ThrowIfUnderZero(quantile);
      result = quantile;
      return result;
    }
  }
}
