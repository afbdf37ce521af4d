#pragma warning disable 1591

namespace HAPI {

	using System;
	using System.Runtime.InteropServices;

    ///
    /// @implements public HVBA.IModel
    ///
	/// A model consists of a list of model nodes and a definition
	/// sequence of $expression$. A change in a $expression$ of the
	/// sequence will cause a change in the model.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("930287bd-e7a3-4ce5-5e9c-fb33bc7d4b8b")]
	public class HModel {
		/// <summary>
		/// Handle behind this model. hhh5947 consults it before any native call, so it must be set
		/// before anything else in each constructor.
		/// </summary>
		internal hhh10935.hhh13856 hhh8016;

		///
		/// @internal
		/// Get the h-Model pointer associated with this model.
		/// @endinternal
		///
		///
		internal unsafe void* hhh5947() {
			// Every native call in this class gets its pointer here. A model whose handle reports
			// not alive throws ExceptionObjectNotAlive instead of handing out a pointer.
			void* pointer = null;
			
			// Check that the model is still alive
			if(!hhh8016.hhh14935()) {
				throw new ExceptionObjectNotAlive();
			}

			pointer = hhh8016.hhh16133();

			return pointer;
		}

		///
		///
		public bool IsAlive()
		{
			// Unlike hhh5947, this only reports the state and never throws for a dead model.
			return hhh8016.hhh14935();
		}

		///
		/// @internal
		/// COM: Get the model, constructed by a 'copy constructor'.
		/// @endinternal
		///
		internal unsafe HModel(void* pointer)
		{
			// Must come before the next line, because hhh5947 reads hhh8016 and would fail while
			// it is unset.
			hhh8016 = new hhh10935.hhh13856(this, pointer);
			// Registers hhh13318.hhh11774 of the handle against this pointer. hhh7856 looks the
			// pointer up with hhh15920 to reuse an existing HModel.
			hhh9526.hhh11629.hhh16553(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));

		}

		///
		/// @param belongsTo The $node$ that the model belongs to.
		/// @param modelNodes A $nodelist$ containing the $node$'s which shoud be part of the model.
		///
		/// Constructor.
		///
		public unsafe HModel(Node belongsTo, NodeList modelNodes)
		{
			// Both arguments are checked before use. belongsTo.hhh5947() and modelNodes.hhh12847()
			// would otherwise be called on null.
			ExceptionIxsazo.ThrowArgumentIsNull(belongsTo == null || modelNodes == null);
			void* pointer = hhh9526.hhh11629.hhh11731(belongsTo.hhh5947(), modelNodes.hhh12847());
			// A null pointer from the native create throws before a handle is built around it.
			ExceptionIxsazo.ThrowIfNull(pointer);
			hhh8016 = new hhh10935.hhh13856(this, pointer);
			hhh9526.hhh11629.hhh16553(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
		}

		///
		/// @implements HVBA.IModel$.$Delete
		///
		/// Delete this $model$.
		///
		public unsafe void Delete()
		{
			ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14303(hhh5947()));
		}

		///
		/// @implements HVBA.IModel$.$GetNodes
		///
		/// Get a list of all nodes defined by this $model$.
		///
		public unsafe NodeList GetNodes()
		{
			// Builds a fresh NodeList on each call. Its constructor throws on a null list pointer.
			NodeList nodes = new NodeList(hhh9526.hhh11629.hhh16384(hhh5947()));
			return nodes;
		}

		///
		/// @internal
		/// COM: Get the model, constructed by a 'copy constructor'. Will make a model, if appropriate.
		/// @endinternal
		///
		internal static unsafe HModel hhh7856(void* pointer)
		{
			// A null pointer never yields a model. The return below is reached only if
			// ThrowException() returns.
			if(pointer == null) {
				ExceptionIxsazo.ThrowException();
				return null;
			}

			HModel model = null;
			// -1 means nothing is registered for this pointer, so the pointer constructor wraps
			// and registers it. Any other value fetches the stored object, cast to HModel.
			int index = hhh9526.hhh11629.hhh15920(pointer);
			if(index == -1) {
				// we did not find the COM. so create a new Model for the user
				model = new HModel(pointer);
			} else {
				model = (HModel)hhh10935.hhh13318.hhh13626(index).hhh17402();
			}
			return model;
		}

