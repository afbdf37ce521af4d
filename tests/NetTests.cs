using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using HAPI;
using Xunit;

namespace HAPI.Tests
{
	public class NetTests
	{
		// Records what the parser reports.
		class Errors : ParseListener
		{
			public List<string> Seen = new List<string>();
			/// <summary>
			/// Assertions compare against this "line: message" form.
			/// </summary>
			public void ParseError(uint line, string msg) { Seen.Add(line + ": " + msg); }
		}

		// The sprinkler network with one node of every other kind, subtype and layout detail.
		static Domain Rich()
		{
			Domain d = Nets.Sprinkler();
			d.SetNodeSize(new Size(80, 40));
			// Quotes and a backslash check that the writer escapes attribute strings.
			d.SetAttribute("author", "says \"hi\" \\o/");
			Node grass = d.GetNodeByName("WetGrass");
			grass.SetLabel("Wet grass");
			grass.SetPosition(new Point(10, -20));
			grass.SetAttribute("colour", "green");
			NumberedDCNode count = new NumberedDCNode(d);
			count.SetName("Count");
			count.SetNumberOfStates(3);
			count.SetStateValue(2, 2.5);
			IntervalDCNode level = new IntervalDCNode(d);
			level.SetName("Level");
			level.SetNumberOfStates(2);
			// An infinite bound must survive being written as text and read back.
			level.SetStateValue(0, double.NegativeInfinity);
			level.AddParent(count);
			// Count's three states on the outside, Level's two inside: (0.5 0.5) (0.25 0.75) (1
			// 0).
			level.GetTable().SetData(new[] { 0.5, 0.5, 0.25, 0.75, 1, 0 });
			BooleanDDNode water = new BooleanDDNode(d);
			water.SetName("Water");
			UtilityNode cost = new UtilityNode(d);
			cost.SetName("Cost");
			cost.AddParent(water);
			cost.AddParent(d.GetNodeByName("Rain"));
			// One utility per configuration of Water and Rain, 2 * 2 = 4 values.
			cost.GetTable().SetData(new[] { 0.0, -5, -10, -15 });
			new ContinuousChanceNode(d).SetName("Height");
			new FunctionNode(d).SetName("F");
			return d;
		}

		[Fact]
		public void NetStringParsesBack()
		{
			Domain d = Rich();
			string text = d.ToNetString();
			// The cast picks the NET-text constructor; a bare null would be ambiguous.
			Domain back = new Domain(text, (ParseListener)null);
			Assert.Equal(text, back.ToNetString());
			// A domain parsed from a string has no file name.
			Assert.Null(back.GetFileName());
			// The three sprinkler nodes come first, then the rest in creation order.
			Assert.Equal(new[] { "LabelledDCNode", "LabelledDCNode", "LabelledDCNode", "NumberedDCNode", "IntervalDCNode",
				"BooleanDDNode", "UtilityNode", "ContinuousChanceNode", "FunctionNode" }, back.GetNodes().Select(n => n.GetType().Name));
			// the text read back is the text written; spot checks that the writer wrote what was built
			Assert.Equal(new Size(80, 40), back.GetNodeSize());
			Assert.Equal("says \"hi\" \\o/", back.GetAttribute("author"));
			Node grass = back.GetNodeByName("WetGrass");
			Assert.Equal("Wet grass", grass.GetLabel());
			Assert.Equal(new Point(10, -20), grass.GetPosition());
			Assert.Equal("green", grass.GetAttribute("colour"));
			Assert.Equal(double.NegativeInfinity, ((IntervalDCNode)back.GetNodeByName("Level")).GetStateValue(0));
			Assert.Equal(new[] { 0.0, -5, -10, -15 }, ((UtilityNode)back.GetNodeByName("Cost")).GetTable().GetData());

			// the same beliefs after propagation, in both:
			// P(WetGrass = wet) = 0.8 * 0.4 * 0.9 + 0.2 * (0.99 * 0.8 + 0.01 * 0.99) = 0.44838
			// P(Level = 0) = (0.5 + 0.25 + 1) / 3, Count being uniform
			foreach (Domain x in new[] { d, back })
			{
				x.GetNodeByName("Height").Delete();	// a continuous node and a decision can't be compiled together
				x.Compile();
				x.Propagate();
				// Belief index 1 is "wet"; agreement is checked to 12 decimal places.
				Assert.Equal(0.44838, ((DiscreteNode)x.GetNodeByName("WetGrass")).GetBelief(1), 12);
				Assert.Equal(1.75 / 3, ((DiscreteNode)x.GetNodeByName("Level")).GetBelief(0), 12);
			}
		}

