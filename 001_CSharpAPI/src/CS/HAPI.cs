/*
 * Wraps native table and node handles in managed classes, and defines expression classes, parse
 * listener interfaces and fixed integer enums. Table keeps its handle inside a wrapper object, and
 * every native call first gets the raw pointer through a liveness check. A factory looks each
 * handle up before building a wrapper, so a handle that is already known returns its existing
 * Table. Data accessors check an index against the native size, then read or write a raw double
 * pointer, and writes end with a further native call. Each expression class packs its arguments
 * into an ExpressionList and reports one fixed operator.
 */
using System;

namespace HAPI {
   public class Table {
      /// <summary>
      /// Wrapper built in the constructor from this Table and the native handle. Every native call
      /// in the class gets its pointer through this field, by way of hhh5947.
      /// </summary>
      internal hhh10935.hhh13856 hhh8016;
      /// <summary>
      /// Returns the raw handle for native calls, but throws ExceptionObjectNotAlive once the
      /// wrapper reports it is no longer alive. Without this check, a released handle would be
      /// passed straight to native code.
      /// </summary>
      internal unsafe void* hhh5947 () {
         void* rv;
         bool alive = hhh8016.hhh14935();
         if (!alive) {
            throw new ExceptionObjectNotAlive();
         }
         rv = hhh8016.hhh16133();
         return rv;
      }
      /// <summary>
      /// Reports the same liveness flag that hhh5947 checks, but without throwing, so callers can
      /// test a Table before using it.
      /// </summary>
      public bool IsAlive ()
      { bool _retres_ = hhh8016.hhh14935();
        return _retres_; }
      /// <summary>
      /// Private, so Tables come only from hhh7856. The field must be assigned first, because the
      /// native call on the next line reads the handle back through hhh5947. That call is given the
      /// handle together with a value obtained from the new wrapper.
      /// </summary>
      private unsafe Table (void* handle) { hhh8016 = new hhh10935.hhh13856(this,handle);
     
    hhh9526.hhh11629.hhh9099(hhh5947(),
     hhh10935.hhh13318.hhh11774(hhh8016));  }
      /// <summary>
      /// Rejects a null handle, then asks native code for an index for it. For example, -1 builds a
      /// new Table, while 3 takes the object at index 3 and casts it to Table. The cast throws
      /// InvalidCastException if that object is not a Table.
      /// </summary>
      internal static unsafe Table hhh7856 (void* handle)
      { ExceptionIxsazo.ThrowIfNull (handle);
        Table rv=null;
        int i = hhh9526.hhh11629.hhh11633(handle);
        if (i == -1) {
          rv = new Table(handle);
        }   
        else {
         rv = (Table) hhh10935.hhh13318.hhh13626(i).hhh17402();}
        Table  _retres_ = rv;
        return _retres_; }  
    
    
    

      /// <summary>
      /// The native result of the release call is handed to ExceptionIxsazo.ThrowException, which
      /// decides whether to throw.
      /// </summary>
      public unsafe void Delete () 
      {  ExceptionIxsazo.ThrowException (hhh9526.hhh11629.hhh14312(hhh5947()));}
 

      /// <summary>
      /// Both nodes are tested in one flag, so a null in either argument is rejected. The index
      /// passes through prune, which returns it unchanged, and ThrowException is called after the
      /// native call and before the value is returned.
      /// </summary>
      public unsafe double GetCovariance (uint i, ContinuousChanceNode node1, ContinuousChanceNode node2)
      { ExceptionIxsazo.ThrowArgumentIsNull (node1 == null || node2 == null);
        double  _retres_ = hhh9526.hhh11629.hhh6834(hhh5947(),hhh13784.prune(i),node1.
        hhh5947(),node2.hhh5947());
        ExceptionIxsazo.ThrowException ();
        return _retres_; }

    
      public  uint GetSize () 
      {   uint rv = hhh13784.prune(GetSizeNative());
          return rv; }

      /// <summary>
      /// Shared by GetSize and by all three data accessors, which rely on it for their bounds and
      /// loop counts.
      /// </summary>
      private unsafe uint GetSizeNative ()  
      { uint rv = hhh9526.hhh11629.hhh14595(hhh5947());
        ExceptionIxsazo.ThrowIfUnderZero (rv);
        uint _retres_ = rv;
        return _retres_; }



