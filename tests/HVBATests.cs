using System.Linq;
using HAPI;
using Xunit;

namespace HAPI.Tests
{
	public class HVBATests
	{
		[Fact]
		public void FactoryObjectsAreLibraryObjectsAndTheLastFailureIsKept()
		{
			HVBA hvba = new HVBA();
			Domain d = hvba.Domain();
			LabelledDCNode rain = hvba.LabelledDCNode(d);
			rain.SetName("Rain");
			rain.SetNumberOfStates(2);
			rain.SetStateLabel(1, "yes");
			BooleanDCNode wet = hvba.BooleanDCNode(d);
			wet.SetName("Wet");
			wet.AddParent(rain);
			Assert.Same(rain, d.GetNodeByName("Rain"));
			Assert.Equal(new[] { "Rain", "Wet" }, d.GetNodes().Select(n => n.GetName()));
			Assert.Equal("yes", rain.GetStateLabel(1));
			Assert.Equal("true", wet.GetStateLabel(1));
			Table t = wet.GetTable();
			Assert.Equal(new[] { "Rain", "Wet" }, t.GetNodes().Select(n => n.GetName()));
			t.SetData(new[] { 0.9, 0.1, 0.2, 0.8 });		// 2 Rain x 2 Wet states: Rain=yes is entries 2, 3
			Assert.Equal(new[] { 0.2, 0.8 }, new[] { 2u, 3u }.Select(i => t.GetDataItem(i)));

			// a failing native call, then a failing HVBA call (a negative number of slices), each kept
			ExceptionInvalidName bad = Assert.Throws<ExceptionInvalidName>(() => rain.SetName("not a name"));
			Assert.Same(bad, hvba.lastExceptionIxsazo);
			ExceptionUsage negative = Assert.Throws<ExceptionUsage>(() => hvba.CreateDBNDomain(null, -1));
			Assert.Same(negative, hvba.lastExceptionIxsazo);
			// a check that passes clears it
			Assert.Single(wet.GetParents());
			Assert.Null(hvba.lastExceptionIxsazo);
		}
	}
}
