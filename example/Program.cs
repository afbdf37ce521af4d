using System;
using HAPI;

// The start of HAPI: builds a small sprinkler network in code, or reads a NET file named on the command line
// (e.g. example/sprinkler.net), prints it, then compiles it and prints the beliefs given an observation.
class Program
{
	/// <summary>
	/// one state per label, in the given order, so a label's position is its state index
	/// </summary>
	static LabelledDCNode NewNode(Domain domain, string name, params string[] states)
	{
		LabelledDCNode node = new LabelledDCNode(domain);
		node.SetName(name);
		// the state count is set before the labels, which are stored by index below it
		node.SetNumberOfStates((uint)states.Length);
		for (uint i = 0; i < states.Length; i++)
			node.SetStateLabel(i, states[i]);
		return node;
	}

	// Reports the syntax errors of a NET file with their line.
	class PrintErrors : ParseListener
	{
		public void ParseError(uint line, string msg) { Console.Error.WriteLine("line " + line + ": " + msg); }
	}

	static Domain Sprinkler()
	{
		Domain domain = new Domain();
		LabelledDCNode rain = NewNode(domain, "Rain", "no", "yes");
		LabelledDCNode sprinkler = NewNode(domain, "Sprinkler", "off", "on");
		LabelledDCNode grass = NewNode(domain, "WetGrass", "dry", "wet");
		sprinkler.AddParent(rain);
		grass.AddParent(rain);
		grass.AddParent(sprinkler);
		rain.GetTable().SetData(new double[] { 0.8, 0.2 });
		// one row of two per state of Rain, each summing to 1: off/on .6/.4 when no, .99/.01 when
		// yes
		sprinkler.GetTable().SetData(new double[] { 0.6, 0.4, 0.99, 0.01 });
		// rows follow the parents in the order added, Sprinkler fastest: (no, off), (no, on),
		// (yes, off), (yes, on)
		grass.GetTable().SetData(new double[] { 1.0, 0.0, 0.1, 0.9, 0.2, 0.8, 0.01, 0.99 });
		domain.SetAttribute("author", "HAPI example");
		return domain;
	}

	static void Main(string[] args)
	{
		// a NET file's syntax errors are written to stderr by PrintErrors
		Domain domain = args.Length > 0 ? new Domain(args[0], new PrintErrors()) : Sprinkler();

		Console.WriteLine("Domain attribute author = " + domain.GetAttribute("author"));
		foreach (Node node in domain.GetNodes())
		{
			DiscreteNode d = node as DiscreteNode;
			if (d == null) continue;
			string states = "";
			for (uint i = 0; i < d.GetNumberOfStates(); i++)
				states += (i > 0 ? ", " : "") + d.GetStateLabel(i);
			string parents = "";
			foreach (Node p in node.GetParents())
				parents += (parents.Length > 0 ? ", " : "") + p.GetName();
			Console.WriteLine(node.GetName() + ": states (" + states + "), parents (" + parents + ")");
			Console.WriteLine("  table: " + string.Join(" ", d.GetTable().GetData()));
		}

		// compile, observe wet grass, propagate and print the posterior beliefs
		DiscreteNode grass = (DiscreteNode)domain.GetNodeByName("WetGrass");	// observed when the network has it
		domain.Compile();
		// state 1 is wet in the built-in network; a NET file may order WetGrass's states otherwise
		if (grass != null) grass.SelectState(1);
		domain.Propagate();
		// without a WetGrass node no evidence is entered, so the heading drops the condition
		Console.WriteLine("Beliefs" + (grass != null ? " given WetGrass = wet" : "") + " (P(evidence) = " + domain.GetNormalizationConstant().ToString("0.#####") + "):");
		foreach (Node node in domain.GetNodes())
		{
			DiscreteNode d = node as DiscreteNode;
			if (d == null) continue;
			string beliefs = "";
			for (uint i = 0; i < d.GetNumberOfStates(); i++)
				beliefs += (i > 0 ? ", " : "") + d.GetStateLabel(i) + " " + d.GetBelief(i).ToString("0.####");
			Console.WriteLine("  " + node.GetName() + ": " + beliefs);
		}
		domain.Delete();
	}
}
