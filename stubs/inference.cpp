/* STAND-IN for the native engine, not the engine: compilation, junction trees, evidence and propagation by
 * enumerating the configurations of the discrete nodes (NATIVE_API.md J4, J5, J6, J13). */
#include "engine.h"
#include <set>

/* A node's table with each column (configuration of the other nodes) normalized over the node's states. */
static std::vector<double> normalized_cpt(Node* n) {
	std::vector<double> p = node_table(n)->data;
	normalize(n->table, n, p);
	return p;
}

static bool is_cont(const Node* n) { return n->kind == KIND_CONTINUOUS && n->category == CAT_CHANCE; }
static bool in_graph(const Node* n) { return is_discrete(n) || is_cont(n); }	/* nodes of the cliques */

/* Parents before children. */
static std::vector<Node*> topo(Network* net) {
	std::vector<Node*> out;
	std::set<Node*> done;
	std::function<void(Node*)> visit = [&](Node* n) {
		if (!done.insert(n).second) return;
		for (Node* p : n->parents) visit(p);
		out.push_back(n);
	};
	for (Node* n : net->nodes) visit(n);
	return out;
}

/* Which evidence an enumeration uses: none, the entered evidence, or the evidence of the last propagation. */
enum { EV_NONE, EV_CURRENT, EV_PROPAGATED };
static const std::vector<double>& finding_of(Node* n, int ev) {
	static const std::vector<double> none;
	return ev == EV_CURRENT ? n->finding : ev == EV_PROPAGATED ? n->prop_finding : none;
}
static bool value_of(Node* n, int ev, double& v) {
	if (ev == EV_CURRENT && n->has_value) { v = n->value; return true; }
	if (ev == EV_PROPAGATED && n->prop_has_value) { v = n->prop_value; return true; }
	return false;
}
static double normal_density(double x, double mean, double var) { return exp(-(x - mean) * (x - mean) / (2 * var)) / sqrt(2 * M_PI * var); }

/* The configurations of the discrete nodes of some junction trees (or of the whole network), with the continuous
 * chance nodes and the utility nodes that hang on them. For each configuration with p > 0, run() calls fn with:
 *   p    the product of the chance nodes' tables (each column normalized) and, when masked, of the clique masks
 *        (a configuration is dropped when a clique entry it falls in was zeroed by h_domain_approximate);
 *   pol  each decision's policy entry (its normalized table; 1 for a decision with a finding, which overrides it);
 *   e    the entered findings times the density of the entered values;
 *   mu, cov  the continuous nodes' mean and covariance given the configuration and the entered values;
 *   mu0, var0  their mean and variance given the configuration only. */
struct Joint {
	std::vector<Node*> disc, cont, util;	/* cont in topological order */
	std::vector<int> st, dec;		/* states of disc; the index in pol of each decision in disc (-1 for others) */
	std::vector<size_t> dim;
	double p = 0, e = 0;
	std::vector<double> pol, mu, cov, mu0, var0;
	bool masked = false, stats = true;	/* stats: compute the Gaussians even when no value is entered */
	std::vector<std::vector<double>> cpt;
	std::vector<std::vector<int>> tpos, cpos, upos, kpos;	/* positions in disc: tables of disc, cont, util; cliques */
	std::vector<std::vector<std::pair<int, const std::vector<double>*>>> beta;	/* cont: parent in cont, its betas */
	std::vector<Clique*> cliques;
	std::vector<Carried> carried;	/* joints carried into a moved DBN window */

	Joint(Network* net, const std::vector<JT*>* jts, bool masks) : masked(masks) {
		std::set<Node*> in;
		if (jts) for (JT* jt : *jts) for (Clique* c : jt->cliques) { cliques.push_back(c); in.insert(c->members.begin(), c->members.end()); }
		auto member = [&](Node* n) { return !jts || in.count(n) > 0; };
		std::map<Node*, int> at;
		for (Node* n : net->nodes)
			if (is_discrete(n) && member(n)) { at[n] = (int)disc.size(); disc.push_back(n); dim.push_back(nstates(n)); }
		for (Node* n : topo(net)) if (is_cont(n) && member(n)) cont.push_back(n);
		std::stable_partition(cont.begin(), cont.end(), [](Node* n) { return n->temporal_master && n->parents.empty(); });	/* clones first, for carried */
		if (jts) for (Node* n : net->nodes) if (n->category == CAT_UTILITY && !n->parents.empty() && in.count(n->parents[0])) util.push_back(n);
		auto positions = [&](Node* n) {
			std::vector<int> v;
			for (Node* x : node_table(n)->nodes) if (is_discrete(x)) v.push_back(at[x]);
			return v;
		};
		for (Node* n : disc) {
			cpt.push_back(nstates(n) ? normalized_cpt(n) : std::vector<double>());
			tpos.push_back(positions(n));
			dec.push_back(n->category == CAT_DECISION ? (int)pol.size() : -1);
			if (n->category == CAT_DECISION) pol.push_back(0);
		}
		carried = carried_joints(net, disc, cont);
		for (const Carried& c : carried) for (int q : c.d) cpt[q].assign(cpt[q].size(), 1.0);
		for (Node* n : cont) {
			cpos.push_back(positions(n));
			beta.emplace_back();
			for (Node* q : n->parents)
				if (is_cont(q) && n->beta.count(q)) beta.back().emplace_back(std::find(cont.begin(), cont.end(), q) - cont.begin(), &n->beta[q]);
		}
		for (Node* n : util) upos.push_back(positions(n));
		for (Clique* c : cliques) {
			kpos.emplace_back();
			for (Node* x : c->members) if (is_discrete(x)) kpos.back().push_back(at[x]);
		}
	}
	size_t index(const std::vector<int>& pos) const {
		size_t i = 0;
		for (int q : pos) i = i * dim[q] + (size_t)st[q];
		return i;
	}
	double utility(size_t k) const { return util[k]->table->data[index(upos[k])]; }
	double prior() const { double w = p; for (double x : pol) w *= x; return w; }
	double weight() const { return prior() * e; }
	/* the weight without the policy of disc[i] (for a decision: the weight had it been set to its state) */
	double weight_without(size_t i) const {
		double w = p * e;
		for (size_t k = 0; k < pol.size(); k++) if ((int)k != dec[i]) w *= pol[k];
		return w;
	}

	/* The joint Gaussian of the continuous nodes (alpha + sum beta * parent, variance gamma), then conditioned on
	 * the entered values one at a time; e takes their densities. */
	int gauss(int ev) {
		size_t n = cont.size();
		mu.assign(n, 0); cov.assign(n * n, 0);
		for (size_t i = 0; i < n; i++) {
			size_t k = index(cpos[i]);
			double m = cont[i]->alpha[k], v = cont[i]->gamma[k];
			for (auto& b : beta[i]) m += (*b.second)[k] * mu[b.first];
			for (size_t j = 0; j < i; j++) {
				double c = 0;
				for (auto& b : beta[i]) c += (*b.second)[k] * cov[b.first * n + j];
				cov[i * n + j] = cov[j * n + i] = c;
			}
			for (auto& b : beta[i]) v += (*b.second)[k] * cov[i * n + b.first];
			mu[i] = m; cov[i * n + i] = v;
			for (const Carried& c : carried) carried_moments(c, index(c.d), i, mu, cov);
		}
		mu0 = mu; var0.resize(n);
		for (size_t i = 0; i < n; i++) var0[i] = cov[i * n + i];
		for (size_t o = 0; o < n; o++) {
			double v;
			if (!value_of(cont[o], ev, v)) continue;
			double s = cov[o * n + o], d = v - mu[o];
			if (s <= 1e-12) return E_ZERO_VARIANCE;
			e *= normal_density(v, mu[o], s);
			std::vector<double> row(cov.begin() + o * n, cov.begin() + (o + 1) * n);
			for (size_t i = 0; i < n; i++) {
				mu[i] += row[i] / s * d;
				for (size_t j = 0; j < n; j++) cov[i * n + j] -= row[i] * row[j] / s;
			}
		}
		return E_NONE;
	}

