using System.Linq;
using HAPI;
using Xunit;

namespace HAPI.Tests
{
	public class InferenceTests
	{
		static DiscreteNode N(Domain d, string name) { return (DiscreteNode)d.GetNodeByName(name); }

		[Fact]
		public void BeliefsAreThePosteriorsForHardAndSoftEvidence()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			Assert.True(d.IsCompiled());
			// no evidence: P(Sprinkler=on) = .8*.4 + .2*.01 = .322
			Assert.Equal(0.322, N(d, "Sprinkler").GetBelief(1), 9);

			// WetGrass=wet: P(R,S,wet) = (no,off) 0, (no,on) .8*.4*.9 = .288, (yes,off) .2*.99*.8 = .1584,
			// (yes,on) .2*.01*.99 = .00198; P(wet) = .44838
			N(d, "WetGrass").SelectState(1);
			Assert.True(d.EvidenceToPropagate());
			d.Propagate();
			Assert.Equal(0.44838, d.GetNormalizationConstant(), 9);
			Assert.Equal(0.16038 / 0.44838, N(d, "Rain").GetBelief(1), 9);
			Assert.Equal(0.28998 / 0.44838, N(d, "Sprinkler").GetBelief(1), 9);
			Assert.Equal(0.0, N(d, "WetGrass").GetBelief(0));
			Assert.False(d.EvidenceToPropagate());
			Assert.True(d.EquilibriumIs(Domain.Equilibrium.H_EQUILIBRIUM_SUM));

			// a likelihood (1, 3) on Rain alone: P(R=yes) = .2*3 / (.8 + .6) = 3/7,
			// P(S=on) = (.8*.4 + .6*.01) / 1.4 = .326 / 1.4
			N(d, "WetGrass").RetractFindings();
			N(d, "Rain").EnterFinding(1, 3);
			Assert.True(N(d, "Rain").LikelihoodIsEntered());
			d.Propagate();
			Assert.Equal(1.4, d.GetNormalizationConstant(), 9);
			Assert.Equal(3.0 / 7, N(d, "Rain").GetBelief(1), 9);
			Assert.Equal(0.326 / 1.4, N(d, "Sprinkler").GetBelief(1), 9);
			Assert.True(d.GetJunctionTrees()[0].LikelihoodIsPropagated());
		}

