using System;
using System.Linq;
using HAPI;
using Xunit;

namespace HAPI.Tests
{
	public class AnalysisTests
	{
		// A -> C <- B, C -> D; A uniform, P(B = 1) = 0.3, C = A xor B, D a noisy copy of C.
		static Domain VStructure()
		{
			Domain d = new Domain();
			LabelledDCNode a = Nets.Node(d, "A", "0", "1"), b = Nets.Node(d, "B", "0", "1");
			LabelledDCNode c = Nets.Node(d, "C", "0", "1"), e = Nets.Node(d, "D", "0", "1");
			c.AddParent(a);
			c.AddParent(b);
			e.AddParent(c);
			a.GetTable().SetData(new[] { 0.5, 0.5 });
			b.GetTable().SetData(new[] { 0.7, 0.3 });
			// rows by (A, B) with B fastest: C = 1 only for (0, 1) and (1, 0), which makes C = A
			// xor B
			c.GetTable().SetData(new double[] { 1, 0, 0, 1, 0, 1, 1, 0 });
			e.GetTable().SetData(new[] { 0.9, 0.1, 0.2, 0.8 });
			return d;
		}

		static string[] Names(NodeList nodes) => nodes.Select(n => n.GetName()).ToArray();

		[Fact]
		public void EntropyAndMutualInformation()
		{
			Domain d = VStructure();
			d.Compile();
			DiscreteNode a = (DiscreteNode)d.GetNodeByName("A"), b = (DiscreteNode)d.GetNodeByName("B");
			// a uniform binary node has entropy ln 2, in nats
			Assert.Equal(Math.Log(2), a.GetEntropy(), 12);
			Assert.Equal(0, a.GetMutualInformation(b), 12);	// A and B are d-separated
			// given C = 1, A = not B: P(A = 1) = 0.7 and I(A;B) = H(A) = -(0.3 ln 0.3 + 0.7 ln 0.7) = 0.610864
			((DiscreteNode)d.GetNodeByName("C")).SelectState(1);
			d.Propagate();
			Assert.Equal(0.610864, a.GetEntropy(), 6);
			Assert.Equal(0.610864, a.GetMutualInformation(b), 6);
		}

		[Fact]
		public void DSeparationOnAVStructure()
		{
			Domain d = VStructure();
			Node a = d.GetNodeByName("A"), c = d.GetNodeByName("C"), e = d.GetNodeByName("D");
			NodeList source = new NodeList { a };
			// no evidence: the collider C blocks A - B
			Assert.Equal(new[] { "A", "C", "D" }, Names(d.GetDConnectedNodes(source, new NodeList())));
			Assert.Equal(new[] { "B" }, Names(d.GetDSeparatedNodes(source, new NodeList())));
			// C observed: opens A - B, blocks A - D; C itself is known
			Assert.Equal(new[] { "A", "B" }, Names(d.GetDConnectedNodes(source, new NodeList { c })));
			Assert.Equal(new[] { "C", "D" }, Names(d.GetDSeparatedNodes(source, new NodeList { c })));
			// soft evidence on D opens the collider C (an ancestor of D) and blocks nothing
			Assert.Equal(new[] { "A", "B", "C", "D" }, Names(d.GetDConnectedNodes(source, new NodeList(), new NodeList { e })));
			Assert.Empty(d.GetDSeparatedNodes(source, new NodeList(), new NodeList { e }));
		}

		[Fact]
		public void MapConfigurations()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			((DiscreteNode)d.GetNodeByName("WetGrass")).SelectState(1);
			d.Propagate();
			// P(r, s, wet): (no, off) 0, (no, on) .8*.4*.9 = .288, (yes, off) .2*.99*.8 = .1584, (yes, on) .2*.01*.99 = .00198;
			// P(wet) = .44838, so the posteriors are .642312, .353272 and .004416 (below the minimum .01)
			d.FindMAPConfigurations(new NodeList { d.GetNodeByName("Rain"), d.GetNodeByName("Sprinkler") }, 0.01);
			// the third configuration, .004416, falls below the minimum and is dropped
			Assert.Equal(2u, d.GetNumberOfMAPConfigurations());
			// states follow the order of the node list, Rain then Sprinkler: (no, on) first
			Assert.Equal(new uint[] { 0, 1 }, d.GetMAPConfiguration(0));
			Assert.Equal(0.642312, d.GetProbabilityOfMAPConfiguration(0), 6);
			Assert.Equal(new uint[] { 1, 0 }, d.GetMAPConfiguration(1));
			Assert.Equal(0.353272, d.GetProbabilityOfMAPConfiguration(1), 6);
			Assert.Throws<ExceptionUsage>(() => d.GetMAPConfiguration(2));
			// a minimum probability of 0 is refused
			Assert.Throws<ExceptionUsage>(() => d.FindMAPConfigurations(new NodeList { d.GetNodeByName("Rain") }, 0));
		}

