/*
 * Provides one COM-visible factory object. Each public method calls one constructor and returns
 * the new domain, class collection, class, node, expression, distribution, list, point, size or
 * model. Automation clients cannot call constructors directly, so this is how they get these
 * objects. The factory keeps no reference to what it returns and holds no state besides the
 * per-thread last-exception slot. Objects that later calls need as arguments, such as a
 * NetworkModel, ClassCollection or ExpressionList, come back from earlier calls. The nested list
 * interfaces give collections a default indexer and a For Each enumerator, and the nested point
 * and size classes are mutable integer pairs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace HAPI
{
    /// <summary>
    /// AutoDual generates a dual class interface, so every public member is reachable both
    /// early-bound and through IDispatch. The fixed GUID keeps the COM class identity the same from
    /// build to build, so registered clients keep finding the class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("4bcef0e6-4b5d-4c56-9c67-6944235a7cd6")]
    public class HVBA
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy of this slot, so a value written on one
        /// thread is never seen on another. On a thread that has not assigned it, the slot reads as
        /// null. It is internal so code elsewhere in the assembly can assign it.
        /// </summary>
        [ThreadStatic] internal static ExceptionIxsazo lastException;

        /// <summary>
        /// Wraps the static slot in an instance property because COM clients reach members through
        /// an object. Every HVBA instance on the same thread returns the same value, so a caller
        /// must read it on the thread that assigned it.
        /// </summary>
        public ExceptionIxsazo lastExceptionIxsazo
        {
            get { return lastException; }
        }

        /// <summary>
        /// COM activation calls this public parameterless constructor when a client creates the
        /// class. It sets nothing, since the only state is the thread-static slot.
        /// </summary>
        public HVBA()
        {
        }
        /// <summary>
        /// Each factory method calls the matching constructor once and returns the result without
        /// caching it, so two calls give two distinct objects.
        /// </summary>
        public Domain Domain()
        {
            return new Domain();
        }
        public Domain CreateDomain(Class cls)
        {
            return new Domain(cls);
        }
        /// <summary>
        /// The slice count is not passed to Domain as given. It first goes through
        /// hcs_TypePruner.prune, and whatever that returns is the second constructor argument.
        /// </summary>
        public Domain CreateDBNDomain(Class cls, int numberOfSlices)
        {
            return new Domain(cls, hcs_TypePruner.prune(numberOfSlices));
        }
        /// <summary>
        /// The protected and unprotected KB loaders differ only in the password they forward. This
        /// method does no file access itself and only forwards both strings.
        /// </summary>
        public Domain DomainFromKBProtected(string hkbFileName, string password)
        {
            return new Domain(hkbFileName, password);
        }
        public Domain DomainFromKB(string hkbFileName)
        {
            return new Domain(hkbFileName);
        }
        /// <summary>
        /// The parse listener is forwarded unchanged with the file name, so any calls the listener
        /// receives come from the Domain constructor, not from here.
        /// </summary>
        public Domain ParseDomain(string netFileName, ParseListener parseListener)
        {
			return new Domain(netFileName, parseListener);
		}
        public ClassCollection ClassCollection()
        {
            return new ClassCollection();
        }
        /// <summary>
        /// Mirrors the Domain KB loaders: the file name and, in this form, the password go straight
        /// to the ClassCollection constructor.
        /// </summary>
        public ClassCollection ClassCollectionFromKBProtected(string hkbFileName, string password)
        {
            return new ClassCollection(hkbFileName, password);
        }
        public ClassCollection ClassCollectionFromKB(string hkbFileName)
        {
            return new ClassCollection(hkbFileName);
        }
        /// <summary>
        /// A Class always needs the ClassCollection it is built against, so callers first get one
        /// from ClassCollection() or a KB loader. ClassNamed also forwards the caller's name.
        /// </summary>
        public Class Class(ClassCollection cc)
        {
            return new Class(cc);
        }
        public Class ClassNamed(ClassCollection cc, string name)
        {
            return new Class(cc, name);
        }
        /// <summary>
        /// Node factories come in pairs. One takes the NetworkModel passed as belongsTo, and its
        /// Convert partner hands an existing node to the target type's constructor. Which source
        /// nodes a conversion accepts is settled by that constructor; this method adds no check.
        /// </summary>
        public LabelledDCNode LabelledDCNode(NetworkModel belongsTo)
        {
            return new LabelledDCNode(belongsTo);
        }
        public LabelledDCNode ConvertToLabelledDCNode(DiscreteNode node)
        {
            return new LabelledDCNode(node);
        }
        public BooleanDCNode BooleanDCNode(NetworkModel belongsTo)
        {
            return new BooleanDCNode(belongsTo);
        }
        public BooleanDCNode ConvertToBooleanDCNode(DiscreteNode node)
        {
            return new BooleanDCNode(node);
        }
        public IntervalDCNode IntervalDCNode(NetworkModel belongsTo)
        {
            return new IntervalDCNode(belongsTo);
        }
        public IntervalDCNode ConvertToIntervalDCNode(DiscreteNode node)
        {
            return new IntervalDCNode(node);
        }
        public NumberedDCNode NumberedDCNode(NetworkModel belongsTo)
        {
            return new NumberedDCNode(belongsTo);
        }
        public NumberedDCNode ConvertToNumberedDCNode(DiscreteNode node)
        {
            return new NumberedDCNode(node);
        }
        /// <summary>
        /// ContinuousChanceNode has only the NetworkModel form; there is no Convert partner for it
        /// here.
        /// </summary>
        public ContinuousChanceNode ContinuousChanceNode(NetworkModel belongsTo)
        {
            return new ContinuousChanceNode(belongsTo);
        }
        public NumberedDDNode NumberedDDNode(NetworkModel belongsTo)
        {
            return new NumberedDDNode(belongsTo);
        }
        public NumberedDDNode ConvertToNumberedDDNode(DiscreteNode node)
        {
            return new NumberedDDNode(node);
        }
        public BooleanDDNode BooleanDDNode(NetworkModel belongsTo)
        {
            return new BooleanDDNode(belongsTo);
        }
        public BooleanDDNode ConvertToBooleanDDNode(DiscreteNode node)
        {
            return new BooleanDDNode(node);
        }
        public IntervalDDNode IntervalDDNode(NetworkModel belongsTo)
        {
            return new IntervalDDNode(belongsTo);
        }
        public IntervalDDNode ConvertToIntervalDDNode(DiscreteNode node)
        {
            return new IntervalDDNode(node);
        }
        public LabelledDDNode LabelledDDNode(NetworkModel belongsTo)
        {
            return new LabelledDDNode(belongsTo);
        }
        public LabelledDDNode ConvertToLabelledDDNode(DiscreteNode node)
        {
            return new LabelledDDNode(node);
        }
        public LabelledDFNode LabelledDFNode(NetworkModel belongsTo)
        {
            return new LabelledDFNode(belongsTo);
        }
        /// <summary>
        /// DF conversions take a DiscreteFunctionNode, not a DiscreteNode. Only a reference typed
        /// as DiscreteFunctionNode or a subtype compiles here, unlike the DC and DD conversions,
        /// which accept any DiscreteNode.
        /// </summary>
        public LabelledDFNode ConvertToLabelledDFNode(DiscreteFunctionNode node)
        {
            return new LabelledDFNode(node);
        }
        public BooleanDFNode BooleanDFNode(NetworkModel belongsTo)
        {
            return new BooleanDFNode(belongsTo);
        }
        public BooleanDFNode ConvertToBooleanDFNode(DiscreteFunctionNode node)
        {
            return new BooleanDFNode(node);
        }
        public IntervalDFNode IntervalDFNode(NetworkModel belongsTo)
        {
            return new IntervalDFNode(belongsTo);
        }
        public IntervalDFNode ConvertToIntervalDFNode(DiscreteFunctionNode node)
        {
            return new IntervalDFNode(node);
        }
        public NumberedDFNode NumberedDFNode(NetworkModel belongsTo)
        {
            return new NumberedDFNode(belongsTo);
        }
        public NumberedDFNode ConvertToNumberedDFNode(DiscreteFunctionNode node)
        {
            return new NumberedDFNode(node);
        }
        /// <summary>
        /// InstanceNode takes two Class objects, home and instanceOf, instead of a NetworkModel.
        /// The order matters because both parameters have the same type, so a swap still compiles.
        /// </summary>
        public InstanceNode InstanceNode(Class home, Class instanceOf)
        {
            return new InstanceNode(home, instanceOf);
        }
        /// <summary>
        /// UtilityNode and FunctionNode follow the NetworkModel-only pattern, with no conversion
        /// variant.
        /// </summary>
        public UtilityNode UtilityNode(NetworkModel belongsTo)
        {
            return new UtilityNode(belongsTo);
        }
        public FunctionNode FunctionNode(NetworkModel belongsTo)
        {
            return new FunctionNode(belongsTo);
        }
        /// <summary>
        /// Expression factories forward their operands in the order they receive them. For
        /// two-operand forms such as ModExpression, argument1 stays first, so swapping arguments at
        /// the call site changes which operand is which.
        /// </summary>
        public Log2Expression Log2Expression(Expression argument)
        {
            return new Log2Expression(argument);
        }
        public AbsExpression AbsExpression(Expression argument)
        {
            return new AbsExpression(argument);
        }
        public ModExpression ModExpression(Expression argument1, Expression argument2)
        {
            return new ModExpression(argument1, argument2);
        }
        public BetaDistribution BetaDistribution(Expression alpha, Expression beta, Expression a, Expression b)
        {
            return new BetaDistribution(alpha, beta, a, b);
        }
        /// <summary>
        /// COM automation has no method overloading, so a second constructor arity is exposed under
        /// its own name with a _2 suffix. The same pattern gives TruncateExpression_2,
        /// PoissonDistribution_2, PERTDistribution_2, GammaDistribution_2, WeibullDistribution_2,
        /// LogNormalDistribution_2 and ExponentialDistribution_2. Some of these take fewer
        /// arguments than the base name and some take more, for example GammaDistribution_2, which
        /// adds location.
        /// </summary>
        public BetaDistribution BetaDistribution_2(Expression alpha, Expression beta)
        {
            return new BetaDistribution(alpha, beta);
        }
        public TruncateExpression TruncateExpression(Expression low, Expression distribution, Expression high)
        {
            return new TruncateExpression(low, distribution, high);
        }
        /// <summary>
        /// This two-argument form takes a and b rather than low, distribution and high, and
        /// forwards just those two to the second TruncateExpression constructor.
        /// </summary>
        public TruncateExpression TruncateExpression_2(Expression a, Expression b)
        {
            return new TruncateExpression(a, b);
        }
        public TanExpression TanExpression(Expression argument)
        {
            return new TanExpression(argument);
        }
        public NotExpression NotExpression(Expression argument)
        {
            return new NotExpression(argument);
        }
        /// <summary>
        /// AndExpression, OrExpression, MinExpression, MaxExpression, DistributionDistribution,
        /// NoisyOrDistribution and the first PoissonDistribution form take an ExpressionList rather
        /// than fixed operands. The caller builds the list first, and it is passed on as given.
        /// </summary>
        public AndExpression AndExpression(ExpressionList arguments)
        {
            return new AndExpression(arguments);
        }
        public NotEqualsExpression NotEqualsExpression(Expression argument1, Expression argument2)
        {
            return new NotEqualsExpression(argument1, argument2);
        }
        public OrExpression OrExpression(ExpressionList arguments)
        {
            return new OrExpression(arguments);
        }
        public LessThanExpression LessThanExpression(Expression argument1, Expression argument2)
        {
            return new LessThanExpression(argument1, argument2);
        }
        /// <summary>
        /// PoissonDistribution has two entry points: this one takes a whole ExpressionList, and
        /// PoissonDistribution_2 takes a single lambda expression.
        /// </summary>
        public PoissonDistribution PoissonDistribution(ExpressionList arguments)
        {
            return new PoissonDistribution(arguments);
        }
        public PoissonDistribution PoissonDistribution_2(Expression lambda)
        {
            return new PoissonDistribution(lambda);
        }
        public Log10Expression Log10Expression(Expression argument)
        {
            return new Log10Expression(argument);
        }
        public AddExpression AddExpression(Expression argument1, Expression argument2)
        {
            return new AddExpression(argument1, argument2);
        }
        public SinhExpression SinhExpression(Expression argument)
        {
            return new SinhExpression(argument);
        }
        public DistributionDistribution DistributionDistribution(ExpressionList arguments)
        {
            return new DistributionDistribution(arguments);
        }
        public LogExpression LogExpression(Expression argument)
        {
            return new LogExpression(argument);
        }
        /// <summary>
        /// The three arguments keep their positions: conditional first, then first, then second,
        /// exactly as the IfExpression constructor receives them.
        /// </summary>
        public IfExpression IfExpression(Expression conditional, Expression first, Expression second)
        {
            return new IfExpression(conditional, first, second);
        }
        /// <summary>
        /// The four-argument PERT form adds shape after max; PERTDistribution_2 forwards only min,
        /// mode and max.
        /// </summary>
        public PERTDistribution PERTDistribution(Expression min, Expression mode, Expression max, Expression shape)
        {
            return new PERTDistribution(min, mode, max, shape);
        }
        public PERTDistribution PERTDistribution_2(Expression min, Expression mode, Expression max)
        {
            return new PERTDistribution(min, mode, max);
        }
        public ProbabilityExpression ProbabilityExpression(Expression expression)
        {
            return new ProbabilityExpression(expression);
        }
        /// <summary>
        /// VarianceExpression and QuantileExpression take a Node directly instead of an Expression.
        /// QuantileExpression also forwards the probability expression as its second argument.
        /// </summary>
        public VarianceExpression VarianceExpression(Node node)
        {
            return new VarianceExpression(node);
        }
        public QuantileExpression QuantileExpression(Node node, Expression probability)
        {
            return new QuantileExpression(node, probability);
        }
        public FloorExpression FloorExpression(Expression argument)
        {
            return new FloorExpression(argument);
        }
        public SinExpression SinExpression(Expression argument)
        {
            return new SinExpression(argument);
        }
        public UniformDistribution UniformDistribution(Expression a, Expression b)
        {
            return new UniformDistribution(a, b);
        }
        public LessThanOrEqualsExpression LessThanOrEqualsExpression(Expression argument1, Expression argument2)
        {
            return new LessThanOrEqualsExpression(argument1, argument2);
        }
        public EqualsExpression EqualsExpression(Expression argument1, Expression argument2)
        {
            return new EqualsExpression(argument1, argument2);
        }
        public MultiplyExpression MultiplyExpression(Expression argument1, Expression argument2)
        {
            return new MultiplyExpression(argument1, argument2);
        }
        public ExpExpression ExpExpression(Expression argument)
        {
            return new ExpExpression(argument);
        }
        /// <summary>
        /// NormalDistribution receives mean and then variance, in that order. A caller holding a
        /// standard deviation must turn it into a variance expression before calling.
        /// </summary>
        public NormalDistribution NormalDistribution(Expression mean, Expression variance)
        {
            return new NormalDistribution(mean, variance);
        }
        public GreaterThanExpression GreaterThanExpression(Expression argument1, Expression argument2)
        {
            return new GreaterThanExpression(argument1, argument2);
        }
        public GammaDistribution GammaDistribution(Expression shape, Expression scale)
        {
            return new GammaDistribution(shape, scale);
        }
        public GammaDistribution GammaDistribution_2(Expression shape, Expression scale, Expression location)
        {
            return new GammaDistribution(shape, scale, location);
        }
        public GeometricDistribution GeometricDistribution(Expression p)
        {
            return new GeometricDistribution(p);
        }
        public BinomialDistribution BinomialDistribution(Expression n, Expression p)
        {
            return new BinomialDistribution(n, p);
        }
        public SqrtExpression SqrtExpression(Expression argument)
        {
            return new SqrtExpression(argument);
        }
        public CosExpression CosExpression(Expression argument)
        {
            return new CosExpression(argument);
        }
        public SubtractExpression SubtractExpression(Expression argument1, Expression argument2)
        {
            return new SubtractExpression(argument1, argument2);
        }
        public CeilExpression CeilExpression(Expression argument)
        {
            return new CeilExpression(argument);
        }
        public TriangularDistribution TriangularDistribution(Expression min, Expression mode, Expression max)
        {
            return new TriangularDistribution(min, mode, max);
        }
        public TanhExpression TanhExpression(Expression argument)
        {
            return new TanhExpression(argument);
        }
        /// <summary>
        /// The numerator comes first and the denominator second, as named in the parameter list;
        /// both are forwarded unchanged.
        /// </summary>
        public DivideExpression DivideExpression(Expression nominator, Expression denominator)
        {
            return new DivideExpression(nominator, denominator);
        }
        /// <summary>
        /// The two WeibullDistribution forms share shape and scale; only WeibullDistribution_2
        /// forwards a location.
        /// </summary>
        public WeibullDistribution WeibullDistribution(Expression shape, Expression scale)
        {
            return new WeibullDistribution(shape, scale);
        }
        public WeibullDistribution WeibullDistribution_2(Expression shape, Expression scale, Expression location)
        {
            return new WeibullDistribution(shape, scale, location);
        }
        public LogNormalDistribution LogNormalDistribution(Expression mean, Expression variance)
        {
            return new LogNormalDistribution(mean, variance);
        }
        public LogNormalDistribution LogNormalDistribution_2(Expression mean, Expression variance, Expression location)
        {
            return new LogNormalDistribution(mean, variance, location);
        }
        public CoshExpression CoshExpression(Expression argument)
        {
            return new CoshExpression(argument);
        }
        public ExponentialDistribution ExponentialDistribution(Expression scale)
        {
            return new ExponentialDistribution(scale);
        }
        public ExponentialDistribution ExponentialDistribution_2(Expression scale, Expression location)
        {
            return new ExponentialDistribution(scale, location);
        }
        /// <summary>
        /// AggregateExpression takes frequency first and severity second; both are plain
        /// expressions forwarded in that order.
        /// </summary>
        public AggregateExpression AggregateExpression(Expression frequency, Expression severity)
        {
            return new AggregateExpression(frequency, severity);
        }
        public GreaterThanOrEqualsExpression GreaterThanOrEqualsExpression(Expression argument1, Expression argument2)
        {
            return new GreaterThanOrEqualsExpression(argument1, argument2);
        }
        public NegativeBinomialDistribution NegativeBinomialDistribution(Expression r, Expression p)
        {
            return new NegativeBinomialDistribution(r, p);
        }
        public MinExpression MinExpression(ExpressionList arguments)
        {
            return new MinExpression(arguments);
        }
        public NegateExpression NegateExpression(Expression argument)
        {
            return new NegateExpression(argument);
        }
        /// <summary>
        /// StateIndexExpression is limited to a DiscreteNode, not any Node or Expression, so the
        /// type check happens at compile time.
        /// </summary>
        public StateIndexExpression StateIndexExpression(DiscreteNode node)
        {
            return new StateIndexExpression(node);
        }
        /// <summary>
        /// b goes first and exponent second, so PowerExpression receives them in that order.
        /// </summary>
        public PowerExpression PowerExpression(Expression b, Expression exponent)
        {
            return new PowerExpression(b, exponent);
        }
        public MaxExpression MaxExpression(ExpressionList arguments)
        {
            return new MaxExpression(arguments);
        }
        public NoisyOrDistribution NoisyOrDistribution(ExpressionList arguments)
        {
            return new NoisyOrDistribution(arguments);
        }
        /// <summary>
        /// These literal factories wrap a bool, double, string or Node value in the matching
        /// expression type. Those objects can then be used as operands for the factories above.
        /// </summary>
        public BooleanExpression BooleanExpression(bool boolean)
        {
            return new BooleanExpression(boolean);
        }
        public NumberExpression NumberExpression(double number)
        {
            return new NumberExpression(number);
        }
        public LabelExpression LabelExpression(String label)
        {
            return new LabelExpression(label);
        }
        public NodeExpression NodeExpression(Node node)
        {
            return new NodeExpression(node);
        }
        /// <summary>
        /// Returns a new NodeList, the type HModel takes as its modelNodes argument.
        /// </summary>
        public NodeList NodeList()
        {
            return new NodeList();
        }
		public ClassList ClassList()
		{
			return new ClassList();
		}
        /// <summary>
        /// Returns the concrete IxsazoPoint typed as IPoint. Its constructor is internal, so
        /// outside this assembly this method, like Size below, is how a point is made.
        /// </summary>
        public IPoint Point(int x, int y)
        {
            return new IxsazoPoint(x, y);
        }
        public ISize Size(int width, int height)
        {
            return new IxsazoSize(width, height);
        }
        /// <summary>
        /// Forwards the Node passed as belongsTo and the node list unchanged to the Model
        /// constructor.
        /// </summary>
        public Model HModel(Node belongsTo, NodeList modelNodes)
        {
            return new Model(belongsTo, modelNodes);
        }

        /// <summary>
        /// Gets every list operation from List&lt;Attribute&gt; and declares IAttributeList, so the
        /// interface needs no extra code except the non-generic enumerator below.
        /// </summary>
        public class AttributeList: List<Attribute>, IAttributeList
        {
            /// <summary>
            /// Hides List's GetEnumerator, which returns a struct enumerator. The cast boxes that
            /// struct into a non-generic IEnumerator, which is the shape the DISPID_NEWENUM member
            /// must return. The boxed copy holds the iteration state, so MoveNext advances the same
            /// object the caller holds.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return ((System.Collections.IEnumerator)base.GetEnumerator());
            }

        }

        /// <summary>
        /// Except GetEnumerator, every member here is matched by a public List&lt;Attribute&gt;
        /// member that AttributeList inherits. The one- and two-int IndexOf overloads bind to
        /// List's IndexOf(item, index) and IndexOf(item, index, count).
        /// </summary>
        public interface IAttributeList
        {
            int Count { get; }
            /// <summary>
            /// IndexerName sets the indexer's emitted name to _Default, and DispId(0) makes it the
            /// default member, so a script can write list(i) without naming the property.
            /// </summary>
            [IndexerName("_Default"), DispId(0)]
            Attribute this[int index] { get; set; }
            void Add(Attribute e);
            void Clear();
            bool Contains(Attribute e);
            int IndexOf(Attribute e);
            int IndexOf(Attribute e, int first);
            int IndexOf(Attribute e, int first, int last);
            bool Remove(Attribute e);
            void Reverse();
            /// <summary>
            /// DispId(-4) is DISPID_NEWENUM, which lets automation clients such as For Each loops
            /// enumerate the collection through this method.
            /// </summary>
            [DispId(-4)]
            System.Collections.IEnumerator GetEnumerator();
        }


        /// <summary>
        /// Mutable integer pair. Both coordinates can be set after construction through IPoint, so
        /// a returned point is not a fixed value.
        /// </summary>
        public class IxsazoPoint : IPoint
        {
            private int _x;
            private int _y;

            public int X
            {
                get { return _x; }
                set { _x = value; }
            }

            public int Y
            {
                get { return _y; }
                set { _y = value; }
            }

            /// <summary>
            /// Internal, so code outside the assembly can only get a point through HVBA.Point.
            /// </summary>
            internal IxsazoPoint(int x, int y) { _x = x; _y = y; }
        }

        public interface IPoint
        {
            int X { get; set; }
            int Y { get; set; }
        }

        /// <summary>
        /// Same pattern as IxsazoPoint, for width and height. No range check is applied, so zero or
        /// negative values are stored as given.
        /// </summary>
        public class IxsazoSize : ISize
        {
            private int _width;
            private int _height;

            public int Width
            {
                get { return _width; }
                set { _width = value; }
            }

            public int Height
            {
                get { return _height; }
                set { _height = value; }
            }

            /// <summary>
            /// Internal, so code outside the assembly obtains sizes only through HVBA.Size.
            /// </summary>
            internal IxsazoSize(int width, int height) { _width = width; _height = height; }
        }

        public interface ISize
        {
            int Width { get; set; }
            int Height { get; set; }
        }

        /// <summary>
        /// Same automation shape as IAttributeList, with Class elements: a _Default indexer at
        /// DispId(0), and an enumerator at DispId(-4) for For Each.
        /// </summary>
        public interface IClassList
        {
            int Count { get; }
            [IndexerName("_Default"), DispId(0)]
            Class this[int index] { get; set; }
            void Add(Class e);
            void Clear();
            bool Contains(Class e);
            int IndexOf(Class e);
            int IndexOf(Class e, int first);
            int IndexOf(Class e, int first, int last);
            bool Remove(Class e);
            void Reverse();
            [DispId(-4)]
            System.Collections.IEnumerator GetEnumerator();
        }

        /// <summary>
        /// Clique element version of the same list shape. The indexer is read-write, so a client
        /// can replace an entry in place as well as add or remove one.
        /// </summary>
        public interface ICliqueList
        {
            int Count { get; }
            [IndexerName("_Default"), DispId(0)]
            Clique this[int index] { get; set; }
            void Add(Clique e);
            void Clear();
            bool Contains(Clique e);
            int IndexOf(Clique e);
            int IndexOf(Clique e, int first);
            int IndexOf(Clique e, int first, int last);
            bool Remove(Clique e);
            void Reverse();
            [DispId(-4)]
            System.Collections.IEnumerator GetEnumerator();
        }

        /// <summary>
        /// Expression element version of the list shape, with the same default indexer and For Each
        /// enumerator rules.
        /// </summary>
        public interface IExpressionList
        {
            int Count { get; }
            [IndexerName("_Default"), DispId(0)]
            Expression this[int index] { get; set; }
            void Add(Expression e);
            void Clear();
            bool Contains(Expression e);
            int IndexOf(Expression e);
            int IndexOf(Expression e, int first);
            int IndexOf(Expression e, int first, int last);
            bool Remove(Expression e);
            void Reverse();
            [DispId(-4)]
            System.Collections.IEnumerator GetEnumerator();
        }

        /// <summary>
        /// JunctionTree element version. IndexOf comes in one-, two- and three-argument forms, like
        /// the other list interfaces.
        /// </summary>
        public interface IJunctionTreeList
        {
            int Count { get; }
            [IndexerName("_Default"), DispId(0)]
            JunctionTree this[int index] { get; set; }
            void Add(JunctionTree e);
            void Clear();
            bool Contains(JunctionTree e);
            int IndexOf(JunctionTree e);
            int IndexOf(JunctionTree e, int first);
            int IndexOf(JunctionTree e, int first, int last);
            bool Remove(JunctionTree e);
            void Reverse();
            [DispId(-4)]
            System.Collections.IEnumerator GetEnumerator();
        }

        /// <summary>
        /// Node element version, ending the set of list interfaces nested in HVBA. Clients outside
        /// the class refer to it as HVBA.INodeList.
        /// </summary>
        public interface INodeList
        {
            int Count { get; }
            [IndexerName("_Default"), DispId(0)]
            Node this[int index] { get; set; }
            void Add(Node e);
            void Clear();
            bool Contains(Node e);
            int IndexOf(Node e);
            int IndexOf(Node e, int first);
            int IndexOf(Node e, int first, int last);
            bool Remove(Node e);
            void Reverse();
            [DispId(-4)]
            System.Collections.IEnumerator GetEnumerator();
        }

    }
}