		[Fact]
		public void TableDataNestsParentsOutside()
		{
			// B's table lists B before A: NET data still nests the parent A outside, B inside
			Domain d = new Domain("node A { states = (\"a0\" \"a1\"); } node B { states = (\"b0\" \"b1\" \"b2\"); }" +
				" potential (A) { data = (0.3 0.7); } potential (B | A) { data = ((1 2 3) (4 5 6)); }", (ParseListener)null);
			DiscreteNode b = (DiscreteNode)d.GetNodeByName("B");
			Table t = b.GetTable();
			Assert.Equal(new[] { 1.0, 2, 3, 4, 5, 6 }, t.GetData());
			// With B outside and A inside, the same numbers read 1 4 2 5 3 6.
			t.ReorderNodes(new NodeList { b, d.GetNodeByName("A") });
			Assert.Equal(new[] { 1.0, 4, 2, 5, 3, 6 }, t.GetData());
			// Reordering the table leaves the written NET data nested parent-outside.
			Assert.Contains("data = ((1 2 3) (4 5 6));", d.ToNetString());

			// a continuous node: one normal distribution per state of its discrete parent A, with a continuous parent Y
			Domain c = new Domain("node A { states = (\"a0\" \"a1\"); } continuous node Y { } continuous node X { }" +
				" potential (Y) { data = normal(0, 1); } potential (X | A Y) { data = (normal(1 - 2*Y, 3) normal(-0.5, 4)); }", (ParseListener)null);
			ContinuousChanceNode x = (ContinuousChanceNode)c.GetNodeByName("X"), y = (ContinuousChanceNode)c.GetNodeByName("Y");
			// Per state of A: alpha, the Y coefficient and the second normal() argument. State a1
			// has no Y term, so beta is 0.
			Assert.Equal(new[] { 1, -2, 3, -0.5, 0, 4 }, new uint[] { 0, 1 }.SelectMany(i => new[] { x.GetAlpha(i), x.GetBeta(y, i), x.GetGamma(i) }));
			// The writer spaces out the operators it read without spaces.
			Assert.Contains("potential (X | A Y)\n{\n\tdata = (normal (1 - 2 * Y, 3) normal (-0.5, 4));\n}", c.ToNetString());
		}

		[Fact]
		public void FileRoundTripAndParseNodes()
		{
			// GetTempFileName creates the file; saving overwrites it.
			string file = Path.GetTempFileName();
			try
			{
				Nets.Sprinkler().SaveAsNet(file);
				Domain d = new Domain(file, new Errors());
				Assert.Equal(file, d.GetFileName());
				Assert.Equal(new[] { 0.6, 0.4, 0.99, 0.01 }, ((DiscreteNode)d.GetNodeByName("Sprinkler")).GetTable().GetData());

				// WetGrass is there already: Rain and Sprinkler, read before it, are taken out again
				Domain other = new Domain();
				Node season = Nets.Node(other, "WetGrass", "dry", "wet");
				// The clash with WetGrass fails the parse, and the nodes read before it are
				// removed.
				Assert.Throws<ExceptionParse>(() => other.ParseNodes(file, null));
				Assert.Single(other.GetNodes());
				// Freeing the name lets all three file nodes in beside this one.
				season.SetName("Season");
				NodeList read = other.ParseNodes(file, new Errors());
				Assert.Equal(new[] { "Rain", "Sprinkler", "WetGrass" }, read.Select(n => n.GetName()));
				Assert.Equal(4, other.GetNodes().Count);
				// The returned list is in file order and holds the live domain nodes.
				Assert.Same(read[2], other.GetNodeByName("WetGrass"));
			}
			finally { File.Delete(file); }
			// The file is gone, so opening it fails with an I/O error.
			Assert.Throws<ExceptionIO>(() => new Domain(file, new Errors()));
		}

		[Fact]
		public void SyntaxErrorsReachTheListener()
		{
			Errors errors = new Errors();
			Assert.Throws<ExceptionParse>(() => new Domain("net\n{\n}\nnode A\n{\n\tstates = (\"x\" \"y\");\n\tlabel = ;\n}\n", errors));
			Assert.Equal(new[] { "7: expected a value, found ';'" }, errors.Seen);

			errors.Seen.Clear();
			Assert.Throws<ExceptionParse>(() => new Domain("node A { states = (\"x\"); }\nnode B { states = (\"x\"); }\n" +
				"potential (A | B) { }\npotential (B | A) { }", errors));
			// The cycle is reported at the second potential, which closes it.
			Assert.Equal(new[] { "4: the parent A of B makes a cycle" }, errors.Seen);

			errors.Seen.Clear();
			Assert.Throws<ExceptionParse>(() => new Domain("node A { states = (\"x\" \"y\"); }\npotential (A) { data = (1 2 3); }", errors));
			Assert.Equal(new[] { "2: expected 2 entries for A, found 3" }, errors.Seen);
		}

		[Fact]
		public void KnowledgeBaseFiles()
		{
			string kb = Path.GetTempFileName(), net = Path.GetTempFileName();
			try
			{
				Domain d = Nets.Sprinkler();
				d.SaveAsKB(kb, "secret");
				Domain back = new Domain(kb, "secret");
				Assert.Equal(d.ToNetString(), back.ToNetString());
				Assert.Equal(kb, back.GetFileName());
				Assert.Throws<ExceptionBadKBPassword>(() => new Domain(kb, "wrong"));
				// Omitting the password when one was set counts as a wrong password.
				Assert.Throws<ExceptionBadKBPassword>(() => new Domain(kb));

				// Saved without a password, the file opens without one.
				d.SaveAsKB(kb);
				Assert.Equal(3, new Domain(kb).GetNodes().Count);

				d.SaveAsNet(net);
				// The string cast selects the KB constructor; NET text is not a KB file.
				Assert.Throws<ExceptionBadKBFormat>(() => new Domain(net, (string)null));
			}
			finally { File.Delete(kb); File.Delete(net); }
			Assert.Throws<ExceptionIO>(() => new Domain(kb));
		}
	}
}