	int run(int ev, const std::function<void(Joint&)>& fn) {
		for (size_t k : dim) if (k == 0) return E_NONE;
		bool observed = false;
		for (Node* n : cont) { double v; observed |= value_of(n, ev, v); }
		st.assign(disc.size(), 0);
		for (;;) {
			p = 1; e = 1;
			for (size_t i = 0; i < disc.size() && p != 0; i++) {
				double f = cpt[i][index(tpos[i])];
				const std::vector<double>& fi = finding_of(disc[i], ev);
				if (dec[i] >= 0) pol[dec[i]] = fi.empty() ? f : 1; else p *= f;
				if (!fi.empty()) e *= fi[st[i]];
			}
			for (size_t k = 0; k < carried.size() && p != 0; k++) p *= carried[k].t->data[index(carried[k].d)];
			for (size_t k = 0; masked && k < cliques.size() && p != 0; k++)
				if (cliques[k]->data[index(kpos[k])] == 0) p = 0;
			if (p != 0) {
				if (!cont.empty() && (stats || observed)) { int err = gauss(ev); if (err) return err; }
				fn(*this);
			}
			size_t k = disc.size();
			while (k > 0 && (size_t)++st[k - 1] == dim[k - 1]) st[--k] = 0;
			if (k == 0) return E_NONE;
		}
	}
};

double joint_enumerate(Network* net, bool evidence, const std::function<void(const std::vector<int>&, double)>& fn, bool propagated) {
	Joint j(net, nullptr, false);
	j.stats = false;
	std::vector<int> states(net->nodes.size(), -1), at;
	for (Node* n : j.disc) at.push_back(std::find(net->nodes.begin(), net->nodes.end(), n) - net->nodes.begin());
	double total = 0;
	int err = j.run(!evidence ? EV_NONE : propagated ? EV_PROPAGATED : EV_CURRENT, [&](Joint& j) {
		double w = j.weight();
		if (w == 0) return;
		for (size_t i = 0; i < at.size(); i++) states[at[i]] = j.st[i];
		total += w;
		fn(states, w);
	});
	return err ? 0 : total;
}

/* ---------- triangulation and junction trees ---------- */
typedef std::vector<std::vector<char>> Graph;

/* The moral graph of the clique nodes: each node's family (utility nodes included) made complete; the IJT nodes too. */
static Graph moral_graph(Network* net, const std::vector<Node*>& g) {
	Graph adj(g.size(), std::vector<char>(g.size(), 0));
	auto complete = [&](std::vector<Node*> s) {
		std::vector<size_t> ix;
		for (Node* x : s) { size_t i = std::find(g.begin(), g.end(), x) - g.begin(); if (i < g.size()) ix.push_back(i); }
		for (size_t a : ix) for (size_t b : ix) if (a != b) adj[a][b] = 1;
	};
	for (Node* n : net->nodes) { std::vector<Node*> f = n->parents; f.push_back(n); complete(f); }
	complete(net->ijt_nodes);
	return adj;
}

/* Eliminates the nodes in order; returns the maximal cliques (graph indices, ascending), in order of creation. */
static std::vector<std::vector<size_t>> cliques_of(const std::vector<Node*>& g, Graph adj, const std::vector<Node*>& order) {
	std::vector<char> gone(g.size(), 0);
	std::vector<std::vector<size_t>> all, out;
	for (Node* x : order) {
		size_t v = std::find(g.begin(), g.end(), x) - g.begin();
		std::vector<size_t> c{v};
		for (size_t u = 0; u < g.size(); u++) if (!gone[u] && u != v && adj[v][u]) c.push_back(u);
		for (size_t a : c) for (size_t b : c) if (a != b) adj[a][b] = 1;
		gone[v] = 1;
		std::sort(c.begin(), c.end());
		all.push_back(c);
	}
	for (size_t i = 0; i < all.size(); i++) {
		bool keep = true;
		for (size_t j = 0; j < all.size() && keep; j++)
			if (j != i && std::includes(all[j].begin(), all[j].end(), all[i].begin(), all[i].end()) && (all[j].size() > all[i].size() || j < i)) keep = false;
		if (keep) out.push_back(all[i]);
	}
	return out;
}

static double weight(const Node* n) { return is_discrete(n) ? (double)nstates(n) : 1.0; }

/* A greedy elimination order: continuous nodes first (a strong triangulation), each step taking the node that
 * minimizes the method's score, the first in network order on ties. The scores: clique size and clique weight (the
 * product of the state counts) of the clique the node forms with its neighbours; the number and the weight (sum of
 * the products of the ends' state counts) of the fill-in edges; total weight = clique weight + fill-in weight.
 * The total-weight rule honours the separator limits: it skips nodes whose separator (their neighbours) is larger
 * than the maximum separator size, and looks at no more than the maximum number of separators per step (unless
 * no node is left to look at). */
static std::vector<Node*> greedy_order(Network* net, const std::vector<Node*>& g, Graph adj, int method) {
	size_t m = g.size();
	std::vector<char> gone(m, 0);
	std::vector<Node*> order;
	for (size_t step = 0; step < m; step++) {
		bool cont_left = false;
		for (size_t v = 0; v < m; v++) cont_left |= !gone[v] && !is_discrete(g[v]);
		auto pick = [&](bool limits) {
			size_t best = m, seen = 0;
			double best_score = 0;
			for (size_t v = 0; v < m; v++) {
				if (gone[v] || (cont_left && is_discrete(g[v]))) continue;
				std::vector<size_t> nb;
				for (size_t u = 0; u < m; u++) if (!gone[u] && u != v && adj[v][u]) nb.push_back(u);
				if (limits && net->max_separator_size && nb.size() > net->max_separator_size) continue;
				if (limits && net->max_separators && seen++ >= net->max_separators) continue;
				double cw = weight(g[v]), fs = 0, fw = 0;
				for (size_t a : nb) cw *= weight(g[a]);
				for (size_t a : nb) for (size_t b : nb) if (a < b && !adj[a][b]) { fs++; fw += weight(g[a]) * weight(g[b]); }
				double score = method == TM_CLIQUE_SIZE ? nb.size() + 1.0 : method == TM_CLIQUE_WEIGHT ? cw :
					method == TM_FILL_IN_SIZE ? fs : method == TM_FILL_IN_WEIGHT ? fw : cw + fw;
				if (best == m || score < best_score) { best = v; best_score = score; }
			}
			return best;
		};
		size_t v = pick(method == TM_TOTAL_WEIGHT);
		if (v == m) v = pick(false);
		for (size_t a = 0; a < m; a++) for (size_t b = 0; b < m; b++)
			if (a != b && !gone[a] && !gone[b] && adj[v][a] && adj[v][b]) adj[a][b] = 1;
		gone[v] = 1;
		order.push_back(g[v]);
	}
	return order;
}

static std::vector<Node*> graph_nodes(Network* net) {
	std::vector<Node*> g;
	for (Node* n : net->nodes) if (in_graph(n)) g.push_back(n);
	return g;
}

/* An order is valid when it holds each clique node of net exactly once. */
static bool valid_order(Network* net, const std::vector<Node*>& order) {
	std::vector<Node*> g = graph_nodes(net), o = order;
	std::sort(g.begin(), g.end()); std::sort(o.begin(), o.end());
	return g == o;
}

static std::vector<Node*> node_list(void** list) {
	std::vector<Node*> v;
	for (void** l = list; l && *l; l++) v.push_back((Node*)*l);
	return v;
}

/* Triangulates by a method. An initial triangulation, when set (and still valid), is used as given. Best greedy
 * tries the five rules and keeps the order whose cliques have the smallest total weight. */