      public unsafe double GetDataItem (uint index) 
      {  uint fixedIndex;
         uint size = GetSizeNative();
         fixedIndex = hhh13784.prune(index);
         // The index must be strictly below the size. With size 4, indexes 0 to 3 pass and 4
         // throws ExceptionUsage, and a size of 0 rejects every index. The index is unsigned, so
         // there is no negative case.
         if(!( fixedIndex < size )) {
          throw new ExceptionUsage
           (hhh11957.hhh7791);
          }
        double* ptr;
        // The data pointer is fetched only after the bounds check and is followed by
        // ThrowException. The check is what keeps the offset read inside the native array.
        ptr = hhh9526.hhh11629. hhh7223(hhh5947());
        ExceptionIxsazo.ThrowException ();
        // Reads the cell at the given offset; index 2 reads the third double.
        double _retres_ = *(ptr+fixedIndex);
        return _retres_; }

      public unsafe double GetMean (uint i, ContinuousChanceNode node)
      { ExceptionIxsazo.ThrowArgumentIsNull (node);
        double _retres_ = hhh9526.hhh11629.hhh16695(hhh5947(),hhh13784.prune(i),node.
        hhh5947());
                
        ExceptionIxsazo.ThrowException ();
        return _retres_; }


      /// <summary>
      /// Each call wraps the native result in a new NodeList, so two calls return two distinct list
      /// objects.
      /// </summary>
      public unsafe NodeList GetNodes ()
      {  NodeList _retres_ = new NodeList(hhh9526.hhh11629.hhh12356(
      hhh5947()));
        return _retres_; }

      public unsafe double GetVariance (uint i, ContinuousChanceNode node)
      { ExceptionIxsazo.ThrowArgumentIsNull (node);
        double _retres_ = hhh9526.hhh11629.hhh13144(hhh5947(),hhh13784.prune(i),node.
        hhh5947());
                
        ExceptionIxsazo.ThrowException ();
        return _retres_; }


      /// <summary>
      /// The list is rejected if null, then converted through its own hhh12847 for the native call,
      /// whose result goes to ThrowException.
      /// </summary>
      public unsafe void ReorderNodes (NodeList nodes)
      {  ExceptionIxsazo.ThrowArgumentIsNull (nodes);
         ExceptionIxsazo.ThrowException (hhh9526.hhh11629.hhh16073(
         hhh5947(),nodes.hhh12847()));}


      /// <summary>
      /// Uses the same bounds rule as GetDataItem: the index must be below GetSizeNative, otherwise
      /// ExceptionUsage is thrown before any memory is touched.
      /// </summary>
      public unsafe void SetDataItem (uint index, double value)
      {         uint size;
                uint fixedIndex;
                
                size = GetSizeNative(); 
               fixedIndex = hhh13784.prune(index); 
                if(!( fixedIndex < size )) {
                throw new ExceptionUsage
                (hhh11957.hhh7791);
                } 
       double * ptr;
        ptr = hhh9526.hhh11629. hhh7223(hhh5947());
        ExceptionIxsazo.ThrowException ();
       *(ptr+fixedIndex) = value;
        // The write above goes straight into native memory, and this native call on the table
        // always follows it. SetAllDataItems makes the same call once after its loop.
        hhh9526.hhh11629. hhh16842(hhh5947());}
        
      /// <summary>
      /// Writes the value into each of the size cells through the raw pointer, with no index
      /// argument to check. With size 0 the loop writes nothing, but the closing native call still
      /// runs.
      /// </summary>
      public unsafe void SetAllDataItems (double value) 
      {         uint i;
                uint size;
                size = GetSizeNative(); 

       double * ptr;
        ptr = hhh9526.hhh11629. hhh7223(hhh5947());
        ExceptionIxsazo.ThrowException ();
        for (i = 0; i < size; i++) {
          *(ptr+i) = value;
        }
        hhh9526.hhh11629. hhh16842(hhh5947());

      }
     
    
     /// <summary>
     /// The native result is checked through ThrowException before it is passed through prune and
     /// returned.
     /// </summary>
     public unsafe uint GetCGSize () 
     {  uint _tmp = hhh9526.hhh11629.hhh10148(hhh5947());
        ExceptionIxsazo.ThrowException ();
        uint _retres_ = hhh13784.prune(_tmp);
        return _retres_; }

      
      /// <summary>
      /// Both bounds go to native code exactly as given; only the result goes through
      /// ThrowException.
      /// </summary>
      public unsafe double ComputeProbabilityOfInterval 
      (double x, double y) 
      {  double _retres_ = hhh9526.hhh11629.hhh6254(hhh5947(), x, y);
        ExceptionIxsazo.ThrowException ();
        return _retres_; }
   }
}