		[Fact]
		public void SensitivityConstantsReproduceThePosterior()
		{
			Domain d = Nets.Sprinkler();
			LabelledDCNode rain = (LabelledDCNode)d.GetNodeByName("Rain"), sprinkler = (LabelledDCNode)d.GetNodeByName("Sprinkler");
			LabelledDCNode grass = (LabelledDCNode)d.GetNodeByName("WetGrass"), puddle = Nets.Node(d, "Puddle", "no", "yes");
			puddle.AddParent(grass);
			puddle.GetTable().SetData(new[] { 0.9, 0.1, 0.4, 0.6 });
			d.Compile();
			grass.SelectState(1);
			d.Propagate();
			// t = P(Rain = yes), table entry 1: P(yes, wet) = t * (.99*.8 + .01*.99) = .8019 t,
			// P(wet) = .8019 t + (1 - t) * .4*.9 = .4419 t + .36
			rain.ComputeSensitivityData(1);
			double[] c = rain.GetSensitivityConstants(1);
			// the order is numerator slope and intercept, then denominator slope and intercept;
			// rounding absorbs float error
			Assert.Equal(new[] { 0.8019, 0, 0.4419, 0.36 }, c.Select(x => Math.Round(x, 10)));
			Assert.Equal(new[] { "Rain", "Sprinkler", "WetGrass" }, Names(d.GetSensitivitySet()));	// Puddle is barren
			rain.GetTable().SetData(new[] { 0.7, 0.3 });
			d.Propagate();
			// with t = .3: .8019 * .3 / (.4419 * .3 + .36) = .24057 / .49257 = .48841
			Assert.Equal((c[0] * 0.3 + c[1]) / (c[2] * 0.3 + c[3]), rain.GetBelief(1), 12);

			// outputs Rain = yes and Puddle = yes: P(Puddle = yes | wet) = .6 depends on Puddle's table only
			d.ComputeSensitivityData(new NodeList { rain, puddle }, new uint[] { 1, 1 });
			// the argument picks the output, here index 1, Puddle
			Assert.Equal(new[] { "Puddle" }, Names(d.GetSensitivitySet(1)));
			Assert.Equal(new[] { "Rain", "Sprinkler", "WetGrass", "Puddle" }, Names(d.GetSensitivitySet()));
			// entry 3 of Puddle's table is (WetGrass = wet, Puddle = yes)
			c = puddle.GetSensitivityConstants(3, 1);	// t = P(yes | wet): P(yes, wet) = P(wet) t
			Assert.Equal(0.6, (c[0] * 0.6 + c[1]) / (c[2] * 0.6 + c[3]), 12);
			// zero intercept and zero denominator slope leave the posterior c0 t / c3, linear in t
			Assert.Equal(0, c[1]);
			Assert.Equal(0, c[2]);
		}

		[Fact]
		public void ConflictAndExplanations()
		{
			Domain d = Nets.Sprinkler();
			DiscreteNode rain = (DiscreteNode)d.GetNodeByName("Rain");
			Node sprinkler = d.GetNodeByName("Sprinkler"), grass = d.GetNodeByName("WetGrass");
			d.Compile();
			// with no evidence the conflict measure is 1
			Assert.Equal(1, d.GetConflict());
			rain.SelectState(0);
			((DiscreteNode)grass).SelectState(1);
			d.Propagate();
			// P(no) P(wet) / P(no, wet) = .8 * .44838 / .288 = 1.2455
			Assert.Equal(1.2455, d.GetConflict(), 10);

			// Rain = yes against Rain = no: P(wet | yes) / P(wet | no) = .8019 / .36 = 2.2275,
			// P(on, wet | yes) / P(on, wet | no) = .01*.99 / (.4*.9) = .0275, P(on | yes) / P(on | no) = .01 / .4 = .025
			((DiscreteNode)sprinkler).SelectState(1);	// Rain's own finding is left out of its explanations
			d.Propagate();
			rain.ComputeExplanationData(1, 2);
			// the findings on Sprinkler and WetGrass give three non-empty subsets of at most two
			// nodes
			Assert.Equal(3u, d.GetNumberOfExplanations());
			Assert.Equal(new[] { "WetGrass" }, Names(d.GetExplanation(0)));
			Assert.Equal(new[] { "Sprinkler", "WetGrass" }, Names(d.GetExplanation(1)));
			Assert.Equal(new[] { "Sprinkler" }, Names(d.GetExplanation(2)));
			// explanations are listed by decreasing score
			Assert.Equal(new[] { 2.2275, 0.0275, 0.025 }, new uint[] { 0, 1, 2 }.Select(i => Math.Round(d.GetExplanationScore(i), 10)));
			rain.ComputeExplanationData(1, rain, 0, 1);	// subsets of one node only
			// of the single-node subsets, {WetGrass} still scores highest and comes first
			Assert.Equal(2u, d.GetNumberOfExplanations());
			Assert.Equal(new[] { "Sprinkler" }, Names(d.GetExplanation(1)));
		}

