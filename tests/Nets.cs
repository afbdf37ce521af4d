/*
 * Builds small labelled discrete networks for tests: Node makes a named node with labelled states,
 * and Sprinkler links three such nodes and fills their tables.
 */
using HAPI;

namespace HAPI.Tests
{
	// Small networks shared by the tests.
	static class Nets
	{
		public static LabelledDCNode Node(Domain domain, string name, params string[] states)
		{
			LabelledDCNode node = new LabelledDCNode(domain);
			node.SetName(name);
			// The state count is set before the labels so that every label index is in range.
			node.SetNumberOfStates((uint)states.Length);
			for (uint i = 0; i < states.Length; i++)
				node.SetStateLabel(i, states[i]);
			return node;
		}

		// Rain -> Sprinkler, Rain -> WetGrass <- Sprinkler, as in the example.
		public static Domain Sprinkler()
		{
			Domain domain = new Domain();
			LabelledDCNode rain = Node(domain, "Rain", "no", "yes");
			LabelledDCNode sprinkler = Node(domain, "Sprinkler", "off", "on");
			LabelledDCNode grass = Node(domain, "WetGrass", "dry", "wet");
			sprinkler.AddParent(rain);
			grass.AddParent(rain);
			grass.AddParent(sprinkler);
			// Parents are added first, so each table holds one pair summing to one per
			// parent-state combination.
			rain.GetTable().SetData(new double[] { 0.8, 0.2 });
			sprinkler.GetTable().SetData(new double[] { 0.6, 0.4, 0.99, 0.01 });
			grass.GetTable().SetData(new double[] { 1.0, 0.0, 0.1, 0.9, 0.2, 0.8, 0.01, 0.99 });
			return domain;
		}
	}
}