static void triangulate(Network* net, int method) {
	std::vector<Node*> g = graph_nodes(net);
	Graph adj = moral_graph(net, g);
	std::vector<Node*> order;
	if (valid_order(net, net->initial_order)) order = net->initial_order;
	else if (method != TM_BEST_GREEDY) order = greedy_order(net, g, adj, method);
	else {
		double best = -1;
		for (int m = TM_CLIQUE_SIZE; m < TM_BEST_GREEDY; m++) {
			std::vector<Node*> o = greedy_order(net, g, adj, m);
			double cost = 0;
			for (auto& c : cliques_of(g, adj, o)) { double w = 1; for (size_t i : c) w *= weight(g[i]); cost += w; }
			if (best < 0 || cost < best) { best = cost; order = o; }
		}
	}
	net->elim_order = order;
	net->triangulated = true;
}

/* Cliques from the elimination order, joined into a maximum spanning forest on separator sizes (Kruskal): one
 * junction tree per connected component, in order of their first clique, which is the root. */
static void build_junction_trees(Network* net) {
	std::vector<Node*> g = graph_nodes(net);
	std::vector<std::vector<size_t>> cl = cliques_of(g, moral_graph(net, g), net->elim_order);
	size_t k = cl.size();
	std::vector<std::pair<size_t, std::pair<size_t, size_t>>> edges;
	for (size_t i = 0; i < k; i++)
		for (size_t j = i + 1; j < k; j++) {
			std::vector<size_t> s;
			std::set_intersection(cl[i].begin(), cl[i].end(), cl[j].begin(), cl[j].end(), std::back_inserter(s));
			if (!s.empty()) edges.push_back({s.size(), {i, j}});
		}
	std::stable_sort(edges.begin(), edges.end(), [](const auto& a, const auto& b) { return a.first > b.first; });
	std::vector<size_t> up(k);
	for (size_t i = 0; i < k; i++) up[i] = i;
	std::function<size_t(size_t)> find = [&](size_t i) { return up[i] == i ? i : up[i] = find(up[i]); };
	std::vector<Clique*> cs(k);
	for (size_t i = 0; i < k; i++) {
		cs[i] = new Clique;
		for (size_t x : cl[i]) cs[i]->members.push_back(g[x]);
	}
	for (auto& e : edges) {
		size_t a = e.second.first, b = e.second.second;
		if (find(a) == find(b)) continue;
		up[find(b)] = find(a);
		cs[a]->neighbors.push_back(cs[b]);
		cs[b]->neighbors.push_back(cs[a]);
	}
	std::map<size_t, JT*> tree;
	for (size_t i = 0; i < k; i++) {
		JT*& jt = tree[find(i)];
		if (!jt) { jt = new JT; jt->net = net; jt->root = cs[i]; net->jts.push_back(jt); }
		cs[i]->jt = jt;
		jt->cliques.push_back(cs[i]);
		std::sort(cs[i]->neighbors.begin(), cs[i]->neighbors.end(), [&](Clique* a, Clique* b) {
			return std::find(cs.begin(), cs.end(), a) < std::find(cs.begin(), cs.end(), b);
		});
	}
}

static JT* jt_of(Node* n) {
	Node* m = n->category == CAT_UTILITY && !n->parents.empty() ? n->parents[0] : n;
	for (JT* jt : n->home->jts)
		for (Clique* c : jt->cliques)
			if (std::find(c->members.begin(), c->members.end(), m) != c->members.end()) return jt;
	return nullptr;
}

/* ---------- the compiled state: clique tables ---------- */
/* The clique tables are the prior joint of each clique's discrete nodes (the chance part only: the decisions'
 * policies are left out, so that no option is masked). h_domain_approximate zeroes entries of
 * them, and propagation then leaves out the configurations that fall in a zeroed entry. */
static void init_cliques(Network* net) {
	for (JT* jt : net->jts) {
		std::vector<JT*> one{jt};
		Joint j(net, &one, false);
		j.stats = false;
		for (Clique* c : jt->cliques) c->data.assign(table_size(c->members), 0.0);
		j.run(EV_NONE, [](Joint& j) { for (size_t k = 0; k < j.cliques.size(); k++) j.cliques[k]->data[j.index(j.kpos[k])] += j.p; });
	}
	net->approx_const = 1;
}

/* The prior mass that the (approximated) clique tables keep. */
static double kept_mass(Network* net) {
	double m = 1;
	for (JT* jt : net->jts) {
		std::vector<JT*> one{jt};
		Joint j(net, &one, true);
		j.stats = false;
		double s = 0;
		j.run(EV_NONE, [&](Joint& j) { s += j.prior(); });
		m *= s;
	}
	return m;
}

/* Table changes (net_tables_changed) reach the compiled state here: the clique tables are computed again (dropping
 * approximations and the copy saved to memory) and every junction tree has tables to propagate. */
static void sync(Network* net) {
	if (!net->compiled || !net->tables_changed) return;
	init_cliques(net);
	net->saved_tables.clear();
	for (JT* jt : net->jts) jt->propagated = false;
	net->tables_changed = false;
}

/* The initial state: the clique tables saved to memory, if any, else those computed from the tables. */
static void initial_state(Network* net) {
	sync(net);
	size_t i = 0;
	for (JT* jt : net->jts) for (Clique* c : jt->cliques)
		if (i < net->saved_tables.size() && net->saved_tables[i].size() == c->data.size()) c->data = net->saved_tables[i++];
	if (i && i == net->saved_tables.size()) net->approx_const = kept_mass(net);
	else init_cliques(net);
}

/* ---------- propagation ---------- */
static bool is_likelihood(const std::vector<double>& f) {
	for (double x : f) if (x != 0 && x != 1) return true;
	return false;
}
static bool has_evidence(Node* n, bool propagated) {
	return propagated ? !n->prop_finding.empty() || n->prop_has_value : !n->finding.empty() || n->has_value;
}
static bool to_propagate(Node* n) {
	if (!n->home->compiled) return has_evidence(n, false);
	return n->finding != n->prop_finding || n->has_value != n->prop_has_value || (n->has_value && n->value != n->prop_value);
}

/* One node's results, kept apart until every tree has propagated. */
struct Result {
	Node* n; size_t tree;
	std::vector<double> belief, eu;
	double mean = 0, var = 0, eu_var = 0, eu_min = 0, eu_max = 0;
};

/* Propagates one junction tree by enumeration. Sum equilibrium: beliefs are the posteriors. Max equilibrium:
 * the belief of a state is the probability of the most probable configuration that has the state, over that of the
 * most probable configuration.
 * The expected utility of a discrete node's state is that of all utilities given the state (for a decision: given
 * the decision is made that way, its policy left out); it is completed with the other trees' utilities later.
 * z is P(evidence of the tree); the conflict is the product of P(each finding) over z. */