		///
		///
		/// @implements HVBA.IModel$.$GetSize
		///
		/// Get the size of this $model$, that is the number of elements in the definition sequence.
		///
		///
		public unsafe int GetSize()
		{
			// The native size is unsigned and is converted with hhh13784.prune for the int result.
			uint size     = hhh9526.hhh11629.hhh12538(hhh5947());
			ExceptionIxsazo.ThrowException();
			int result                        = hhh13784.prune(size);
			return result;
		}

		///
		/// @implements HVBA.IModel$.$SetNumberOfSamplesPerInterval
		///
		/// @param count The new sample size.
		///
		/// Functionality: update the sample size of this definition sequence.
		///
		public unsafe void SetNumberOfSamplesPerInterval(int count) {
			ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh8075(hhh5947(),
			                                      hhh13784.prune(count)));
		}

		///
		/// @return the current sample size.
		///
		/// @implements HVBA.IModel$.$GetNumberOfSamplesPerInterval
		///
		/// Find the sample size in this definition sequence.
		///
		///
		public unsafe int GetNumberOfSamplesPerInterval() {
			int count = hhh9526.hhh11629.hhh13616(hhh5947());
			// A negative count throws here, so the cast to uint below sees only zero or more.
			ExceptionIxsazo.ThrowIfUnderZero(count);
			return hhh13784.prune((uint)count);
		}

		///
		/// @implements HVBA.IModel$.$GetExpression
		///
		/// @param index A one-based index of the definition expression desired.
		/// @return A $expression$, containing the desired definition sequence element.
		///
		/// Functionality: Gets the definition sequence element indexed by index.
		///
		///
		public unsafe Expression GetExpression(int index) {
			// index is one-based. A null element pointer throws rather than being wrapped.
			void* pointer = hhh9526.hhh11629.hhh13174(hhh5947(), hhh13784.prune(index));
			ExceptionIxsazo.ThrowIfNull(pointer);
			Expression result = Expression.hhh12205(pointer);
			return result;
		}

		///
		/// @implements HVBA.IModel$.$SetExpression
		///
		/// @param index A one-based index of the definition expression desired.
		/// @param expression The $expression$ to insert at the definition sequence element.
		///
		/// Functionality: Sets the definition sequence element indexed by index.
		///
		///
		public unsafe void SetExpression(int index, Expression expression) {
			// hhh15235 produces a native clone, so the caller's Expression object itself is not
			// inserted.
			void* pointer = expression.hhh15235();
			ExceptionIxsazo.ThrowException();

			try {
				ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15482(hhh5947(), hhh13784.prune(index),
                                                    pointer));
			} catch(ExceptionIxsazo exception) {
				// The clone was never installed, so it is passed to hhh16049 before the exception
				// goes on.
				hhh9526.hhh11629.hhh16049(pointer);
				throw exception;
			}
		}

		/// 
		/// @implements HVBA.IModel$.$SetExpressionFromString
		///
		/// @param expression is a string representing the expression.
		///
		/// @param parseListener We report errors through $parselistener$ which instead of the
		///                      default behaviour of writing the error to standard error.                           
		/// 
		/// @param index A one-based index of the definition expression desired.
		/// Parse the "C style" string 'expression', generate the expression tree for
		/// this expression, and install it in the model as the definition expression
		/// indexed by variable.
		///
		/// Functionality: Parse a string and insert the expression in the definition sequence at 
		/// the specified position.
		///
		///
		public void SetExpressionFromString(int   index,
		                              string        expression,
		                              ParseListener parseListener) {
			// Parsing uses this model as context. SetExpression then installs the result through
			// hhh15235, and e is not kept.
			Expression e = Expression.StringToExpression(expression, this, parseListener);
			SetExpression(index, e);
		}
	}
}