namespace HAPI {
  /// <summary>
  /// Reports a fixed tan operator. The public constructor wraps its single argument in a
  /// one-element list, and the internal one takes a list that is already built.
  /// </summary>
  public class TanExpression : CompositeExpression {  
    internal TanExpression (ExpressionList args) :base (args) {}

    public TanExpression (Expression argument) :
      base (new ExpressionList(argument)) {} 
  
    public override 
    Expression.Operator GetOperator ()
    { Expression.Operator _retres_ = Expression.Operator.
      H_OPERATOR_TAN;
      return _retres_; }
  }
}

namespace HAPI {
  /// <summary>
  /// Same shape as TanExpression, reporting the tanh operator instead.
  /// </summary>
  public class TanhExpression : CompositeExpression {  
    internal TanhExpression (ExpressionList args) :base (args) {}

    public TanhExpression (Expression argument) :
      base (new ExpressionList(argument)) {} 
  
    public override 
    Expression.Operator GetOperator ()
    { Expression.Operator _retres_ = Expression.Operator.
      H_OPERATOR_TANH;
      return _retres_; }
  }
}

namespace HAPI {
  /// <summary>
  /// Arguments go into the list in the order min, mode, max, so their positions carry their
  /// meaning.
  /// </summary>
  public class TriangularDistribution : CompositeExpression {  
    public TriangularDistribution (Expression min, Expression mode, 
          Expression max) 
        :base (new ExpressionList(min, mode, max)) {}
    
    internal TriangularDistribution (ExpressionList args) :base (args) 
    {}
    public override 
    Expression.Operator GetOperator ()
    { Expression.Operator _retres_ = Expression.Operator.
      H_OPERATOR_TRIANGULAR;
      return _retres_; }
  }
}

namespace HAPI {
  /// <summary>
  /// Two public forms: three arguments (low, distribution, high) or two (a, b). Both report the
  /// same operator, so only the list length tells them apart.
  /// </summary>
  public class TruncateExpression : CompositeExpression {  
    internal TruncateExpression (ExpressionList args) :base (args) {}

    public TruncateExpression (Expression low, 
            Expression distribution, Expression high) :
      base (new ExpressionList(low, distribution, high)) {} 

    public TruncateExpression (Expression a, Expression b) :
      base (new ExpressionList(a, b)) {} 
  
    public override 
    Expression.Operator GetOperator ()
    { Expression.Operator _retres_ = Expression.Operator.
      H_OPERATOR_TRUNCATE;
      return _retres_; }
  }
}

namespace HAPI   {
/// <summary>
/// prune returns its argument unchanged; every index and size in Table passes through it.
/// </summary>
internal class hhh13784   {

   public static uint prune(uint i) 
{ uint _retres_ = i;
  return _retres_; }
}
}

namespace HAPI {
  /// <summary>
  /// Two-argument expression whose list holds a then b, reporting the uniform operator.
  /// </summary>
  public class UniformDistribution : CompositeExpression {  
    internal UniformDistribution (ExpressionList args) : base (args) {}

    public UniformDistribution (Expression a, Expression b) :
      base (new ExpressionList(a, b)) {} 
  
    public override 
    Expression.Operator GetOperator ()
    { Expression.Operator _retres_ = Expression.Operator.
      H_OPERATOR_UNIFORM;
      return _retres_; }
  }
}

namespace HAPI {
   public class UtilityNode : Node {
      /// <summary>
      /// Passes three fixed enum members to the base constructor: hhh13137.hhh8478 (9),
      /// hhh10629.hhh7213 (-1, marked as the initial value) and hhh9736.hhh13587 (30).
      /// </summary>
      public UtilityNode (NetworkModel belongsTo) :
         base (belongsTo, hhh10935.hhh9916.hhh13137.hhh8478,
          hhh10935.hhh9916.hhh10629.hhh7213, hhh10935.hhh9916.hhh9736.
          hhh13587) 
      {}

   

