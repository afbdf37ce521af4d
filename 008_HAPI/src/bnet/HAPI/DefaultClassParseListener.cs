using System;

namespace HAPI 
{
    /// <summary>
    /// Default listener for parsing of built-in classes. Classes are read
    /// from files named after the class with the extension ".net".
    /// </summary>
    public class DefaultClassParseListener : ClassParseListener, ParseListener
    {
	    /// <summary>
	    /// Called when there is an error in the parsing of a built-in class
	    /// file.
	    /// </summary>
	    /// <param name="line">the line number of the file where the
	    ///  problem occurred
	    /// </param>
	    /// <param name="msg">a message giving details of the problem
	    /// </param>
	    public void ParseError (uint line, string msg)
	    {
            Console.Error.WriteLine("Parse error in line " + line.ToString() + ": " + msg);
	    }

        /// <summary>
	    /// Parses the class from the file named after the class with the
	    /// extension ".net" and inserts it into the class collection.
	    /// Failures are written to the standard error stream.
	    /// </summary>
	    /// <param name="cc">The class collection in which the parsed
	    /// class should be inserted.
	    /// </param>
	    /// <param name="className">the name of the class.
	    /// </param>
	    public void InsertClass (String className, ClassCollection cc)
	    {
            try 
            {
                // Passing this listener routes errors reported during parsing to ParseError. The
                // file name is the class name plus ".net", so "Foo" is read from "Foo.net".
                cc.ParseClasses(className + ".net", this);
            }
            catch (ExceptionIxsazo parseFail) 
            {
                // Only ExceptionIxsazo is caught here. The failure is printed and not rethrown, so
                // the caller cannot tell that the class was not inserted. Any other exception type
                // propagates to the caller.
                Console.Error.WriteLine("Parsing failed: " + parseFail.Message);
            }
        }
    } // DefaultClassParseListener

    /// <summary>
    /// The class implements the distribution operator. The distribution
    /// operator is used, when defining continuous distribution functions
    /// for conditional probability distributions and utility functions.
    /// </summary>
    public class DistributionDistribution :
            CompositeExpression
    {
	    /// <summary>
	    /// Constructs a distribution operator using an expression list. 
	    /// </summary>
	    /// <param 
	    /// name="arguments">the expression list
	    /// </param>
	    public DistributionDistribution (ExpressionList arguments)
            : base(new ExpressionList(arguments))
        {
	    }

        /// <summary>
	    /// Returns the operator of the expression.
	    /// </summary>
	    /// <returns>the distribution operator.
	    /// </returns>
	    public override Expression.Operator GetOperator ()
	    {
		    return Expression.Operator.H_OPERATOR_DISTRIBUTION;
	    }
    } // DistributionDistribution

    /// <summary>
    /// The class implements the division operator, which constructs an
    /// expression by dividing two expressions.
    /// </summary>
    public class DivideExpression :
            CompositeExpression
    {
	    /// <summary>
	    /// Constructs the quotient of two expressions.
	    /// </summary>
	    /// <param name="nominator">the numerator
	    /// </param>
	    /// <param name="denominator">the denominator
	    /// </param>
        public DivideExpression(Expression nominator, Expression denominator)
            : base(new ExpressionList(nominator, denominator))
        {
        }
		
		/// <summary>
		/// Hands the given list straight to the base, unlike the public constructor, which builds a
		/// two-element list from its operands.
		/// </summary>
		internal DivideExpression(ExpressionList arguments) : base(arguments) {
		}

        /// <summary>
	    /// Returns the operator of the expression.
	    /// </summary>
	    /// <returns>the division operator.
	    /// </returns>
	    public override Expression.Operator GetOperator ()
	    {
		    return Expression.Operator.H_OPERATOR_DIVIDE;
	    }
    } // DivideExpression
} // namespace HAPI