static int propagate_jt(Network* net, JT* jt, size_t tree, int eq, int ev, std::vector<Result>& out, double& z, double& conflict, double& eu) {
	std::vector<JT*> one{jt};
	Joint j(net, &one, true);
	size_t nd = j.disc.size(), nc = j.cont.size(), nu = j.util.size();
	std::vector<std::vector<double>> sum(nd), mx(nd), prior(nd), num(nd), den(nd);
	for (size_t i = 0; i < nd; i++) sum[i] = mx[i] = prior[i] = num[i] = den[i] = std::vector<double>(j.dim[i], 0.0);
	std::vector<double> m1(nc), m2(nc), dens(nc), us(nu), us2(nu), umin(nu, HUGE_VAL), umax(nu, -HUGE_VAL), u(nu);
	double Z = 0, Z0 = 0, M = 0;
	int err = j.run(ev, [&](Joint& j) {
		double w0 = j.prior(), w = w0 * j.e, t = 0;
		Z0 += w0; Z += w; M = std::max(M, w);
		for (size_t k = 0; k < nu; k++) {
			u[k] = j.utility(k); t += u[k];
			us[k] += w * u[k]; us2[k] += w * u[k] * u[k];
			if (w > 0) { umin[k] = std::min(umin[k], u[k]); umax[k] = std::max(umax[k], u[k]); }
		}
		for (size_t i = 0; i < nd; i++) {
			int s = j.st[i];
			sum[i][s] += w; mx[i][s] = std::max(mx[i][s], w); prior[i][s] += w0;
			if (nu) { double wi = j.weight_without(i); num[i][s] += wi * t; den[i][s] += wi; }
		}
		for (size_t c = 0; c < nc; c++) {
			double v, m = j.mu[c];
			m1[c] += w * m; m2[c] += w * (j.cov[c * nc + c] + m * m);
			if (value_of(j.cont[c], ev, v)) dens[c] += w0 * normal_density(v, j.mu0[c], j.var0[c]);
		}
	});
	if (err) return err;
	if (!(Z > 0)) return E_INCONSISTENCY_OR_UNDERFLOW;
	z = Z / Z0; conflict = 1 / z; eu = 0;
	for (size_t i = 0; i < nd; i++) {
		Result r{j.disc[i], tree};
		for (size_t s = 0; s < j.dim[i]; s++) {
			r.belief.push_back(eq == EQ_MAX ? mx[i][s] / M : sum[i][s] / Z);
			r.eu.push_back(den[i][s] > 0 ? num[i][s] / den[i][s] : 0);
		}
		const std::vector<double>& f = finding_of(j.disc[i], ev);
		if (!f.empty()) {
			double pe = 0;
			for (size_t s = 0; s < f.size(); s++) pe += prior[i][s] * f[s];
			conflict *= pe / Z0;
		}
		out.push_back(r);
	}
	for (size_t c = 0; c < nc; c++) {
		Result r{j.cont[c], tree};
		double v;
		r.mean = m1[c] / Z; r.var = std::max(0.0, m2[c] / Z - r.mean * r.mean);
		if (value_of(j.cont[c], ev, v)) conflict *= dens[c] / Z0;
		out.push_back(r);
	}
	for (size_t k = 0; k < nu; k++) {
		Result r{j.util[k], tree};
		double m = us[k] / Z;
		r.eu = {m}; r.eu_var = std::max(0.0, us2[k] / Z - m * m); r.eu_min = umin[k]; r.eu_max = umax[k];
		eu += m;
		out.push_back(r);
	}
	return E_NONE;
}

static int bad_tables(Network* net) {
	for (Node* n : net->nodes)
		if (is_discrete(n))
			for (double x : node_table(n)->data) if (x < 0 || std::isnan(x)) return E_INVALID_PROBABILITY_POTENTIAL;
	return E_NONE;
}

static int domain_equilibrium(Network* net) {
	int eq = net->jts.empty() ? net->equilibrium : net->jts[0]->equilibrium;
	for (JT* jt : net->jts) if (!jt->propagated || jt->equilibrium != eq) return EQ_NONE;
	return eq;
}

/* Propagates the trees given (ev: EV_CURRENT, or EV_NONE for the initial state) and, when all succeed, keeps the
 * results: beliefs, means and variances, expected utilities, and the domain's normalization constant. */
static int propagate(Network* net, const std::vector<JT*>& jts, int eq, int mode, int ev) {
	if (!net->compiled) return E_NOT_COMPILED;
	if ((eq != EQ_SUM && eq != EQ_MAX) || (mode != MODE_NORMAL && mode != MODE_FAST_RETRACTION)) return E_USAGE;
	sync(net);
	if (int e = bad_tables(net)) return e;
	std::vector<Result> out;
	std::vector<double> z(jts.size()), conflict(jts.size()), eu(jts.size());
	for (size_t t = 0; t < jts.size(); t++) {
		size_t first = out.size();
		if (int e = propagate_jt(net, jts[t], t, eq, ev, out, z[t], conflict[t], eu[t])) return e;
		/* fast retraction: a node with a finding gets its belief given the other findings, from a run without its own */
		for (size_t r = first; mode == MODE_FAST_RETRACTION && ev == EV_CURRENT && r < out.size(); r++) {
			Node* n = out[r].n;
			if (n->finding.empty()) continue;
			std::vector<Result> without;
			std::vector<double> f;
			double a, b, c;
			std::swap(n->finding, f);
			int e = propagate_jt(net, jts[t], t, eq, ev, without, a, b, c);
			std::swap(n->finding, f);
			if (e) return e;
			for (Result& x : without) if (x.n == n) out[r].belief = x.belief;
		}
	}
	for (Result& r : out) {
		Node* n = r.n;
		n->belief = r.belief; n->mean = r.mean; n->variance = r.var;
		n->eu = r.eu; n->eu_var = r.eu_var; n->eu_min = r.eu_min; n->eu_max = r.eu_max;
		if (n->category != CAT_UTILITY) {
			n->prop_finding = ev == EV_CURRENT ? n->finding : std::vector<double>();
			n->prop_has_value = ev == EV_CURRENT && n->has_value;
			n->prop_value = n->value;
		}
	}
	net->expected_utility = 0;
	for (Node* n : net->nodes)
		if (n->category == CAT_UTILITY) {
			if (n->parents.empty()) {
				double v = node_table(n)->data.empty() ? 0 : n->table->data[0];
				n->eu = {v}; n->eu_var = 0; n->eu_min = n->eu_max = v;
			}
			if (!n->eu.empty()) net->expected_utility += n->eu[0];
		}
	for (Result& r : out)
		if (r.n->category != CAT_UTILITY) for (double& x : r.n->eu) x += net->expected_utility - eu[r.tree];
	for (size_t t = 0; t < jts.size(); t++) {
		JT* jt = jts[t];
		jt->equilibrium = eq; jt->mode = mode; jt->propagated = true;
		jt->norm_const = z[t]; jt->conflict = conflict[t];
	}
	net->norm_const = 1; net->log_norm_const = 0;
	for (JT* jt : net->jts) { net->norm_const *= jt->norm_const; net->log_norm_const += log(jt->norm_const); }
	net->equilibrium = eq; net->mode = mode;
	net->equilibrium = domain_equilibrium(net);
	net->propagated = net->equilibrium != EQ_NONE;
	net->evidence_changed = false;
	for (Node* n : net->nodes) net->evidence_changed |= to_propagate(n);
	return E_NONE;
}

/* ---------- exports: compile (J4) ---------- */
static Network* domain(void* d) { return (Network*)d; }