     internal unsafe UtilityNode (void* handle) :base (handle) {}

   /// <summary>
   /// The category is fixed, whatever handle the node was built from.
   /// </summary>
   public override
   Node.Category GetCategory ()
   { Node.Category _retres_ = Node.Category.H_CATEGORY_UTILITY;
     return _retres_; }

 /// <summary>
 /// The kind is reported as discrete for every utility node.
 /// </summary>
 public override  
    Node.Kind GetKind ()
  { Node.Kind _retres_ = Node.Kind.H_KIND_DISCRETE;
    return _retres_; }

      public unsafe void GenerateTable ()
      { ExceptionIxsazo.ThrowException (hhh9526.hhh11629.hhh9681(
      hhh5947()));}
   
      /// <summary>
      /// Passes a fixed 0 as the second native argument. Like every utility getter below, it sends
      /// the native double to ThrowIfUnderZero before returning it.
      /// </summary>
      public unsafe double GetExpectedUtility () {
        double rv = hhh9526.hhh11629.hhh16150(hhh5947(), 0);
        ExceptionIxsazo.ThrowIfUnderZero (rv);
        double _retres_ = rv;
        return _retres_; }

      public unsafe double GetVarianceOfUtility () {
        double rv = hhh9526.hhh11629.hhh15959(hhh5947());
        ExceptionIxsazo.ThrowIfUnderZero (rv);
        double _retres_ = rv;
        return _retres_; }

      public unsafe double GetMinUtility () {
        double rv = hhh9526.hhh11629.hhh12191(hhh5947());
        ExceptionIxsazo.ThrowIfUnderZero (rv);
        double _retres_ = rv;
        return _retres_; }

      public unsafe double GetMaxUtility () {
        double rv = hhh9526.hhh11629.hhh11067(hhh5947());
        ExceptionIxsazo.ThrowIfUnderZero (rv);
        double _retres_ = rv;
        return _retres_; }

      public unsafe double GetSampledUtility () {
        double rv = hhh9526.hhh11629.hhh17386(hhh5947());
        ExceptionIxsazo.ThrowIfUnderZero (rv);
        double _retres_ = rv;
        return _retres_; }
   }
 }

namespace HAPI {
  /// <summary>
  /// The node is wrapped in a NodeExpression and cast to Expression, so the one-argument list
  /// constructor is chosen.
  /// </summary>
  public class VarianceExpression : CompositeExpression {  
    public VarianceExpression (Node node) :base (new ExpressionList(
    (Expression)  new NodeExpression(node))) {} 

    internal VarianceExpression (ExpressionList args) : base (args) {}
    
    public override 
    Expression.Operator GetOperator ()
    { Expression.Operator _retres_ = Expression.Operator.
      H_OPERATOR_VARIANCE;
      return _retres_; }
  }
}

namespace HAPI {
  /// <summary>
  /// Takes either shape and scale, or shape, scale and location; both forms report the Weibull
  /// operator.
  /// </summary>
  public class WeibullDistribution : CompositeExpression {  
    internal WeibullDistribution (ExpressionList args) : base (args)
     {} 
    
    public WeibullDistribution (Expression shape, Expression scale) :
      base (new ExpressionList(shape, scale)) {} 

    public WeibullDistribution (Expression shape, Expression scale, 
         Expression location) :
      base (new ExpressionList(shape, scale, location)) {}

    public override 
    Expression.Operator GetOperator ()
    { Expression.Operator _retres_ = Expression.Operator.
      H_OPERATOR_WEIBULL;
      return _retres_; }
  }
}

namespace HAPI {
  /// <summary>
  /// Adds a class insertion callback on top of ParseListener's error callback, so an implementer
  /// must supply both.
  /// </summary>
  public interface ClassParseListener : ParseListener {
    void InsertClass (string className, ClassCollection cc);
  }
}

namespace HAPI {
  /// <summary>
  /// GetStateIndex returns a signed int, while state positions elsewhere in the interface are
  /// unsigned.
  /// </summary>
  public interface NumericDiscreteNode {
       int GetStateIndex (double value);
       double GetStateValue (uint s);
       void SetStateValue (uint s, double v);
       double GetQuantile (double probability);
  }
}

