using System.Linq;
using HAPI;
using Xunit;

namespace HAPI.Tests
{
	public class LearningTests
	{
		// One case per row: the states of the nodes (-1 = missing), then the case count.
		static void Cases(Domain d, DiscreteNode[] nodes, params int[][] rows)
		{
			foreach (int[] row in rows) {
				uint c = d.NewCase();
				for (int i = 0; i < nodes.Length; i++)
					if (row[i] >= 0) nodes[i].SetCaseState(c, (uint)row[i]);
				d.SetCaseCount(c, row[nodes.Length]);
			}
		}

		static string Parents(Node n) { return string.Join(",", n.GetParents().Select(p => p.GetName())); }

		// The chain A -> B -> C with P(a1) = .5, P(b1|a0) = .1, P(b1|a1) = .9, P(c1|b0) = .2, P(c1|b1) = .8:
		// 1000 cases in the exact proportions, so A and C are independent given B.
		static Domain Chain(out DiscreteNode[] n)
		{
			Domain d = new Domain();
			n = new DiscreteNode[] { Nets.Node(d, "A", "0", "1"), Nets.Node(d, "B", "0", "1"), Nets.Node(d, "C", "0", "1") };
			Cases(d, n, new[] { 0, 0, 0, 360 }, new[] { 0, 0, 1, 90 }, new[] { 0, 1, 0, 10 }, new[] { 0, 1, 1, 40 },
				new[] { 1, 0, 0, 40 }, new[] { 1, 0, 1, 10 }, new[] { 1, 1, 0, 90 }, new[] { 1, 1, 1, 360 });
			return d;
		}

		[Fact]
		public void StructureOfAChain()
		{
			// PC: A-B and B-C are dependent (G^2 in the hundreds, p ~ 0); A-C is dependent alone but
			// independent given B (G^2 = 0, p = 1), so it goes; B separates A and C: no v-structure.
			Domain d = Chain(out DiscreteNode[] n);
			n[2].AddParent(n[0]);
			d.LearnStructure();
			Assert.Equal(new[] { "", "A", "B" }, n.Select(Parents));

			// a required direction C -> B: then B -> A (Meek's rule 1: C -> B - A, C and A not adjacent)
			n[2].SetEdgeConstraint(n[1], NetworkModel.Constraint.H_CONSTRAINT_FORWARD_EDGE_REQUIRED);
			Assert.Equal(NetworkModel.Constraint.H_CONSTRAINT_BACKWARD_EDGE_REQUIRED, n[1].GetEdgeConstraint(n[2]));
			Assert.Equal(NetworkModel.Constraint.H_CONSTRAINT_NONE, n[0].GetEdgeConstraint(n[1]));
			d.LearnStructure();
			Assert.Equal(new[] { "B", "C", "" }, n.Select(Parents));

			// A-B forbidden: A's only neighbour is C, which B separates from it
			n[0].SetEdgeConstraint(n[1], NetworkModel.Constraint.H_CONSTRAINT_EDGE_FORBIDDEN);
			d.LearnStructure();
			Assert.Equal(new[] { "", "C", "" }, n.Select(Parents));
			Assert.Throws<ExceptionUsage>(() => n[0].SetEdgeConstraint(n[0], NetworkModel.Constraint.H_CONSTRAINT_EDGE_REQUIRED));
		}

		[Fact]
		public void TreeStructure()
		{
			// Chow-Liu: I(A;B) = 1 - H(.1) = .53 bits, I(B;C) = 1 - H(.2) = .28 > I(A;C) = 1 - H(.26) = .17: the tree A - B - C.
			Domain d = Chain(out DiscreteNode[] n);
			d.LearnTreeStructure(n[2]);
			Assert.Equal(new[] { "B", "C", "" }, n.Select(Parents));
			d.LearnTreeStructure();			// root: the first node
			Assert.Equal(new[] { "", "A", "B" }, n.Select(Parents));
			// TAN with target C: the tree A -> B over the others, and C a parent of both
			d.LearnTreeStructure(n[0], n[2]);
			Assert.Equal(new[] { "C", "A,C", "" }, n.Select(Parents));
			Assert.Throws<ExceptionUsage>(() => d.LearnTreeStructure(null, n[2]));
		}

		[Fact]
		public void NaiveBayesStructureAndFineTuning()
		{
			// X = Y always, P(x1|t0) = .2, P(x1|t1) = .8, Z independent of all: X, Y are dependent given T
			// (G^2 = 2 * 100 * I(X;Y|T) = 2 * 100 * .5 nats = 100, 2 df), Z is not; a hidden node H1 over the
			// pairs of X's and Y's states goes between T and them.
			Domain d = new Domain();
			DiscreteNode[] n = { Nets.Node(d, "T", "0", "1"), Nets.Node(d, "X", "0", "1"), Nets.Node(d, "Y", "0", "1"), Nets.Node(d, "Z", "0", "1") };
			Cases(d, n, new[] { 0, 0, 0, 0, 20 }, new[] { 0, 0, 0, 1, 20 }, new[] { 0, 1, 1, 0, 5 }, new[] { 0, 1, 1, 1, 5 },
				new[] { 1, 0, 0, 0, 5 }, new[] { 1, 0, 0, 1, 5 }, new[] { 1, 1, 1, 0, 20 }, new[] { 1, 1, 1, 1, 20 });
			d.LearnHNBStructure(n[0]);
			DiscreteNode h = (DiscreteNode)d.GetNodeByName("H1");
			Assert.Equal(new[] { "", "H1", "H1", "T" }, n.Select(Parents));
			Assert.Equal("T", Parents(h));
			Assert.Equal("1&0", h.GetStateLabel(2));
			Assert.Equal(new double[] { 1, 0, 1, 0, 0, 1, 0, 1 }, n[1].GetTable().GetData());	// X is H1's first part
			Assert.False(h.CaseIsSet(0));

			// One gradient step of the conditional log-likelihood log P(T=0 | X=0), uniform tables, rate .1:
			// d/d P(x0|t0) = (1 - .5) / .5 = 1, d/d P(x0|t1) = (0 - .5) / .5 = -1; then the columns are normalized:
			// (.6, .5) / 1.1 and (.4, .5) / .9.
			Domain nb = new Domain();
			DiscreteNode t = Nets.Node(nb, "T", "0", "1"), x = Nets.Node(nb, "X", "0", "1");
			x.AddParent(t);
			Cases(nb, new[] { t, x }, new[] { 0, 0, 1 });
			nb.SetNBFineTuneLearningRate(0.1);
			nb.SetNBFineTuneIterationsLimit(1);
			nb.FineTuneNBTables(t);
			double[] expected = { .6 / 1.1, .5 / 1.1, .4 / .9, .5 / .9 }, data = x.GetTable().GetData();
			for (int i = 0; i < 4; i++)
				Assert.Equal(expected[i], data[i], 12);
		}
	}
}