API int h_domain_compile(void* d) {
	Network* net = domain(d);
	if (net->is_class) return fail(E_USAGE);
	if (net->compiled) return ok();
	bool cont = false, id = false;
	for (Node* n : net->nodes) {
		if (is_discrete(n) && nstates(n) == 0) return fail(E_USAGE);
		cont |= is_cont(n);
		id |= n->category == CAT_DECISION || n->category == CAT_UTILITY;
	}
	if (cont && id) return fail(E_CG_LIMIDS_NOT_SUPPORTED);
	if (!net->triangulated) triangulate(net, TM_BEST_GREEDY);
	build_junction_trees(net);
	net->compiled = true;
	net->saved_tables.clear();
	net->tables_changed = true;
	int e = propagate(net, net->jts, EQ_SUM, MODE_NORMAL, EV_CURRENT);
	if (e) { uncompile(net); return fail(e); }
	net_log(net, "compile");
	return ok();
}
API int h_domain_uncompile(void* d) {
	Network* net = domain(d);
	if (net->is_class) return fail(E_USAGE);
	uncompile(net);
	net->saved_tables.clear();
	net_log(net, "uncompile");
	return ok();
}
API int h_domain_is_compiled(void* d) { return ok((int)domain(d)->compiled); }
API int h_domain_triangulate(void* d, int tm) {
	Network* net = domain(d);
	if (net->is_class || tm < TM_CLIQUE_SIZE || tm > TM_BEST_GREEDY) return fail(E_USAGE);
	uncompile(net);
	triangulate(net, tm);
	net_log(net, "triangulate (method %d)", tm);
	return ok();
}
API int h_domain_triangulate_with_order(void* d, void** order) {
	Network* net = domain(d);
	std::vector<Node*> o = node_list(order);
	if (net->is_class || !valid_order(net, o)) return fail(E_USAGE);
	uncompile(net);
	net->elim_order = o;
	net->triangulated = true;
	net_log(net, "triangulate with order");
	return ok();
}
API int h_domain_is_triangulated(void* d) { return ok((int)domain(d)->triangulated); }
API void** h_domain_get_elimination_order(void* d) {
	Network* net = domain(d);
	if (!net->triangulated) return fail(E_NOT_COMPILED, (void**)nullptr);
	return ok(net->lists.put("elimination order", net->elim_order));
}
API int h_domain_set_initial_triangulation(void* d, void** order) {
	Network* net = domain(d);
	std::vector<Node*> o = node_list(order);
	if (!valid_order(net, o)) return fail(E_USAGE);
	net->initial_order = o;
	net_log(net, "set initial triangulation");
	return ok();
}
API int h_domain_set_ijt_nodes(void* d, void** nodes) {
	Network* net = domain(d);
	std::vector<Node*> v = node_list(nodes);
	for (Node* n : v) if (n->home != net || !in_graph(n)) return fail(E_USAGE);
	net->ijt_nodes = v;
	net_changed(net);
	net_log(net, "set IJT nodes");
	return ok();
}
API int h_domain_set_max_number_of_separators(void* d, unsigned k) { domain(d)->max_separators = k; net_log(domain(d), "set max number of separators %u", k); return ok(); }
API int h_domain_get_max_number_of_separators(void* d) { return ok((int)domain(d)->max_separators); }
API int h_domain_set_max_separator_size(void* d, unsigned k) { domain(d)->max_separator_size = k; net_log(domain(d), "set max separator size %u", k); return ok(); }
API int h_domain_get_max_separator_size(void* d) { return ok((int)domain(d)->max_separator_size); }
API int h_domain_set_concurrency_level(void* d, unsigned k) {
	if (k == 0) return fail(E_USAGE);
	domain(d)->concurrency = k;
	net_log(domain(d), "set concurrency level %u", k);
	return ok();
}
API int h_domain_get_concurrency_level(void* d) { return ok((int)domain(d)->concurrency); }
API int h_domain_set_grain_size(void* d, unsigned k) {
	if (k == 0) return fail(E_USAGE);
	domain(d)->grain = k;
	net_log(domain(d), "set grain size %u", k);
	return ok();
}
API int h_domain_get_grain_size(void* d) { return ok((int)domain(d)->grain); }

/* ---------- exports: junction trees and cliques (J13) ---------- */
API void* h_domain_get_first_junction_tree(void* d) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED, (void*)nullptr);
	return ok(net->jts.empty() ? nullptr : (void*)net->jts[0]);
}
API void* h_jt_get_next(void* p) {
	JT* jt = (JT*)p;
	auto& v = jt->net->jts;
	auto it = std::find(v.begin(), v.end(), jt);
	return ok(it == v.end() || it + 1 == v.end() ? nullptr : (void*)*(it + 1));
}
API void* h_jt_get_root(void* p) { return ok((void*)((JT*)p)->root); }
API void** h_jt_get_cliques(void* p) { JT* jt = (JT*)p; return ok(jt->lists.put("cliques", jt->cliques)); }
API unsigned h_jt_get_total_size(void* p) {
	size_t s = 0;
	for (Clique* c : ((JT*)p)->cliques) s += table_size(c->members);
	return ok((unsigned)s);
}
/* per clique with k continuous nodes: k means and k * k covariances for each discrete configuration */
API unsigned h_jt_get_total_cg_size(void* p) {
	size_t s = 0;
	for (Clique* c : ((JT*)p)->cliques) {
		size_t k = 0;
		for (Node* n : c->members) k += is_cont(n);
		s += table_size(c->members) * (k + k * k);
	}
	return ok((unsigned)s);
}
API double h_jt_get_conflict(void* p) { return ok(((JT*)p)->conflict); }
API void* h_clique_get_junction_tree(void* c) { return ok((void*)((Clique*)c)->jt); }
API void** h_clique_get_members(void* p) { Clique* c = (Clique*)p; return ok(c->lists.put("members", c->members)); }
API void** h_clique_get_neighbors(void* p) { Clique* c = (Clique*)p; return ok(c->lists.put("neighbors", c->neighbors)); }
API void* h_node_get_junction_tree(void* p) {
	Node* n = (Node*)p;
	if (!n->home->compiled) return fail(E_NOT_COMPILED, (void*)nullptr);
	return ok((void*)jt_of(n));
}

/* ---------- exports: evidence (J4) ---------- */
static int evidence_entered(Node* n, const char* what, unsigned s) {
	n->home->evidence_changed = true;
	net_log(n->home, "%s %u of %s", what, s, n->name.c_str());
	return ok();
}
static bool takes_finding(Node* n, unsigned s) { return is_discrete(n) && n->category != CAT_FUNCTION && s < nstates(n); }
API int h_node_select_state(void* p, unsigned s) {
	Node* n = (Node*)p;
	if (!takes_finding(n, s)) return fail(E_USAGE);
	n->finding.assign(nstates(n), 0.0);
	n->finding[s] = 1;
	return evidence_entered(n, "select state", s);
}
API int h_node_enter_finding(void* p, unsigned s, double f) {
	Node* n = (Node*)p;
	if (!takes_finding(n, s) || !(f >= 0) || std::isinf(f)) return fail(E_USAGE);
	if (n->finding.empty()) n->finding.assign(nstates(n), 1.0);
	n->finding[s] = f;
	if (std::count(n->finding.begin(), n->finding.end(), 1.0) == (long)n->finding.size()) n->finding.clear();
	return evidence_entered(n, "enter finding on state", s);
}
API int h_node_retract_findings(void* p) {
	Node* n = (Node*)p;
	n->finding.clear();
	n->has_value = false;
	n->home->evidence_changed = true;
	net_log(n->home, "retract findings of %s", n->name.c_str());
	return ok();
}
API int h_domain_retract_findings(void* d) {
	Network* net = domain(d);
	for (Node* n : net->nodes) { n->finding.clear(); n->has_value = false; }
	net->evidence_changed = true;
	net_log(net, "retract findings");
	return ok();
}
API double h_node_get_entered_finding(void* p, unsigned s) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || s >= nstates(n)) return fail(E_USAGE, -1.0);
	return ok(n->finding.empty() ? 1.0 : n->finding[s]);
}
API double h_node_get_propagated_finding(void* p, unsigned s) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || s >= nstates(n)) return fail(E_USAGE, -1.0);
	return ok(!n->home->compiled || n->prop_finding.empty() ? 1.0 : n->prop_finding[s]);
}
API int h_node_evidence_is_entered(void* p) { return ok((int)has_evidence((Node*)p, false)); }
API int h_node_likelihood_is_entered(void* p) { return ok((int)is_likelihood(((Node*)p)->finding)); }
API int h_node_evidence_is_propagated(void* p) { Node* n = (Node*)p; return ok((int)(n->home->compiled && has_evidence(n, true))); }
API int h_node_likelihood_is_propagated(void* p) { Node* n = (Node*)p; return ok((int)(n->home->compiled && is_likelihood(n->prop_finding))); }
API int h_node_evidence_to_propagate(void* p) { return ok((int)to_propagate((Node*)p)); }