		[Fact]
		public void AnalysesUseThePropagatedEvidence()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			((DiscreteNode)d.GetNodeByName("WetGrass")).SelectState(1);	// entered, not propagated
			// the beliefs are still the prior (.8, .2): entropy -(.8 ln .8 + .2 ln .2) = .500402, and no conflict
			Assert.Equal(0.500402, ((DiscreteNode)d.GetNodeByName("Rain")).GetEntropy(), 6);
			// conflict too is measured on the propagated evidence only
			Assert.Equal(1, d.GetConflict());
		}

		[Fact]
		public void SimulationOfADomainThatIsNotCompiled()
		{
			Domain d = Nets.Sprinkler();
			DiscreteNode rain = (DiscreteNode)d.GetNodeByName("Rain"), grass = (DiscreteNode)d.GetNodeByName("WetGrass");
			// a fixed seed makes the counts, and so the range checks, repeatable
			d.SeedRandom(5);
			int[] yes = new int[2];
			for (int i = 0; i < 5000; i++) {
				d.Simulate();
				yes[0] += (int)rain.GetSampledState();
				yes[1] += (int)grass.GetSampledState();
			}
			// the prior: P(Rain = yes) = .2 and P(wet) = .44838; the sds of the frequencies are .0057 and .007
			Assert.InRange(yes[0] / 5000.0, 0.18, 0.22);
			Assert.InRange(yes[1] / 5000.0, 0.42, 0.475);
		}

		[Fact]
		public void SimulationFollowsThePosterior()
		{
			Domain d = Nets.Sprinkler();
			DiscreteNode rain = (DiscreteNode)d.GetNodeByName("Rain"), sprinkler = (DiscreteNode)d.GetNodeByName("Sprinkler");
			UtilityNode cost = new UtilityNode(d);
			cost.AddParent(rain);
			cost.GetTable().SetData(new double[] { -1, 5 });
			FunctionNode f = new FunctionNode(d);
			f.AddParent(rain);
			new Model(f, new NodeList()).SetExpression(0, new IfExpression(new EqualsExpression(new NodeExpression(rain),
				new LabelExpression("yes")), new NumberExpression(5), new NumberExpression(-1)));
			d.Compile();
			((DiscreteNode)d.GetNodeByName("WetGrass")).SelectState(1);
			d.Propagate();
			d.SeedRandom(7);
			const int n = 4000;
			int[] first = new int[20], rainy = new int[n];
			for (int i = 0; i < n; i++) {
				d.Simulate();
				rainy[i] = (int)rain.GetSampledState();
				// Rain and Sprinkler both off forbids wet grass (table row 1, 0)
				Assert.False(rainy[i] == 0 && sprinkler.GetSampledState() == 0);	// impossible given wet
				// the utility table and the function expression both map Rain to -1 for no and 5
				// for yes
				Assert.Equal(rainy[i] == 1 ? 5 : -1, cost.GetSampledUtility());
				Assert.Equal(rainy[i] == 1 ? 5 : -1, f.GetSampledValue());
			}
			// P(Rain = yes | wet) = .1584 / .44838 + .00198 / .44838 = .357688; the sd of the frequency is .0076
			Assert.InRange(rainy.Average(), 0.335, 0.38);
			// reseeding with 7 replays the same draws, so the first 20 samples repeat
			d.SeedRandom(7);
			for (int i = 0; i < first.Length; i++) { d.Simulate(); first[i] = (int)rain.GetSampledState(); }
			Assert.Equal(rainy.Take(first.Length), first);

			double[] u = Enumerable.Range(0, n).Select(i => d.GetUniformDeviate()).ToArray();
			// the bound excludes 1: a deviate of exactly 1 fails the check
			Assert.All(u, x => Assert.InRange(x, 0, 0.9999999999));
			Assert.InRange(u.Average(), 0.48, 0.52);	// mean 1/2, sd of the mean .0046
			// the second argument is the variance, 4, so the sd is 2
			double[] z = Enumerable.Range(0, n).Select(i => d.GetNormalDeviate(3, 4)).ToArray();
			double mean = z.Average(), variance = z.Select(x => (x - mean) * (x - mean)).Average();
			Assert.InRange(mean, 2.9, 3.1);		// sd of the mean 2 / sqrt(4000) = .032
			Assert.InRange(variance, 3.7, 4.3);	// sd of the variance about 4 * sqrt(2 / 4000) = .09
		}

		[Fact]
		public void SimulatedValuesOfContinuousNodes()
		{
			// B (low, high) .5/.5; X | B ~ N(0, 1) or N(4, 1); Y = 1 + 2X + N(0, 1)
			Domain d = new Domain();
			LabelledDCNode b = Nets.Node(d, "B", "low", "high");
			b.GetTable().SetData(new[] { 0.5, 0.5 });
			ContinuousChanceNode x = new ContinuousChanceNode(d), y = new ContinuousChanceNode(d);
			x.AddParent(b);
			// only the mean for state 1 (high) is set; the rest of X | B is as stated above
			x.SetAlpha(4, 1);
			y.AddParent(x);
			y.SetAlpha(1, 0);
			// Y = 1 + 2 X: intercept 1, coefficient 2 on X, for configuration 0 of Y's discrete
			// parents, of which there are none
			y.SetBeta(2, x, 0);
			d.SeedRandom(3);
			const int n = 2000;
			// not compiled, the prior: X has mean 2 and variance 1 + 4, so Y ~ N(1 + 2 * 2, 1 + 4 * 5) (sd of the mean .1)
			double[] ys = Enumerable.Range(0, n).Select(i => { d.Simulate(); return y.GetSampledValue(); }).ToArray();
			Assert.InRange(ys.Average(), 4.6, 5.4);
			// mean 5 and variance 21; the range allows about 2.5 either side
			Assert.InRange(ys.Select(v => (v - 5) * (v - 5)).Average(), 18.5, 23.5);
			d.Compile();
			y.EnterValue(9);
			d.Propagate();
			d.SeedRandom(3);
			double[] xs = new double[n];
			int high = 0;
			for (int i = 0; i < n; i++) {
				d.Simulate();
				xs[i] = x.GetSampledValue();
				high += (int)b.GetSampledState();
				// an entered value is never resampled
				Assert.Equal(9, y.GetSampledValue());
			}
			// P(B = high | Y = 9) = 1 / (1 + e^-6.4) = .99834; X | B, Y = 9 ~ N(3.2 or 4, .2):
			// mean 3.2 + .8 * .99834 = 3.99867, variance .2 + .64 * .99834 * .00166 = .20106 (sd of the mean .01)
			Assert.InRange(high, 1985, 2000);
			double mean = xs.Average(), variance = xs.Select(v => (v - mean) * (v - mean)).Average();
			Assert.InRange(mean, 3.96, 4.04);
			Assert.InRange(variance, 0.18, 0.22);
		}

		[Fact]
		public void ErrorsBeforeCompilingAndWithoutResults()
		{
			Domain d = Nets.Sprinkler();
			LabelledDCNode rain = (LabelledDCNode)d.GetNodeByName("Rain");
			NodeList nodes = new NodeList { rain };
			// each analysis needs a compiled domain
			Assert.Throws<ExceptionNotCompiled>(() => rain.GetEntropy());
			Assert.Throws<ExceptionNotCompiled>(() => d.GetConflict());
			Assert.Throws<ExceptionNotCompiled>(() => rain.ComputeSensitivityData(0));
			Assert.Throws<ExceptionNotCompiled>(() => d.FindMAPConfigurations(nodes, 0.1));
			Assert.Throws<ExceptionNotCompiled>(() => rain.ComputeExplanationData(0, 1));
			d.Compile();
			Assert.Throws<ExceptionNoValue>(() => rain.GetSampledState());	// nothing simulated yet
			Assert.Throws<ExceptionUsage>(() => rain.GetSensitivityConstants(0));	// no sensitivity data yet
		}
	}
}
