/*
 * Constant expression holding a label string. The label is checked for null at construction and
 * kept in the value field; MakeCopy asks the native layer to create a label expression from it and
 * throws if the returned pointer is null.
 */
using HVAIL;
using HVBA;
using HKL;
using System.Runtime.InteropServices;

namespace HAPI
{
	[GuidAttribute("94e3c9c2-c144-0016-56ba-6cc0773a7daf")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class LabelExpression : ConstantExpression
	{
		internal string value;

		internal LabelExpression(string label)
		{
			ExceptionIxsazo.ThrowArgumentIsNull(label);
			value = label;
		}

		/// <summary>
		/// Returns the label
		/// </summary>
		/// <returns>The label</returns>
		public string GetLabel()
		{
			string Result = value;
			return Result;
		}

		public override Expression.Operator GetOperator()
		{
			Expression.Operator Result = Expression.Operator.H_OPERATOR_LABEL;
			return Result;
		}

		internal unsafe override void* MakeCopy()
		{
			// Each call requests a separate native label expression from the current string.
			void* resultPtr = hklmodel8.hklexprCreateLabel(value);
			ExceptionIxsazo.ThrowIfNull(resultPtr);
			void* Result = resultPtr;
			return Result;
		}

	}
}