namespace HAPI {
  /// <summary>
  /// Called with the position and message of each parse error.
  /// </summary>
  public interface ParseListener {
    void ParseError (uint position, string msg);
  }
}

#pragma warning disable 1591

namespace hhh10935 {
  /// <summary>
  /// Callback taking a message and an untyped data pointer, so its use needs unsafe code.
  /// </summary>
  unsafe delegate void hhh10155 (string message, void * data);

 /// <summary>
 /// Its signature matches ParseListener.ParseError, position then message.
 /// </summary>
 delegate void hhh6383 (uint position, string message);


   /// <summary>
   /// Groups fixed integer enums; UtilityNode's constructor draws its base arguments from here.
   /// </summary>
   internal static class hhh9916 {
    

     /* Numeric Ids */
    public enum hhh10629  {
      /// <summary>
      /// hhh7213 and hhh9146 share the value -1. C# allows this, but converting -1 back to a name
      /// gives only one of them.
      /// </summary>
      hhh8368  = -2,
      hhh7213  = -1,   /* Initial (or uninitialised) value. */
      hhh9146  = -1,
      hhh16158  =  0,
      /// <summary>
      /// Per its comment, this value must stay exactly one above hhh16158.
      /// </summary>
      hhh16115  =  1   /* MUST have: H_ONE_VALUE = H_ZERO_VALUE + 1 */
     ,
    }