		[Fact]
		public void MaxPropagationGivesTheMostProbableConfigurations()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			N(d, "WetGrass").SelectState(1);
			d.Propagate(Domain.Equilibrium.H_EQUILIBRIUM_MAX);
			// the most probable configuration with each state, over the most probable one (no, on, wet): .288;
			// Rain=yes, Sprinkler=off: .1584 / .288 = .55
			Assert.True(d.EquilibriumIs(Domain.Equilibrium.H_EQUILIBRIUM_MAX));
			Assert.Equal(1.0, N(d, "Rain").GetBelief(0), 9);
			Assert.Equal(0.55, N(d, "Rain").GetBelief(1), 9);
			Assert.Equal(0.55, N(d, "Sprinkler").GetBelief(0), 9);
			Assert.Equal(1.0, N(d, "Sprinkler").GetBelief(1), 9);
			Assert.Equal(0.0, N(d, "WetGrass").GetBelief(0));
			Assert.Equal(1.0, N(d, "WetGrass").GetBelief(1), 9);
		}

		[Fact]
		public void FastRetractionGivesNodesWithFindingsTheirBeliefsGivenTheOtherFindings()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			N(d, "WetGrass").SelectState(1);
			N(d, "Rain").SelectState(1);
			d.Propagate(Domain.Equilibrium.H_EQUILIBRIUM_SUM, Domain.EvidenceMode.H_EVIDENCE_MODE_FAST_RETRACTION);
			Assert.True(d.EvidenceModeIs(Domain.EvidenceMode.H_EVIDENCE_MODE_FAST_RETRACTION));
			// P(Rain=yes | wet) = .16038 / .44838; P(wet | Rain=yes) = .99*.8 + .01*.99 = .8019;
			// P(Sprinkler=on | yes, wet) = .0099 / .8019
			Assert.Equal(0.16038 / 0.44838, N(d, "Rain").GetBelief(1), 9);
			Assert.Equal(0.8019, N(d, "WetGrass").GetBelief(1), 9);
			Assert.Equal(0.0099 / 0.8019, N(d, "Sprinkler").GetBelief(1), 9);
			// max: Rain without its finding is as in normal max propagation (1, .55)
			d.Propagate(Domain.Equilibrium.H_EQUILIBRIUM_MAX, Domain.EvidenceMode.H_EVIDENCE_MODE_FAST_RETRACTION);
			Assert.Equal(0.55, N(d, "Rain").GetBelief(1), 9);
			Assert.Equal(1.0, N(d, "Rain").GetBelief(0), 9);
		}

		[Fact]
		public void RetractedEvidenceLeavesThePriors()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			N(d, "Rain").SelectState(1);
			N(d, "WetGrass").SelectState(0);
			d.Propagate();
			Assert.True(N(d, "Rain").EvidenceIsPropagated());

			N(d, "Rain").RetractFindings();
			Assert.False(N(d, "Rain").EvidenceIsEntered());
			Assert.True(N(d, "Rain").EvidenceToPropagate());
			d.RetractFindings();
			d.Propagate();
			// P(Rain=yes) = .2, P(WetGrass=wet) = .44838 (see above)
			Assert.Equal(0.2, N(d, "Rain").GetBelief(1), 9);
			Assert.Equal(0.44838, N(d, "WetGrass").GetBelief(1), 9);
			Assert.Equal(1.0, d.GetNormalizationConstant(), 9);
			Assert.False(d.EvidenceIsPropagated());
		}

		[Fact]
		public void JunctionTreesFollowTheTriangulation()
		{
			// A -> B, A -> C, B -> D, C -> D, and E alone. Moral graph: AB AC BD CD BC.
			Domain d = new Domain();
			DiscreteNode[] n = "ABCDE".Select(c => (DiscreteNode)Nets.Node(d, c.ToString(), "0", "1")).ToArray();
			n[1].AddParent(n[0]); n[2].AddParent(n[0]); n[3].AddParent(n[1]); n[3].AddParent(n[2]);
			// clique size: E (1), then A (3, first of A and D), then B ({B,C,D}), C, D
			d.Compile(Domain.TriangulationMethod.H_TM_CLIQUE_SIZE);
			Assert.Equal("EABCD", string.Concat(d.GetEliminationOrder().Select(x => x.GetName())));
			JunctionTreeList jts = d.GetJunctionTrees();
			Assert.Equal(2, jts.Count);
			Assert.Same(jts[0], n[4].GetJunctionTree());
			Assert.Same(jts[1], n[3].GetJunctionTree());
			Clique root = jts[1].GetRoot();
			Assert.Equal("ABC", string.Concat(root.GetMembers().Select(x => x.GetName())));
			Assert.Equal(2, jts[1].GetCliques().Count);
			Clique other = root.GetNeighbors().Single();
			Assert.Equal("BCD", string.Concat(other.GetMembers().Select(x => x.GetName())));
			Assert.Same(root, other.GetNeighbors().Single());
			Assert.Same(jts[1], other.GetJunctionTree());
			Assert.Equal(16u, jts[1].GetTotalSize());
			n[4].SelectState(1);	// one tree propagates alone
			jts[0].Propagate(Domain.Equilibrium.H_EQUILIBRIUM_SUM, Domain.EvidenceMode.H_EVIDENCE_MODE_NORMAL);
			Assert.Equal(1.0, n[4].GetBelief(1));
			Assert.False(jts[0].EvidenceToPropagate());

			// a given order: D first makes {B,C,D} the first clique
			d.Triangulate(new NodeList { n[3], n[0], n[1], n[2], n[4] });
			Assert.False(d.IsCompiled());
			d.Compile();
			Assert.Equal("BCD", string.Concat(d.GetJunctionTrees()[0].GetRoot().GetMembers().Select(x => x.GetName())));
			Assert.False(jts[0].IsAlive());
		}

		[Fact]
		public void MarginalsConflictAndQuantiles()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			N(d, "Rain").SelectState(1);
			N(d, "WetGrass").SelectState(1);
			d.Propagate();
			// P(Rain=yes) = .2, P(wet) = .44838, P(yes, wet) = .16038
			Assert.Equal(0.2 * 0.44838 / 0.16038, d.GetJunctionTrees()[0].GetConflict(), 9);
			// given yes, wet: Sprinkler=off .99*.8 = .792, on .01*.99 = .0099, over .8019
			double[] m = d.GetMarginal(new NodeList { N(d, "Sprinkler"), N(d, "WetGrass") }).GetData();
			Assert.Equal(0.0, m[0]);
			Assert.Equal(0.792 / 0.8019, m[1], 9);
			Assert.Equal(0.0099 / 0.8019, m[3], 9);

			Domain q = new Domain();
			NumberedDCNode number = new NumberedDCNode(q);
			number.SetNumberOfStates(3);
			number.SetStateValue(0, 1); number.SetStateValue(1, 2); number.SetStateValue(2, 4);
			number.GetTable().SetData(new[] { 0.2, 0.5, 0.3 });
			IntervalDCNode interval = new IntervalDCNode(q);
			interval.SetNumberOfStates(2);
			interval.SetStateValue(0, 0); interval.SetStateValue(1, 10); interval.SetStateValue(2, 20);
			interval.GetTable().SetData(new[] { 0.4, 0.6 });
			q.Compile();
			// cumulative .2, .7, 1: the .5 quantile is 2, the .8 quantile 4
			Assert.Equal(2.0, number.GetQuantile(0.5));
			Assert.Equal(4.0, number.GetQuantile(0.8));
			// .4 on [0, 10), .6 on [10, 20): .7 is 10 + 10 * (.7 - .4) / .6 = 15
			Assert.Equal(15.0, interval.GetQuantile(0.7), 9);
		}

		[Fact]
		public void CompressApproximateSaveAndInitialize()
		{
			Domain d = Nets.Sprinkler();
			d.Compile();
			d.SaveToMemory();
			// the one clique {Rain, Sprinkler, WetGrass}: .48 0 .032 .288 .0396 .1584 .00002 .00198: one zero removed
			Assert.Equal(1.0, d.Compress());
			Assert.True(d.IsCompressed());
			// the two smallest (.00002 + .00198 = .002 <= .01) go: Rain=yes with Sprinkler=on
			Assert.Equal(0.998, d.Approximate(0.01), 9);
			Assert.True(d.TablesToPropagate());
			d.Propagate();
			Assert.Equal(0.32 / 0.998, N(d, "Sprinkler").GetBelief(1), 9);

			N(d, "WetGrass").SelectState(1);
			d.Initialize();	// the saved tables, no evidence
			Assert.Equal(1.0, d.GetApproximationConstant());
			Assert.False(N(d, "WetGrass").EvidenceIsEntered());
			Assert.Equal(0.322, N(d, "Sprinkler").GetBelief(1), 9);

			N(d, "WetGrass").SelectState(1);
			d.Propagate();
			d.ResetInferenceEngine();	// the initial state, the evidence kept
			Assert.Equal(0.322, N(d, "Sprinkler").GetBelief(1), 9);
			Assert.True(d.EvidenceToPropagate());
		}

		[Fact]
		public void ErrorsForUncompiledDomainsAndImpossibleEvidence()
		{
			Domain d = Nets.Sprinkler();
			Assert.Throws<ExceptionNotCompiled>(() => N(d, "Rain").GetBelief(0));
			Assert.Throws<ExceptionNotCompiled>(() => d.Propagate());
			d.Compile();
			Nets.Node(d, "Extra", "a", "b");	// a structure change uncompiles
			Assert.Throws<ExceptionNotCompiled>(() => N(d, "Rain").GetBelief(0));

			d.Compile();
			// Rain=no, Sprinkler=off gives dry grass for sure
			N(d, "Rain").SelectState(0);
			N(d, "Sprinkler").SelectState(0);
			N(d, "WetGrass").SelectState(1);
			Assert.Throws<ExceptionInconsistencyOrUnderflow>(() => d.Propagate());

			new LabelledDCNode(d);	// a node without states can't be compiled
			Assert.Throws<ExceptionUsage>(() => d.Compile());
		}
	}
}
