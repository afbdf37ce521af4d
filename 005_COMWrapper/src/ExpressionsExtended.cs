/*
 * Wraps a native expression and model library for COM clients through the functions on hhh11629.
 * Most classes here only hand their operands, in order, to CompositeExpression and report a fixed
 * Expression.Operator tag, so the operator tag is all that tells them apart. NumberExpression and
 * NodeExpression are the leaves that turn themselves into native pointers through hhh15235. HModel
 * keeps a native handle in hhh8016 and checks it through hhh5947 before every native call, reading
 * and writing expressions by index. NodeList turns a native node list into wrappers and back, and
 * ParseErrorAdapter routes native parse-error callbacks to a ParseListener.
 */
using hhh10935;
using hhh9526;
using HVBA;
using System;
using System.Runtime.InteropServices;

namespace HAPI
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("ba229734-057a-3fc7-9808-1c1cc4ba2b3e")]
	public class Log2Expression : CompositeExpression
	{
	  internal Log2Expression(ExpressionList arguments)
    	  : base (arguments)
	  {}

	  /// <summary>
	  /// A single operand is wrapped in a one-element ExpressionList so that both constructors
	  /// reach the base the same way.
	  /// </summary>
	  internal Log2Expression (Expression argument)
	    : base (new ExpressionList (argument))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_LOG2;     
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("0c07ac51-8268-a8db-b770-02aed325bf0b")]
	public class LogExpression : CompositeExpression
	{
	  internal LogExpression (ExpressionList arguments)
	    : base (arguments)
	  {}

	  internal LogExpression (Expression argument)
	    : base (new ExpressionList (argument))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_LOG;
	    return op;
	  }
	}


	[Guid("195b0dc2-96d3-f610-822d-f8946e7e950b")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class LogNormalDistribution : CompositeExpression
	{
	  internal LogNormalDistribution (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  /// <summary>
	  /// Operands go into the list in the order mean, variance, and then the optional location, so
	  /// the three-argument form extends the two-argument list at its end.
	  /// </summary>
	  internal LogNormalDistribution (Expression mean, Expression variance)
    	  : base (new ExpressionList (mean, variance))
	  {}

	  internal LogNormalDistribution (Expression mean, Expression variance, Expression location)
	    : base (new ExpressionList (mean, variance, location))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_LOGNORMAL;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("bcc97c3a-ca45-6a47-f6af-f297026d5b99")]
	public class MaxExpression : CompositeExpression
	{
	  /// <summary>
	  /// Unlike the sibling classes, this one passes new ExpressionList(arguments) to the base
	  /// instead of the caller's list itself; Min, NoisyOr, Or and Poisson do the same.
	  /// </summary>
	  internal MaxExpression (ExpressionList arguments)
	    : base (new ExpressionList (arguments))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_MAX;
  	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5d91f9e1-d513-4667-c103-53cfb9a481d7")]
	public class MinExpression : CompositeExpression
	{
	  internal MinExpression (ExpressionList arguments)
	    : base (new ExpressionList (arguments))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_MIN;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("786f5949-223e-a0ea-5746-c89a8d652f3e")]
	public class HModel
	{
	  /// <summary>
	  /// Holds the native handle for this model; every instance method that calls into hhh11629
	  /// reaches it only through hhh5947.
	  /// </summary>
	  internal hhh10935.hhh13856 hhh8016;
      /// <summary>
      /// Returns the pointer held by hhh8016, but first throws ExceptionObjectNotAlive when
      /// hhh8016.hhh14935() is false, so a model whose native side is gone fails at this point
      /// instead of passing a dead pointer on.
      /// </summary>
      internal unsafe void* hhh5947 ()
	  {
	    if (!hhh8016.hhh14935()) 
	      throw new ExceptionObjectNotAlive ();
	    
	    return hhh8016.hhh16133();
	  }

	  /// <summary>
	  /// Reports the same check that hhh5947 makes, but returns it as a flag instead of throwing,
	  /// so callers can test a model before they use it.
	  /// </summary>
	  public bool IsAlive () 
	  {
	    return hhh8016.hhh14935();
	  }
	    
	  /// <summary>Wrapping constructor.</summary>
	  /// <param name="handle">The pointer that are wrapped by this class.</param>
	  internal unsafe HModel (void *handle)
	  {
	    // hhh8016 must be assigned before the next line, because hhh5947 reads it and would fail
	    // on a null field.
	    hhh8016 = new hhh10935.hhh13856 (this, handle);
	    // Passes the native handle and the value that hhh10935.hhh13318.hhh11774 gives for hhh8016
	    // to hhh11629.hhh16553; hhh7856 later looks the handle up through hhh11629.hhh15920.
	    hhh11629.hhh16553 (hhh5947(), hhh10935.hhh13318.hhh11774 (hhh8016));
	  }

      public unsafe HModel(Node belongsTo, NodeList modelNodes)
      {
        // Both arguments are checked in one call: if either one is null, the condition passed is
        // true.
        ExceptionIxsazo.ThrowArgumentIsNull(belongsTo == null || modelNodes == null);
        // The owning node's pointer and a list of the hhh8016 values of modelNodes, in list order,
        // go to the native side; a null result is turned into an exception on the next line.
        void *cHandle = hhh11629.hhh11731(belongsTo.hhh5947(), modelNodes.hhh12847());
        ExceptionIxsazo.ThrowIfNull(cHandle);
        hhh8016 = new hhh10935.hhh13856(this, cHandle);
        hhh11629.hhh16553 (hhh5947(), hhh10935.hhh13318.hhh11774 (hhh8016));
      }
      
      public unsafe void Delete ()
      {
        // The native status returned for this handle goes straight to
        // ExceptionIxsazo.ThrowException.
        ExceptionIxsazo.ThrowException(hhh11629.hhh14303(hhh5947()));
      }
      
      public unsafe NodeList GetNodes ()
      {
        // The native list is turned into Node wrappers by the NodeList constructor, which stops at
        // the first null entry.
        return new NodeList(hhh11629.hhh16384(hhh5947()));
      }
      
      /// <summary>
      /// Maps a native handle back to an HModel: a handle that already has a wrapper index gets
      /// that stored object back, so the same handle does not receive a second HModel.
      /// </summary>
      internal static unsafe HModel hhh7856(void *handle)
      {
        if ((handle) == (null))
        {
          // A null handle goes to ThrowException; null is returned only if that call returns
          // normally.
          ExceptionIxsazo.ThrowException();
          return null;
        }
        
        HModel model = null;
        
        int wrapperIndex = hhh11629.hhh15920(handle);
        // An index of -1 means the lookup found nothing, so a new wrapper is made, and its
        // constructor calls hhh16553 with the handle.
        if (wrapperIndex == -1)
        model = new HModel (handle);
        else
        model = (HModel) hhh10935.hhh13318.hhh13626 (wrapperIndex).hhh17402();
        
        return model;
      }

      public unsafe int GetSize ()
      {
        // The count comes back unsigned, and the pending native error state is checked before the
        // value is converted by hhh13784.prune.
        uint count = hhh11629.hhh12538 (hhh5947());
        ExceptionIxsazo.ThrowException();
        
        return hhh13784.prune(count);
      }
      
      public unsafe void SetNumberOfSamplesPerInterval (int count)
      {
        ExceptionIxsazo.ThrowException(hhh11629.hhh8075(hhh5947(), hhh13784.prune(count)));
      }
      
      public unsafe int GetNumberOfSamplesPerInterval ()
      {
        // The native result is signed, and a negative value is raised as an exception before the
        // cast to uint; without that check, -1 would become 4294967295.
        int count = hhh11629.hhh13616 (hhh5947());
        ExceptionIxsazo.ThrowIfUnderZero(count);
        return hhh13784.prune((uint)count);
      }

      public unsafe Expression GetExpression(int index)
      {
        // A null pointer for the requested index raises an exception; otherwise
        // Expression.hhh12205 builds the managed wrapper for it.
        void *cHandle = hhh11629.hhh13174(hhh5947(), hhh13784.prune(index));
        ExceptionIxsazo.ThrowIfNull(cHandle);
        return Expression.hhh12205(cHandle);
      }
      
      public unsafe void SetExpression(int index, Expression expression)
      {
        // The managed expression is first turned into a native pointer; the argument-free
        // ThrowException then raises any error left by that conversion.
        void *cexp = expression.hhh15235();
        ExceptionIxsazo.ThrowException();
        try
        {
          // If storing fails, the pointer built above is handed to hhh11629.hhh16049 before the
          // exception goes on; on success it is not passed there.
          ExceptionIxsazo.ThrowException(hhh11629.hhh15482(hhh5947(), hhh13784.prune(index), cexp));
        } catch (ExceptionIxsazo exception)
        {
          hhh11629.hhh16049(cexp);
          throw exception;
        }
      }
      
      public void SetExpressionFromString(int index, string expression, ParseListener parseListener)
      {
        // Parsing is done against this model before anything is stored, so if StringToExpression
        // throws, SetExpression is never reached and the slot at index keeps its old value.
        Expression exp = Expression.StringToExpression(expression, this, parseListener);
        SetExpression(index, exp);
      }
      
    }
    
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7c510c6b-d0b3-5259-cfd4-6f08fb5caac6")]
	public class ModExpression : CompositeExpression
	{
	  internal ModExpression (ExpressionList arguments)
	    : base (arguments)
	  {}

	  /// <summary>
	  /// The operand order is kept: argument1 goes first and argument2 second in the list.
	  /// </summary>
	  internal ModExpression (Expression argument1, Expression argument2)
	    : base (new ExpressionList (argument1, argument2))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_MOD;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7539d842-3e2b-7514-b742-3b8b683847c0")]
	public class MultiplyExpression : CompositeExpression
	{
	  internal MultiplyExpression (Expression argument1, Expression argument2)
    	  : base (new ExpressionList (argument1, argument2))
	  {}

	  internal MultiplyExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_MULTIPLY;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("228a7b96-f840-11c5-cfe4-1630e956b1ce")]
	public class NegateExpression : CompositeExpression
	{
	  internal NegateExpression (Expression argument)
	    : base (new ExpressionList (argument))
	  {}

	  internal NegateExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NEGATE;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("f543c8b4-6e0d-2c1b-1c6f-1ab014fb3e09")]
	public class NegativeBinomialDistribution : CompositeExpression
	{
	  internal NegativeBinomialDistribution (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  /// <summary>
	  /// r goes first and p second, in the order the parameters are declared.
	  /// </summary>
	  internal NegativeBinomialDistribution (Expression r, Expression p)
    	  : base (new ExpressionList (r, p))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NEGATIVEBINOMIAL;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("872d64d9-aead-f971-dc54-541eb73510a5")]
	public class NodeExpression : Expression
	{
	  /// <summary>The node that the expression is build around.</summary>
	  internal Node n = null;

	  /// <summary>The constructor.</summary>
	  internal NodeExpression (Node node)
	  {
	    // The node is checked through ExceptionIxsazo.ThrowArgumentIsNull before it is stored in
	    // n.
	    ExceptionIxsazo.ThrowArgumentIsNull((object)node);
	    n = node;
	  }

	  public Node GetNode ()
	  {
	    return n;
	  }

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NODE;
	    return op;
	  }
	    
	  /// <summary>
	  /// Builds a native node expression from the node's handle; a null result from
	  /// hhh11629.hhh8721 is raised through ThrowIfNull, so callers get either a pointer or an
	  /// exception.
	  /// </summary>
	  internal override unsafe void *hhh15235 ()
	  {
	    void *exp = hhh11629.hhh8721 (n.hhh5947());
	    ExceptionIxsazo.ThrowIfNull(exp);
	    return exp;
	  }
	}
	

	/// <summary>This class represent a list of nodes.</summary>
	/// <remarks>
	/// <para>
	/// This is an ordinary generic list with a couple of extra features:
	/// The elements are restricted to be of the type Node and lists
	/// can be instantiated from a native list. 
	/// </para>
	/// </remarks>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("e120ab09-2aff-19dc-2c55-ebcd8f706051")]
	[ComDefaultInterface(typeof(INodeList))]
	public class NodeList : System.Collections.Generic.List<Node>, INodeList
	{
	  /// <summary>
	  /// Creates an empty list, for callers that fill it themselves.
	  /// </summary>
	  internal NodeList ()
	  {}

      /// <summary>
      /// Reads entries from the native list by index until the first null. For example, if entries
      /// 0, 1 and 2 are non-null and entry 3 is null, three nodes are added in that order.
      /// </summary>
      internal unsafe NodeList (void* nativeList)
	  {
        ExceptionIxsazo.ThrowIfNull(nativeList);
	    // Index 0 is fetched in the loop initializer, so the counter starts at 1; i++ hands over
	    // 1, then 2, and so on for each later fetch.
	    int i = 1;
        for (void* node = hhh11629.hhh7005 (nativeList, 0)  ;  node != (null) ;
               node = hhh11629.hhh7005 (nativeList, i++)     )
	      Add (Node.hhh7856 (node));
	  }

	  /// <summary>
	  /// Collects hhh8016 from each node, in list order, into a new List after calling
	  /// node.hhh5947(); later changes to this NodeList do not change the returned list.
	  /// </summary>
	  internal unsafe System.Collections.Generic.List<hhh10935.hhh13856> hhh12847 ()
	  {
	    System.Collections.Generic.List<hhh10935.hhh13856> copy = new System.Collections.Generic.List<hhh10935.hhh13856> ();
	    foreach (Node node in this)
	      {
		node.hhh5947();
		copy.Add (node.hhh8016);
	      }
	    return copy;
	  }

	  // The following functions are needed because of the limited interface of List<...>
	  // as seen throught the COM interface
      
      new public System.Collections.IEnumerator GetEnumerator()
      {
      	// Hides List.GetEnumerator and returns the non-generic IEnumerator, so the
      	// List<Node>.Enumerator struct is boxed on the way out.
      	return (System.Collections.IEnumerator) base.GetEnumerator();
      }
      
      /// <summary>
      /// The explicit indexer for INodeList reads and writes the underlying List slot, with List's
      /// own bounds checks.
      /// </summary>
      Node INodeList.this[int index]  
      { 
        get 
        { 
          return base[index]; 
        } 
    	set 
        { 
          base[index] = value; 
        } 
      }

	  /// <summary>
	  /// These explicit INodeList members only forward to the matching List&lt;Node&gt; overloads,
	  /// so results and exceptions are those of List.
	  /// </summary>
	  int INodeList.IndexOf(Node item, int index)
	  {
	    return IndexOf(item, index);
	  }
	  int INodeList.IndexOf(Node item, int index, int count)
	  {
	    return IndexOf(item, index, count);
	  }
	
	  /// <summary>
	  /// Reverses the list in place, as List.Reverse does.
	  /// </summary>
	  void INodeList.Reverse()
	  {
	    Reverse();
	  }
    }


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("bc200b2d-c6d3-ae56-b9aa-3a9ec0fec85c")]
	public class NoisyOrDistribution : CompositeExpression
	{
	  /// <summary>
	  /// All operands are passed on as one list; no count is checked in this constructor.
	  /// </summary>
	  internal NoisyOrDistribution (ExpressionList arguments)
    	  : base (new ExpressionList (arguments))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NOISYOR;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("2fc4d374-7c67-de6b-c4d7-b425fcc23430")]
	public class NormalDistribution : CompositeExpression
	{
	  internal NormalDistribution (Expression mean, Expression variance)
    	  : base (new ExpressionList (mean, variance))
	  {}

	  internal NormalDistribution (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NORMAL;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("414c00c9-aaa3-2423-d3a2-f2e24dcc6764")]
	public class NotEqualsExpression : CompositeExpression
	{
	  internal NotEqualsExpression (Expression argument1, Expression argument2)
	    : base (new ExpressionList (argument1, argument2))
	  {}

	  internal NotEqualsExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NOT_EQUALS;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("f0aaaef5-4b6c-601f-ebaa-125658fcadf0")]
	public class NotExpression : CompositeExpression
	{
	  internal NotExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  internal NotExpression (Expression argument)
    	  : base (new ExpressionList (argument))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NOT;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("eeed2687-e881-6b54-25ab-2a598fa81e8b")]
	public class NumberedDCNode : DiscreteChanceNode, NumericDiscreteNode
	{
	  /// <summary>
	  /// Each Numbered node class passes the same hhh10935.hhh9916.hhh9736.hhh5851 value to its
	  /// base; these three classes differ only in their base class, and their method bodies are the
	  /// same.
	  /// </summary>
	  internal NumberedDCNode (NetworkModel belongsTo)
	    : base (belongsTo, hhh10935.hhh9916.hhh9736.hhh5851)    
	  {}

	  /// <summary>
	  /// Builds on the existing node's hhh8016 field, not on a fresh native node.
	  /// </summary>
	  internal NumberedDCNode (DiscreteNode node)
	    : base (node.hhh8016, hhh10935.hhh9916.hhh9736.hhh5851)
	  {}

	  internal unsafe NumberedDCNode (void *handle)
	    : base (handle)
	  {}
	  /// <summary>
	  /// The native lookup gives an index for the value; a negative result is raised as an
	  /// exception, so callers receive only indexes of zero or more.
	  /// </summary>
	  public unsafe int GetStateIndex(double value)
	  {
	    int state = hhh11629.hhh14242(hhh5947(), value);
	    ExceptionIxsazo.ThrowIfUnderZero(state);
	    return state;
	  }
	  public unsafe double GetStateValue (int s)
	  {
	    // The state number is converted by hhh13784.prune before it goes to the native call.
	    double state = hhh11629.hhh14471 (hhh5947(), hhh13784.prune(s));
	    ExceptionIxsazo.ThrowIfUnderZero(state);
	    return state;
	  }
	  public unsafe void SetStateValue (int s, double v)
	  {
	    // The native status returned when the value of state s is set to v goes to ThrowException.
	    ExceptionIxsazo.ThrowException(hhh11629.hhh12949(hhh5947(), hhh13784.prune(s), v));
	  }
	  /// <summary>
	  /// The probability is passed to the native side unchanged, and the result is checked through
	  /// ThrowIfUnderZero.
	  /// </summary>
	  public unsafe double GetQuantile(double probability)
	  {
          double v = hhh11629.hhh13223(hhh5947(), probability);
	    ExceptionIxsazo.ThrowIfUnderZero(v);
	    return v;
	  }
	}

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("905d5552-6cdb-11da-c1f3-d4bc62f12939")]
	public class NumberedDDNode : DiscreteDecisionNode, NumericDiscreteNode
	{
	  internal NumberedDDNode (NetworkModel belongsTo)
	    : base (belongsTo, hhh10935.hhh9916.hhh9736.hhh5851)    
	  {}

	  internal NumberedDDNode (DiscreteNode node)
	    : base (node.hhh8016, hhh10935.hhh9916.hhh9736.hhh5851)
	  {}

	  internal unsafe NumberedDDNode (void *handle)
	    : base (handle)
	  {}

	  public unsafe int GetStateIndex (double value)
	  {
	    int state = hhh11629.hhh14242 (hhh5947(), value);
	    ExceptionIxsazo.ThrowIfUnderZero(state);
	    return state;
	  }

	  public unsafe double GetStateValue (int s)
	  {
	    double state = hhh11629.hhh14471 (hhh5947(), hhh13784.prune(s));
	    ExceptionIxsazo.ThrowIfUnderZero(state);
	    return state;
	  }

	  public unsafe void SetStateValue (int s, double v)
	  {
	    ExceptionIxsazo.ThrowException(hhh11629.hhh12949 (hhh5947(), hhh13784.prune(s), v));
	  }

      public unsafe double GetQuantile(double probability)
      {
	    double v = hhh11629.hhh13223(hhh5947(), probability);
	    ExceptionIxsazo.ThrowIfUnderZero(v);
	    return v;
      }
    }

	[Guid("d7822926-38df-52c0-990e-4bf5909e7cb1")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class NumberedDFNode : DiscreteFunctionNode, NumericDiscreteNode
	{
	  internal NumberedDFNode (NetworkModel belongsTo)
	    : base (belongsTo, hhh10935.hhh9916.hhh9736.hhh5851)    
	  {}

	  internal NumberedDFNode (DiscreteFunctionNode node)
	    : base (node.hhh8016, hhh10935.hhh9916.hhh9736.hhh5851)
	  {}

	  internal unsafe NumberedDFNode (void *handle)
	    : base (handle)
	  {}

	  public unsafe int GetStateIndex(double value)
	  {
	    int state = hhh11629.hhh14242(hhh5947(), value);
	    ExceptionIxsazo.ThrowIfUnderZero(state);
	    return state;
	  }

	  public unsafe double GetStateValue (int s)
	  {
	    double state = hhh11629.hhh14471 (hhh5947(), hhh13784.prune(s));
	    ExceptionIxsazo.ThrowIfUnderZero(state);
	    return state;
	  }

	  public unsafe void SetStateValue (int s, double v)
	  {
	    ExceptionIxsazo.ThrowException(hhh11629.hhh12949 (hhh5947(), hhh13784.prune(s), v));
	  }

      public unsafe double GetQuantile(double probability)
      {
	    double v = hhh11629.hhh13223(hhh5947(), probability);
	    ExceptionIxsazo.ThrowIfUnderZero(v);
	    return v;
      }
    }

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("d46e7ee4-ab1a-6849-9c6b-cf2fc7465274")]
	public class NumberExpression : ConstantExpression
	{
	  /// <summary>
	  /// Kept as the managed number; a native counterpart is made only when hhh15235 is called.
	  /// </summary>
	  double value;

	  internal NumberExpression (double number)
	  {
	    value = number;
	  }

	  public double GetNumber ()
	  {
	    return value;
	  }

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_NUMBER;
	    return op;
	  }
	    
	  /// <summary>
	  /// Each call makes a new native number from value through hhh11629.hhh8753; a null result
	  /// becomes an exception.
	  /// </summary>
	  internal override unsafe void *hhh15235 ()
	  {
	    void *exp = hhh11629.hhh8753 (value);
	    ExceptionIxsazo.ThrowIfNull(exp);
	    return exp;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("776f5676-de6e-9777-168f-32221cb6057c")]
	public class OrExpression : CompositeExpression
	{
	  internal OrExpression (ExpressionList arguments)
	    : base (new ExpressionList (arguments))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_OR;
	    return op;
	  }
	}


  /// <summary>
  /// Lets a ParseListener receive native parse-error callbacks whose position is unsigned.
  /// </summary>
  class ParseErrorAdapter
  {
      private ParseListener listener;

      public ParseErrorAdapter(ParseListener parseListener)
      {
          listener = parseListener;
      }

      public void ParseError(uint position, String msg)
      {
          // The position is cast from uint to int; in an unchecked context 3000000000 would arrive
          // as -1294967296.
          listener.ParseError((int)position, msg);
      }
  }

  class hhh7693
  {
      /// <summary>
      /// The returned delegate is bound to a new adapter, so the adapter and its listener stay
      /// reachable for as long as the delegate is held.
      /// </summary>
      public static hhh10935.hhh6383 GetParseErrorCallback(ParseListener parseListener)
      {
          ParseErrorAdapter adapter = new ParseErrorAdapter (parseListener);
          return new hhh10935.hhh6383 (adapter.ParseError);
      }
  }



	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("eca17336-a802-5bf7-b189-1a30c5b5c3cf")]
	public class PERTDistribution : CompositeExpression
	{
	  internal PERTDistribution (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  /// <summary>
	  /// Operands go in the order min, mode, max, shape; the three-argument form leaves out shape,
	  /// the last of them.
	  /// </summary>
	  internal PERTDistribution (Expression min, Expression mode, Expression max, Expression shape)
	    : base (new ExpressionList (min, mode, max, shape))
	  {}

	  internal PERTDistribution (Expression min, Expression mode, Expression max)
	    : base (new ExpressionList (min, mode, max))
	  {}

	  public override Expression.Operator GetOperator ()
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_PERT;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("8a3d1828-2cdc-c24c-eb70-2e7e723c5ed7")]
	public class PoissonDistribution : CompositeExpression
	{
	  internal PoissonDistribution (ExpressionList arguments)
    	  : base (new ExpressionList (arguments))
	  {}

	  /// <summary>
	  /// lambda becomes the only operand.
	  /// </summary>
	  internal PoissonDistribution (Expression lambda)
    	  : base (new ExpressionList (lambda))
	  {}

	  public override Expression.Operator GetOperator ()
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_POISSON;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("9eadd7c9-2330-bc40-7da7-fddb7d433254")]
	public class PowerExpression : CompositeExpression
	{
	  /// <summary>
	  /// The base is the first operand and the exponent the second.
	  /// </summary>
	  internal PowerExpression (Expression b, Expression exponent)
    	  : base (new ExpressionList (b, exponent))
	  {}

	  internal PowerExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_POWER;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("43fef36a-74ae-c673-5904-e275a68dfa98")]
	public class ProbabilityExpression : CompositeExpression
	{
	  internal ProbabilityExpression (Expression expression)
    	  : base (new ExpressionList (expression))
	  {}

	  internal ProbabilityExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator ()
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_PROBABILITY;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("0e6988ca-f29a-2792-cdca-7105b23ad123")]
	public class QuantileExpression : CompositeExpression
	{
	  /// <summary>
	  /// The node is wrapped in a NodeExpression so it can sit in the ExpressionList as the first
	  /// operand, with probability second.
	  /// </summary>
	  internal QuantileExpression (Node node, Expression probability)
	    : base (new ExpressionList (new NodeExpression (node), probability))
	  {}

	  internal QuantileExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_QUANTILE;
	    return op;
	  }
	}

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("0bd26263-98e8-4287-3db6-e3aafc120226")]
	public class SinExpression : CompositeExpression
	{
	  internal SinExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  internal SinExpression (Expression argument)
	    : base (new ExpressionList (argument))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_SIN;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("a4e06f4d-ef4d-59a4-6ecd-a8302745beac")]
	public class SinhExpression : CompositeExpression
	{
	  internal SinhExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  internal SinhExpression (Expression argument)
    	  : base (new ExpressionList (argument))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_SINH;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("468280eb-995a-ec56-9114-8ecb0e940e71")]
	public class SqrtExpression : CompositeExpression
	{
	  internal SqrtExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  internal SqrtExpression (Expression argument)
	    : base (new ExpressionList (argument))
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_SQRT;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("6534ac4e-2244-d4c9-b20b-3786d539d87e")]
	public class StateIndexExpression : CompositeExpression
	{
	  /// <summary>
	  /// The discrete node becomes the only operand, wrapped in a NodeExpression.
	  /// </summary>
	  internal StateIndexExpression (DiscreteNode node)
    	  : base (new ExpressionList (new NodeExpression (node)))
  	  {}

	  internal StateIndexExpression (ExpressionList arguments)
	    : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_STATE_INDEX;
	    return op;
	  }
	}


	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("038a6bbf-77f5-eee2-c074-38d8d9332cd7")]
	public class SubtractExpression : CompositeExpression
	{
	  /// <summary>
	  /// argument1 is placed first and argument2 second.
	  /// </summary>
	  internal SubtractExpression (Expression argument1, Expression argument2)
    	  : base (new ExpressionList (argument1, argument2))
	  {}

	  internal SubtractExpression (ExpressionList arguments)
    	  : base (arguments)
	  {}

	  public override Expression.Operator GetOperator () 
	  {
	    Expression.Operator op = Expression.Operator.H_OPERATOR_SUBTRACT;
	    return op;
	  }
	}
}