/* ---------- exports: propagation and the compiled state (J4) ---------- */
API int h_domain_propagate(void* d, int eq, int mode) {
	Network* net = domain(d);
	int e = propagate(net, net->jts, eq, mode, EV_CURRENT);
	net_log(net, "propagate (equilibrium %d, mode %d): %s", eq, mode, e ? "failed" : "done");
	return fail(e);
}
API int h_jt_propagate(void* p, int eq, int mode) {
	JT* jt = (JT*)p;
	int e = propagate(jt->net, {jt}, eq, mode, EV_CURRENT);
	net_log(jt->net, "propagate a junction tree (equilibrium %d, mode %d): %s", eq, mode, e ? "failed" : "done");
	return fail(e);
}
API int h_domain_initialize(void* d) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED);
	for (Node* n : net->nodes) { n->finding.clear(); n->has_value = false; }
	initial_state(net);
	net_log(net, "initialize");
	return fail(propagate(net, net->jts, EQ_SUM, MODE_NORMAL, EV_CURRENT));
}
/* the initial state with the evidence kept, not incorporated */
API int h_domain_reset_inference_engine(void* d) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED);
	initial_state(net);
	net_log(net, "reset inference engine");
	return fail(propagate(net, net->jts, EQ_SUM, MODE_NORMAL, EV_NONE));
}
API int h_domain_save_to_memory(void* d) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED);
	sync(net);
	net->saved_tables.clear();
	for (JT* jt : net->jts) for (Clique* c : jt->cliques) net->saved_tables.push_back(c->data);
	net_log(net, "save to memory");
	return ok();
}
API double h_domain_compress(void* d) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED, -1.0);
	sync(net);
	size_t s = 0;
	for (JT* jt : net->jts) for (Clique* c : jt->cliques) s += std::count(c->data.begin(), c->data.end(), 0.0);
	net->compressed = true;
	net_log(net, "compress: %zu zero entries", s);
	return ok((double)s);
}
API int h_domain_is_compressed(void* d) { return ok((int)domain(d)->compressed); }
/* In each clique, zeroes the smallest entries while their sum stays at or under epsilon; returns the prior mass kept. */
API double h_domain_approximate(void* d, double epsilon) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED, -1.0);
	if (!(epsilon >= 0 && epsilon < 1)) return fail(E_USAGE, -1.0);
	sync(net);
	for (JT* jt : net->jts)
		for (Clique* c : jt->cliques) {
			std::vector<size_t> ix(c->data.size());
			for (size_t i = 0; i < ix.size(); i++) ix[i] = i;
			std::stable_sort(ix.begin(), ix.end(), [&](size_t a, size_t b) { return c->data[a] < c->data[b]; });
			double cut = 0;
			for (size_t i : ix) {
				if (cut + c->data[i] > epsilon) break;
				cut += c->data[i];
				c->data[i] = 0;
			}
		}
	net->approx_const = kept_mass(net);
	for (JT* jt : net->jts) jt->propagated = false;
	net->propagated = false;
	net_log(net, "approximate (epsilon %g): %g", epsilon, net->approx_const);
	return ok(net->approx_const);
}
API double h_domain_get_approximation_constant(void* d) {
	Network* net = domain(d);
	return net->compiled ? ok(net->approx_const) : fail(E_NOT_COMPILED, -1.0);
}
API double h_domain_get_normalization_constant(void* d) {
	Network* net = domain(d);
	return net->compiled ? ok(net->norm_const) : fail(E_NOT_COMPILED, -1.0);
}
API double h_domain_get_log_normalization_constant(void* d) {
	Network* net = domain(d);
	return net->compiled ? ok(net->log_norm_const) : fail(E_NOT_COMPILED, 0.0);
}

/* ---------- exports: status queries (J4, J13) ---------- */
/* Each node of a tree (or of the domain) tested by f. */
static int any_node(Network* net, JT* jt, const std::function<bool(Node*)>& f) {
	if (!net->compiled) return fail(E_NOT_COMPILED, -1);
	sync(net);
	for (Node* n : net->nodes) if (in_graph(n) && (!jt || jt_of(n) == jt) && f(n)) return ok(1);
	return ok(0);
}
static bool cg_propagated(Node* n) { return n->prop_has_value; }
static bool likelihood_propagated(Node* n) { return is_likelihood(n->prop_finding); }
static bool evidence_propagated(Node* n) { return has_evidence(n, true); }
API int h_domain_evidence_is_propagated(void* d) { return any_node(domain(d), nullptr, evidence_propagated); }
API int h_domain_evidence_to_propagate(void* d) { return any_node(domain(d), nullptr, to_propagate); }
API int h_domain_likelihood_is_propagated(void* d) { return any_node(domain(d), nullptr, likelihood_propagated); }
API int h_domain_cg_evidence_is_propagated(void* d) { return any_node(domain(d), nullptr, cg_propagated); }
API int h_jt_evidence_is_propagated(void* p) { return any_node(((JT*)p)->net, (JT*)p, evidence_propagated); }
API int h_jt_evidence_to_propagate(void* p) { return any_node(((JT*)p)->net, (JT*)p, to_propagate); }
API int h_jt_likelihood_is_propagated(void* p) { return any_node(((JT*)p)->net, (JT*)p, likelihood_propagated); }
API int h_jt_cg_evidence_is_propagated(void* p) { return any_node(((JT*)p)->net, (JT*)p, cg_propagated); }
API int h_domain_tables_to_propagate(void* d) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED, -1);
	sync(net);
	for (JT* jt : net->jts) if (!jt->propagated) return ok(1);
	return ok(0);
}
API int h_jt_tables_to_propagate(void* p) { sync(((JT*)p)->net); return ok((int)!((JT*)p)->propagated); }
API int h_domain_equilibrium_is(void* d, int eq) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED, -1);
	sync(net);
	return ok((int)(domain_equilibrium(net) == eq));
}
API int h_jt_equilibrium_is(void* p, int eq) {
	JT* jt = (JT*)p;
	sync(jt->net);
	return ok((int)((jt->propagated ? jt->equilibrium : EQ_NONE) == eq));
}
API int h_domain_evidence_mode_is(void* d, int mode) {
	Network* net = domain(d);
	return net->compiled ? ok((int)(net->mode == mode)) : fail(E_NOT_COMPILED, -1);
}
API int h_jt_evidence_mode_is(void* p, int mode) { return ok((int)(((JT*)p)->mode == mode)); }

/* ---------- exports: results (J4) ---------- */
API double h_node_get_belief(void* p, unsigned s) {
	Node* n = (Node*)p;
	if (!n->home->compiled) return fail(E_NOT_COMPILED, -1.0);
	if (!is_discrete(n) || s >= n->belief.size()) return fail(E_USAGE, -1.0);
	return ok(n->belief[s]);
}
API double h_node_get_quantile(void* p, double q) {
	Node* n = (Node*)p;
	if (!n->home->compiled) return fail(E_NOT_COMPILED, -1.0);
	if (!is_discrete(n) || (n->subtype != SUB_NUMBER && n->subtype != SUB_INTERVAL) || n->belief.size() != nstates(n) || !(q >= 0 && q <= 1))
		return fail(E_USAGE, -1.0);
	/* states by value (interval nodes: by lower bound); the quantile is the first value whose cumulative belief
	 * reaches q, inside an interval by linear interpolation */
	std::vector<size_t> ix(nstates(n));
	for (size_t i = 0; i < ix.size(); i++) ix[i] = i;
	std::stable_sort(ix.begin(), ix.end(), [&](size_t a, size_t b) { return n->state_values[a] < n->state_values[b]; });
	double cum = 0;
	for (size_t i : ix) {
		double b = n->belief[i], lo = n->state_values[i];
		if (cum + b < q - 1e-12 && i != ix.back()) { cum += b; continue; }
		if (n->subtype == SUB_NUMBER) return ok(lo);
		double hi = n->state_values[i + 1];
		if (std::isinf(lo) || std::isinf(hi) || b <= 0) return ok(std::isinf(lo) ? hi : lo);
		return ok(lo + (hi - lo) * std::min(1.0, std::max(0.0, (q - cum) / b)));
	}
	return ok(0.0);
}

/* ---------- marginals and CG tables (J4, J6) ---------- */
/* Fills t with the joint of nodes given the propagated evidence: the discrete nodes' probabilities and, for each of
 * their configurations, the mean and covariance of the continuous nodes (one Gaussian for the mixture). */