    /// <summary>
    /// Value type codes 0 to 47. The enum at hhh12761 repeats the same names and values.
    /// </summary>
    public enum hhh14831 {
       hhh8465 =  0,   /* Generic string value.    char [] */
       hhh6943  =  1,   /* List of ids.             H_IdList  */
       hhh15675  =  2,   /* List of values.          H_ValueList */
       hhh6122  =  3,   /* Time value.              time_t      */
       hhh10334  =  4,   /* Boolean value.           bool        */
       hhh6104  =  5,   /* Integer value.           int         */
       hhh16488  =  6,   /* Double precision float.  double      */
       hhh7121  =  7,   /* Object (ie. as defined somewhere else). */
       hhh8610  =  8,   /* Node priority.           H_NodePriority.*/
       hhh16181  =  9,   /* Node value.              H_NodeValues.  */
       hhh12349  = 10,   /* Dimensionet.             alternative */
       hhh17140  = 11,   /* Integer array.           Alternative.*/
       hhh13711  = 12,   /* Node state.              void *.     */
       hhh13105  = 13,   /* Not a value.             H_NOT_A_VALUE. */
       hhh15055  = 14,   /* Value resulting from math expression evaluation    */
       hhh10543  = 15   /* Link direction.          Alternative. */
     ,
       hhh12182  = 16,   /* Link index.              LinkIndex   */
      hhh15554  = 17,   /* Array of doubles         double*     */
      hhh6464  = 18,   /* Array of H_NodeIds       H_NodeId*   */
      hhh16567  = 19,   /* H_TableState             H_TableState*/
      hhh8993  = 20,   /* Cell2ColEntry            Cell2ColEntry*/
      hhh15051  = 21,   /* RngValue                     H_RngValue  */
      hhh16464  = 22,   /* HPriorConstraint         HPriorConstraint*/
      hhh14655  = 23,   /* DPriorConstraint         DPriorConstraint*/
      hhh6901  = 24,   /* WNodeForm                WNodeForm*/
      hhh16740  = 25,   /* MultinomialTable         MultinomialTable*/
      hhh9832  = 26,   /* DirichletTable           DirichletTable*/
      hhh6650  = 27,   /* DPriorGenders            DPriorGenders*/
      hhh14795  = 28,   /* BoxConstraint            BoxConstraint*/
      hhh10659  = 29,   /* NodeIdMap                NodeIdMap*/
      hhh7506  = 30,   /* GraphLayoutDesc          GraphLayoutDesc*/
      hhh13814  = 31,   /* TableDesc                TableDesc*/
      hhh16675  = 32,   /* CellDesc                 CellDesc*/
      hhh13233  = 33,   /* TableDescMap             TableDescMap*/
      hhh15700  = 34,   /* RngDataReader            RngDataReader*/
      hhh15307  = 35,   /* RngDataWriter            RngDataWriter*/
      hhh5835  = 36,   /* RngValueVector           RngValueVector*/
      hhh8337  = 37,   /* AnimationTable           AnimationTable*/
      hhh14129  = 38,   /* NodeCategory             NodeCategory */
      hhh9131  = 39,   /* NodeKind                 NodeKind     */
      hhh14640  = 40,   /* NodeSubType              NodeSubType  */
      hhh15199  = 41,   /* NodeIntensionality       NodeIntensionality */
      hhh15742  = 42,   /* NodeAdditionality        NodeAdditionality */
      hhh11553  = 43,   /* H_NodeKind               H_NodeKind */
      hhh11304  = 44,   /* H_NodeCategory           H_NodeCategory */
      hhh7842  = 45,   /* H_NodeSubType            H_NodeSubType */
      hhh14012  = 46,   /* H_NodeIntensionality     H_NodeIntensionality */
      hhh13628  = 47    /* H_NodeAdditionality      H_NodeAdditionality */
     ,
    }
     /// <summary>
     /// Matches hhh14831 member for member, so casting a code between the two through int keeps the
     /// same member name.
     /// </summary>
     public enum hhh12761 {
      hhh8465 =  0,   /* Generic string value.    char [] */
      hhh6943  =  1,   /* List of ids.             H_IdList  */
      hhh15675  =  2,   /* List of values.          H_ValueList */
      hhh6122  =  3,   /* Time value.              time_t      */
      hhh10334  =  4,   /* Boolean value.           bool        */
      hhh6104  =  5,   /* Integer value.           int         */
      hhh16488  =  6,   /* Double precision float.  double      */
      hhh7121  =  7,   /* Object (ie. as defined somewhere else). */
      hhh8610  =  8,   /* Node priority.           H_NodePriority.*/
      hhh16181  =  9,   /* Node value.              H_NodeValues.  */
      hhh12349  = 10,   /* Dimension set.             alternative */
      hhh17140  = 11,   /* Integer array.           Alternative.*/
      hhh13711  = 12,   /* Node state.              void *.     */
      hhh13105  = 13,   /* Not a value.             H_NOT_A_VALUE. */
      hhh15055  = 14,   /* Value resulting from math expression evaluation. */
      hhh10543  = 15	/* Link direction.          Alternative. */
     ,
      hhh12182  = 16,   /* Link index.              LinkIndex   */
       hhh15554  = 17,   /* Array of doubles         double*     */
      hhh6464  = 18,   /* Array of H_NodeIds       H_NodeId*   */
      hhh16567  = 19,   /* H_TableState             H_TableState*/
      hhh8993  = 20,   /* Cell2ColEntry            Cell2ColEntry*/
      hhh15051  = 21,   /* RngValue                     H_RngValue  */
      hhh16464  = 22,   /* HPriorConstraint         HPriorConstraint*/
      hhh14655  = 23,   /* DPriorConstraint         DPriorConstraint*/
      hhh6901  = 24,   /* WNodeForm                WNodeForm*/
      hhh16740  = 25,   /* MultinomialTable         MultinomialTable*/
      hhh9832  = 26,   /* DirichletTable           DirichletTable*/
      hhh6650  = 27,   /* DPriorGenders            DPriorGenders*/
      hhh14795  = 28,   /* BoxConstraint            BoxConstraint*/
      hhh10659  = 29,   /* NodeIdMap                NodeIdMap*/
      hhh7506  = 30,   /* GraphLayoutDesc          GraphLayoutDesc*/
      hhh13814  = 31,   /* TableDesc                TableDesc*/
      hhh16675  = 32,   /* CellDesc                 CellDesc*/
      hhh13233  = 33,   /* TableDescMap             TableDescMap*/
      hhh15700  = 34,   /* RngDataReader            RngDataReader*/
      hhh15307  = 35,   /* RngDataWriter            RngDataWriter*/
      hhh5835  = 36,   /* RngValueVector           RngValueVector*/
      hhh8337  = 37,   /* AnimationTable           AnimationTable*/
      hhh14129  = 38,   /* NodeCategory             NodeCategory */
      hhh9131  = 39,   /* NodeKind                 NodeKind     */
      hhh14640  = 40,   /* NodeSubType              NodeSubType  */
      hhh15199  = 41,   /* NodeIntensionality       NodeIntensionality */
      hhh15742  = 42,   /* NodeAdditionality        NodeAdditionality */
      hhh11553  = 43,   /* H_NodeKind               H_NodeKind */
      hhh11304  = 44,   /* H_NodeCategory           H_NodeCategory */
      hhh7842  = 45,   /* H_NodeSubType            H_NodeSubType */
      hhh14012  = 46,   /* H_NodeIntensionality     H_NodeIntensionality */
      hhh13628  = 47    /* H_NodeAdditionality      H_NodeAdditionality */
     ,
     }


