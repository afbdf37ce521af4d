using System;
using System.Collections.Generic;

namespace SOLRIFEN {

/// An attribute is a key/value pair associated to nodes or in the network itself.
public class Attribute {
	private string key;
	private string value;
	/// <summary>
	/// Key and value are copied into managed strings at construction, so the object keeps no
	/// handle.
	/// </summary>
	private unsafe Attribute(void* attributeHandle) {
		key = ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh11630(attributeHandle));
		value = ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh11576(attributeHandle));
	}

	/// Get the key.
	public string GetKey() {
		string result = key;
		return result;
	}

	/// Get the value.
	public string GetValue() {
		string result = value;
		return result;
	}

	/// <summary>
	/// Walks a native chain: each handle yields one Attribute, then the next handle, until null. A
	/// null start gives an empty list.
	/// </summary>
	internal static unsafe List<Attribute> CreateList(void* attributeHandle) {
		List<Attribute> result = new List<Attribute>();
		while (attributeHandle != null) {
			result.Add(new Attribute(attributeHandle));
			attributeHandle = hhh9526.hhh11629.hhh17231(attributeHandle);
		}
		// Checked once after the whole walk, not per element.
		ExceptionIxsazo.ThrowException();
		return result;
	}
}

}