static int fill_marginal(Network* net, Table* t, const std::vector<Node*>& nodes) {
	std::vector<Node*> d, c;
	for (Node* n : nodes) (is_discrete(n) ? d : c).push_back(n);
	Joint j(net, &net->jts, true);
	std::vector<int> dp, cp;
	for (Node* n : d) dp.push_back(std::find(j.disc.begin(), j.disc.end(), n) - j.disc.begin());
	for (Node* n : c) cp.push_back(std::find(j.cont.begin(), j.cont.end(), n) - j.cont.begin());
	size_t size = table_size(d), k = c.size(), nc = j.cont.size();
	std::vector<double> w(size, 0.0), m1(size * k, 0.0), m2(size * k * k, 0.0);
	double z = 0;
	int err = j.run(EV_PROPAGATED, [&](Joint& j) {
		double x = j.weight();
		size_t i = j.index(dp);
		z += x; w[i] += x;
		for (size_t a = 0; a < k; a++) {
			m1[i * k + a] += x * j.mu[cp[a]];
			for (size_t b = 0; b < k; b++) m2[(i * k + a) * k + b] += x * (j.cov[cp[a] * nc + cp[b]] + j.mu[cp[a]] * j.mu[cp[b]]);
		}
	});
	if (err) return err;
	if (!(z > 0)) return E_INCONSISTENCY_OR_UNDERFLOW;
	d.insert(d.end(), c.begin(), c.end());
	t->nodes = d;
	t->dims.clear();
	for (Node* n : d) if (is_discrete(n)) t->dims.push_back(nstates(n));
	t->data.resize(size); t->cg_mean.assign(size * k, 0.0); t->cg_cov.assign(size * k * k, 0.0);
	for (size_t i = 0; i < size; i++) {
		t->data[i] = w[i] / z;
		if (w[i] <= 0) continue;
		for (size_t a = 0; a < k; a++) t->cg_mean[i * k + a] = m1[i * k + a] / w[i];
		for (size_t a = 0; a < k; a++) for (size_t b = 0; b < k; b++)
			t->cg_cov[(i * k + a) * k + b] = m2[(i * k + a) * k + b] / w[i] - t->cg_mean[i * k + a] * t->cg_mean[i * k + b];
	}
	return E_NONE;
}

API void* h_domain_get_marginal(void* d, void** list) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED, (void*)nullptr);
	std::vector<Node*> v = node_list(list);
	for (Node* n : v)
		if (n->home != net || !in_graph(n) || std::count(v.begin(), v.end(), n) > 1) return fail(E_USAGE, (void*)nullptr);
	Table* t = new_table(net, {}, TABLE_MARGINAL);
	if (int e = fill_marginal(net, t, v)) { delete_table(t); return fail(e, (void*)nullptr); }
	net_log(net, "get marginal");
	return ok((void*)t);
}

/* A continuous node's distribution: a mixture over the discrete parents of the continuous nodes of its junction
 * tree (given those, the continuous nodes are Gaussian), kept by the node. */
API void* h_node_get_distribution(void* p) {
	Node* n = (Node*)p;
	if (!n->home->compiled) return fail(E_NOT_COMPILED, (void*)nullptr);
	if (!is_cont(n)) return fail(E_USAGE, (void*)nullptr);
	JT* jt = jt_of(n);
	std::vector<Node*> v;
	for (Node* x : n->home->nodes)
		if (is_discrete(x) && std::any_of(x->children.begin(), x->children.end(), [&](Node* c) { return is_cont(c) && jt_of(c) == jt; }))
			v.push_back(x);
	v.push_back(n);
	if (!n->distribution) { n->distribution = new Table; n->distribution->kind = TABLE_DISTRIBUTION; n->distribution->owner = n; }
	if (int e = fill_marginal(n->home, n->distribution, v)) return fail(e, (void*)nullptr);
	return ok((void*)n->distribution);
}

/* position of a continuous node among the CG nodes of t, or -1 */
static int cg_position(Table* t, Node* n) {
	int j = 0;
	for (Node* x : t->nodes) {
		if (is_discrete(x)) continue;
		if (x == n) return j;
		j++;
	}
	return -1;
}
static size_t cg_count(Table* t) { return t->nodes.size() - t->dims.size(); }
static bool has_cg(Table* t, unsigned i, std::initializer_list<int> pos) {
	for (int q : pos) if (q < 0) return false;
	return i < t->data.size() && t->cg_mean.size() == t->data.size() * cg_count(t);
}
API double h_table_get_mean(void* p, unsigned i, void* node) {
	Table* t = (Table*)p;
	int a = cg_position(t, (Node*)node);
	if (!has_cg(t, i, {a})) return fail(E_USAGE, 0.0);
	return ok(t->cg_mean[i * cg_count(t) + a]);
}
API double h_table_get_covariance(void* p, unsigned i, void* n1, void* n2) {
	Table* t = (Table*)p;
	int a = cg_position(t, (Node*)n1), b = cg_position(t, (Node*)n2);
	if (!has_cg(t, i, {a, b})) return fail(E_USAGE, 0.0);
	size_t k = cg_count(t);
	return ok(t->cg_cov[(i * k + a) * k + b]);
}
API double h_table_get_variance(void* p, unsigned i, void* node) { return h_table_get_covariance(p, i, node, node); }
/* doubles in the CG part: means and covariances of a marginal; alpha, gamma and betas of a continuous node's table */
API unsigned h_table_get_cg_size(void* p) {
	Table* t = (Table*)p;
	size_t k = cg_count(t);
	if (t->kind == TABLE_NODE && t->owner && is_cont(t->owner)) return ok((unsigned)(t->data.size() * (k + 1)));
	return ok((unsigned)(t->cg_mean.empty() ? 0 : t->data.size() * (k + k * k)));
}
/* The probability of [x, y) for the one continuous node of a table: a mixture of Gaussians weighted by the table. */
API double h_table_compute_probability_of_interval(void* p, double x, double y) {
	Table* t = (Table*)p;
	if (cg_count(t) != 1 || !has_cg(t, 0, {0}) || !(x <= y)) return fail(E_USAGE, 0.0);
	double s = 0, z = 0;
	for (size_t i = 0; i < t->data.size(); i++) {
		double m = t->cg_mean[i], v = t->cg_cov[i];
		auto cdf = [&](double a) { return v > 0 ? 0.5 * erfc((m - a) / sqrt(2 * v)) : (double)(m < a); };
		s += t->data[i] * (cdf(y) - cdf(x));
		z += t->data[i];
	}
	return ok(z > 0 ? s / z : 0.0);
}

/* ---------- exports: continuous nodes (J6) ---------- */
static bool cg_index(Node* n, unsigned i) { return is_cont(n) && i < n->alpha.size(); }
static int cg_changed(Node* n, const char* what, double v, unsigned i) {
	net_tables_changed(n->home);
	net_log(n->home, "set %s of %s to %g for configuration %u", what, n->name.c_str(), v, i);
	return ok();
}
API int h_node_set_alpha(void* p, double v, unsigned i) {
	Node* n = (Node*)p;
	if (!cg_index(n, i)) return fail(E_USAGE);
	n->alpha[i] = v;
	return cg_changed(n, "alpha", v, i);
}
API double h_node_get_alpha(void* p, unsigned i) { Node* n = (Node*)p; return cg_index(n, i) ? ok(n->alpha[i]) : fail(E_USAGE, -1.0); }
API int h_node_set_gamma(void* p, double v, unsigned i) {
	Node* n = (Node*)p;
	if (!cg_index(n, i) || !(v >= 0)) return fail(E_USAGE);
	n->gamma[i] = v;
	return cg_changed(n, "gamma", v, i);
}
API double h_node_get_gamma(void* p, unsigned i) { Node* n = (Node*)p; return cg_index(n, i) ? ok(n->gamma[i]) : fail(E_USAGE, -1.0); }
static bool cg_parent(Node* n, Node* q, unsigned i) {
	return cg_index(n, i) && is_cont(q) && std::find(n->parents.begin(), n->parents.end(), q) != n->parents.end();
}
API int h_node_set_beta(void* p, double v, void* parent, unsigned i) {
	Node* n = (Node*)p;
	if (!cg_parent(n, (Node*)parent, i)) return fail(E_USAGE);
	std::vector<double>& b = n->beta[(Node*)parent];
	b.resize(n->alpha.size(), 0.0);
	b[i] = v;
	return cg_changed(n, "beta", v, i);
}
API double h_node_get_beta(void* p, void* parent, unsigned i) {
	Node* n = (Node*)p;
	if (!cg_parent(n, (Node*)parent, i)) return fail(E_USAGE, -1.0);
	auto it = n->beta.find((Node*)parent);
	return ok(it == n->beta.end() ? 0.0 : it->second[i]);
}
API int h_node_enter_value(void* p, double v) {
	Node* n = (Node*)p;
	if (!is_cont(n) || !std::isfinite(v)) return fail(E_USAGE);
	n->has_value = true;
	n->value = v;
	n->home->evidence_changed = true;
	net_log(n->home, "enter value %g on %s", v, n->name.c_str());
	return ok();
}
API double h_node_get_entered_value(void* p) { Node* n = (Node*)p; return is_cont(n) && n->has_value ? ok(n->value) : fail(E_USAGE, -1.0); }
API double h_node_get_propagated_value(void* p) {
	Node* n = (Node*)p;
	return is_cont(n) && n->home->compiled && n->prop_has_value ? ok(n->prop_value) : fail(E_USAGE, -1.0);
}
static double cg_result(Node* n, double v) {
	if (!n->home->compiled) return fail(E_NOT_COMPILED, -1.0);
	return is_cont(n) ? ok(v) : fail(E_USAGE, -1.0);
}
API double h_node_get_mean(void* p) { return cg_result((Node*)p, ((Node*)p)->mean); }
API double h_node_get_variance(void* p) { return cg_result((Node*)p, ((Node*)p)->variance); }

