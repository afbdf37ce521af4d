namespace HAPI
{
	/**
	* An expression list is a list of expressions stored in a cs List.
	* <p>
	* Note that the class also provides some convenient constructors that may be 
	* used when a few expressions need to be combined into an expression list.
	* <p>
	* @version HAPI-2.0.0
	*/
	public class ExpressionList: System.Collections.Generic.List<Expression> {

		public ExpressionList(): base() {
		}

		/// <summary>
		/// Copies the element references into a new list, so later changes to args do not change
		/// this list.
		/// </summary>
		internal ExpressionList(ExpressionList args): base() {
		  this.AddRange(args);
		}

		internal ExpressionList(Expression e1): base() {
		  Add(e1);
		}

		internal ExpressionList(Expression e1, Expression e2): base() {
			Add(e1);
			Add(e2);
		}

		internal ExpressionList(Expression e1, Expression e2, Expression e3): base() {
			Add(e1);
			Add(e2);
			Add(e3);
		}

		internal ExpressionList(Expression e1, Expression e2, Expression e3, Expression e4): base() {
			Add(e1);
			Add(e2);
			Add(e3);
			Add(e4);
		}
	}
}