     /// <summary>
     /// Values 5 to 9 plus -1; UtilityNode uses hhh8478, which is 9.
     /// </summary>
     public enum hhh13137 {
       hhh7090     =  5,
       hhh15398     =  6,
       hhh15142     =  7,
       hhh16593  =  8
        ,hhh7910     = -1
        ,
       hhh8478  =  9  
     }


     public enum hhh17081  {
      hhh10020  = 15,
      hhh13089  = 16,
      hhh7767  = 17,
      hhh11936  = 18,
      hhh12002  = 19,
      hhh12587  = 20
     }

     public enum hhh16137 {
      hhh12708  = 20,
      hhh7729  = 21
     }

     public enum hhh16835 {
      hhh11121  = 10,
      hhh6246  = 11,
      hhh14913  = 12
     }

    
 
     /// <summary>
     /// Contiguous codes from 60 to 118.
     /// </summary>
     public enum hhh12642  {
        hhh8728  = 60,
        hhh6321  = 61,
        hhh14111  = 62,
        hhh14138  = 63,
        hhh9659  = 64,
        hhh12387  = 65,
        hhh14467  = 66,
        hhh11535  = 67,
        hhh9592  = 68,
        hhh8193  = 69,
        hhh8237  = 70,
        hhh10777  = 71,
        hhh12828  = 72,
        hhh8262  = 73,
        hhh10509  = 74,
        hhh6818  = 75,
        hhh13906  = 76,
        hhh16456  = 77,
        hhh14126  = 78,
        hhh11106  = 79,
        hhh13835  = 80,
        hhh13888  = 81,
        hhh8756  = 82,
        hhh8586  = 83,
        hhh12705  = 84,
        hhh6534  = 85,
        hhh15971  = 86,
        hhh13499  = 87,
        hhh9196  = 88,
        hhh12270  = 89,
        hhh9880  = 90,
        hhh6390  = 91,
        hhh11754  = 92,
        hhh11867  = 93,
        hhh14373  = 94,
        hhh13475  = 95,
        hhh10421  = 96,
        hhh11319  = 97,
        hhh12418  = 98,
        hhh5925  = 99,
        hhh9976  = 100,
        hhh12123  = 101,
        hhh12868  = 102,
        hhh16620  = 103,
        hhh12876  = 104,
        hhh15513  = 105,
        hhh17520  = 106,
        hhh17632  = 107,
        hhh10844  = 108,
        hhh10392  = 109,
        hhh6574  = 110,
        hhh12733  = 111,
        hhh9347  = 112,
        hhh9160  = 113,
        hhh13896  = 114,
        hhh13636  = 115,
        hhh6490  = 116,
        hhh7493  = 117,
        hhh9435  = 118
      }
    
      /// <summary>
      /// Codes 100 to 107. These numbers also occur in hhh12642, so the two enums cannot be told
      /// apart by value alone.
      /// </summary>
      public enum hhh7949 {
      hhh10382  = 100,
      hhh17378  = 101,
      hhh12370  = 102,
      hhh11801  = 103,
      hhh14663  = 104,
      hhh11604  = 105,
      hhh7379  = 106,
      hhh14273  = 107
      }


      /// <summary>
      /// Codes 30 to 34; UtilityNode uses hhh13587, which is 30.
      /// </summary>
      public enum hhh9736  {
      hhh13587           = 30,
      hhh15226     = 31,
      hhh5851     = 32,
      hhh14004 = 33,
      hhh12872  = 34
      }
  }

}