/* ---------- exports: influence diagrams (J5) ---------- */
static double utility_result(Node* n, double v) {
	if (!n->home->compiled) return fail(E_NOT_COMPILED, -1.0);
	return n->category == CAT_UTILITY && !n->eu.empty() ? ok(v) : fail(E_USAGE, -1.0);
}
API double h_node_get_expected_utility(void* p, unsigned s) {
	Node* n = (Node*)p;
	if (n->category == CAT_UTILITY) return utility_result(n, n->eu.empty() ? 0 : n->eu[0]);
	if (!n->home->compiled) return fail(E_NOT_COMPILED, -1.0);
	if (!is_discrete(n) || s >= n->eu.size()) return fail(E_USAGE, -1.0);
	return ok(n->eu[s]);
}
API double h_node_get_variance_of_utility(void* p) { return utility_result((Node*)p, ((Node*)p)->eu_var); }
API double h_node_get_min_utility(void* p) { return utility_result((Node*)p, ((Node*)p)->eu_min); }
API double h_node_get_max_utility(void* p) { return utility_result((Node*)p, ((Node*)p)->eu_max); }
API double h_domain_get_expected_utility(void* d) {
	Network* net = domain(d);
	return net->compiled ? ok(net->expected_utility) : fail(E_NOT_COMPILED, 0.0);
}

/* Single policy updating, the last decision (in topological order) first: for each configuration of its parents,
 * the policy chooses the state with the largest expected utility given the entered evidence (the first on ties).
 * Then the domain is propagated. */
API int h_domain_update_policies(void* d) {
	Network* net = domain(d);
	if (!net->compiled) return fail(E_NOT_COMPILED);
	sync(net);
	std::vector<Node*> order = topo(net);
	for (auto it = order.rbegin(); it != order.rend(); ++it) {
		Node* n = *it;
		if (n->category != CAT_DECISION) continue;
		std::vector<JT*> one{jt_of(n)};
		Joint j(net, &one, true);
		j.stats = false;
		size_t i = std::find(j.disc.begin(), j.disc.end(), n) - j.disc.begin();
		Table* t = node_table(n);
		std::vector<double> eu(t->data.size(), 0.0);
		int err = j.run(EV_CURRENT, [&](Joint& j) {
			double u = 0;
			for (size_t k = 0; k < j.util.size(); k++) u += j.utility(k);
			eu[j.index(j.tpos[i])] += j.weight_without(i) * u;
		});
		if (err) return fail(err);
		size_t k = nstates(n), stride = stride_in(node_table(n), n);
		for (size_t base = 0; base < eu.size(); base++) {
			if ((base / stride) % k != 0) continue;
			size_t best = 0;
			for (size_t r = 1; r < k; r++) if (eu[base + r * stride] > eu[base + best * stride] + 1e-12 * fabs(eu[base + best * stride])) best = r;
			for (size_t r = 0; r < k; r++) t->data[base + r * stride] = r == best;
		}
		net_tables_changed(net);
		sync(net);
	}
	net_log(net, "update policies");
	return fail(propagate(net, net->jts, EQ_SUM, MODE_NORMAL, EV_CURRENT));
}

/* Whether a node of a and a node of b are d-connected given z: connected in the moral graph of the ancestral set
 * of a, b and z, once z is taken away. */
static bool d_connected(const std::set<Node*>& a, const std::set<Node*>& b, const std::set<Node*>& z) {
	std::set<Node*> anc;
	std::vector<Node*> stack(a.begin(), a.end());
	stack.insert(stack.end(), b.begin(), b.end());
	stack.insert(stack.end(), z.begin(), z.end());
	while (!stack.empty()) {
		Node* x = stack.back(); stack.pop_back();
		if (anc.insert(x).second) stack.insert(stack.end(), x->parents.begin(), x->parents.end());
	}
	std::map<Node*, std::set<Node*>> adj;
	for (Node* x : anc) {
		std::vector<Node*> f = x->parents;
		f.push_back(x);
		for (Node* u : f) for (Node* v : f) if (u != v) adj[u].insert(v);
	}
	std::set<Node*> seen;
	for (Node* x : a) if (!z.count(x)) stack.push_back(x);
	while (!stack.empty()) {
		Node* x = stack.back(); stack.pop_back();
		if (!seen.insert(x).second) continue;
		if (b.count(x)) return true;
		for (Node* y : adj[x]) if (!z.count(y)) stack.push_back(y);
	}
	return false;
}

/* The nodes of info whose observation can change decision n's optimal choice: those d-connected to the utility
 * nodes below n given n and the rest of info. */
static void** requisite(Node* n, const std::vector<Node*>& info, const char* key) {
	std::set<Node*> u, down, rest(info.begin(), info.end());
	std::vector<Node*> stack{n}, out;
	while (!stack.empty()) {
		Node* x = stack.back(); stack.pop_back();
		if (!down.insert(x).second) continue;
		if (x->category == CAT_UTILITY) u.insert(x);
		stack.insert(stack.end(), x->children.begin(), x->children.end());
	}
	rest.insert(n);
	for (Node* x : info) {
		rest.erase(x);
		if (d_connected({x}, u, rest)) out.push_back(x);
		rest.insert(x);
	}
	return ok(n->lists.put(key, out));
}
API void** h_node_get_requisite_parents(void* p) {
	Node* n = (Node*)p;
	if (n->category != CAT_DECISION) return fail(E_USAGE, (void**)nullptr);
	return requisite(n, n->parents, "requisite parents");
}
/* The informational ancestors of a decision: its parents, and the decisions above it with their parents (what was
 * known when they were made). */
API void** h_node_get_requisite_ancestors(void* p) {
	Node* n = (Node*)p;
	if (n->category != CAT_DECISION) return fail(E_USAGE, (void**)nullptr);
	std::set<Node*> info(n->parents.begin(), n->parents.end()), up;
	std::vector<Node*> stack(n->parents.begin(), n->parents.end()), v;
	while (!stack.empty()) {
		Node* x = stack.back(); stack.pop_back();
		if (!up.insert(x).second) continue;
		if (x->category == CAT_DECISION) { info.insert(x); info.insert(x->parents.begin(), x->parents.end()); }
		stack.insert(stack.end(), x->parents.begin(), x->parents.end());
	}
	for (Node* x : n->home->nodes) if (info.count(x)) v.push_back(x);
	return requisite(n, v, "requisite ancestors");
}
