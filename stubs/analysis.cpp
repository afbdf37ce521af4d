/* STAND-IN for the native engine, not the engine: analysis (entropy, mutual information, conflict, sensitivity,
 * MAP configurations, explanations, d-separation) and simulation (NATIVE_API.md J15, J16). The analyses are
 * computed from the compiled network and the evidence of the last propagation by enumerating the discrete joint
 * (joint_enumerate); d-separation from the graph alone; simulation from the junction trees' marginal, or from the
 * tables when the domain isn't compiled (see h_domain_simulate). */
#include "engine.h"
#include <set>

static size_t position(Network* net, Node* n) { return std::find(net->nodes.begin(), net->nodes.end(), n) - net->nodes.begin(); }

/* The nodes of a NULL-terminated list; false if the list is NULL or holds a node of another network. */
static bool read_nodes(Network* net, void** l, std::vector<Node*>& v) {
	if (!l) return false;
	for (; *l; l++) {
		if (((Node*)*l)->home != net) return false;
		v.push_back((Node*)*l);
	}
	return true;
}

/* The distribution of the given discrete nodes given the propagated evidence (or the prior when evidence is false),
 * one entry per configuration (row-major, the last node varies fastest). Returns the probability of the evidence. */
static double distribution(Network* net, const std::vector<Node*>& nodes, std::vector<double>& p, bool evidence = true) {
	std::vector<size_t> pos;
	for (Node* n : nodes) pos.push_back(position(net, n));
	p.assign(table_size(nodes), 0.0);
	double z = joint_enumerate(net, evidence, [&](const std::vector<int>& s, double w) {
		size_t i = 0;
		for (size_t k = 0; k < nodes.size(); k++) i = i * nstates(nodes[k]) + (size_t)s[pos[k]];
		p[i] += w;
	}, true);
	if (z > 0) for (double& x : p) x /= z;
	return z;
}

/* ---------- entropy, mutual information, conflict ---------- */
API double h_node_get_entropy(void* p) {
	Node* n = (Node*)p;
	if (!is_discrete(n)) return fail(E_USAGE, -1.0);
	if (!n->home->compiled) return fail(E_NOT_COMPILED, -1.0);
	std::vector<double> q;
	if (distribution(n->home, {n}, q) <= 0) return fail(E_INCONSISTENCY_OR_UNDERFLOW, -1.0);
	double h = 0;
	for (double x : q) if (x > 0) h -= x * log(x);
	net_log(n->home, "entropy of %s", n->name.c_str());
	return ok(h);
}

API double h_node_get_mutual_information(void* p1, void* p2) {
	Node *x = (Node*)p1, *y = (Node*)p2;
	if (!is_discrete(x) || !is_discrete(y) || x->home != y->home) return fail(E_USAGE, -1.0);
	if (!x->home->compiled) return fail(E_NOT_COMPILED, -1.0);
	std::vector<double> q;
	if (distribution(x->home, {x, y}, q) <= 0) return fail(E_INCONSISTENCY_OR_UNDERFLOW, -1.0);
	size_t kx = nstates(x), ky = nstates(y);
	std::vector<double> px(kx, 0.0), py(ky, 0.0);
	for (size_t i = 0; i < kx; i++)
		for (size_t j = 0; j < ky; j++) { px[i] += q[i * ky + j]; py[j] += q[i * ky + j]; }
	double mi = 0;
	for (size_t i = 0; i < kx; i++)
		for (size_t j = 0; j < ky; j++)
			if (q[i * ky + j] > 0) mi += q[i * ky + j] * log(q[i * ky + j] / (px[i] * py[j]));
	net_log(x->home, "mutual information of %s and %s", x->name.c_str(), y->name.c_str());
	return ok(std::max(mi, 0.0));
}

/* P(e_1) ... P(e_n) / P(e) as of the last propagation: the product of the junction trees' conflicts (1 without
 * evidence, above 1 when the findings conflict). */
API double h_domain_get_conflict(void* d) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, -1.0);
	double c = 1;
	for (JT* jt : net->jts) c *= jt->conflict;
	net_log(net, "conflict");
	return ok(c);
}

/* ---------- sensitivity ----------
 * Parameter `input` of a chance node X is entry `input` of X's table (the index of Table.GetData), t = P(X = x | u)
 * for the configuration (u, x) of that entry (each column taken normalized, as in inference). When t changes, the
 * other entries of its column are rescaled in proportion so that the column still sums to 1 (shared equally when
 * they are all 0). Then P(output, e) = alpha * t + beta and P(e) = gamma * t + delta, and the output probability is
 * (alpha * t + beta) / (gamma * t + delta). The constants come from evaluating the joint at t = 0 and t = 1.
 * Node::sensitivity[output] holds alpha, beta, gamma, delta for each parameter. */

/* P(output k, e) for each output, then P(e), for the tables as they are. */
static std::vector<double> output_probabilities(Network* net, const std::vector<size_t>& pos, const std::vector<unsigned>& states) {
	std::vector<double> r(pos.size() + 1, 0.0);
	joint_enumerate(net, true, [&](const std::vector<int>& s, double w) {
		for (size_t k = 0; k < pos.size(); k++) if (s[pos[k]] == (int)states[k]) r[k] += w;
		r.back() += w;
	}, true);
	return r;
}

/* Whether the output probability depends on the parameters of n (alpha * delta != beta * gamma for one of them). */
static bool sensitive(const Node* n, size_t output) {
	if (output >= n->sensitivity.size()) return false;
	const std::vector<double>& c = n->sensitivity[output];
	for (size_t i = 0; i < c.size(); i += 4)
		if (fabs(c[i] * c[i + 3] - c[i + 1] * c[i + 2]) > 1e-9 * (fabs(c[i]) + fabs(c[i + 1])) * (fabs(c[i + 2]) + fabs(c[i + 3])))
			return true;
	return false;
}

static int compute_sensitivity(Network* net, const std::vector<Node*>& out, const std::vector<unsigned>& states) {
	if (!net->compiled) return fail(E_NOT_COMPILED);
	if (out.empty()) return fail(E_USAGE);
	std::vector<size_t> pos;
	for (size_t k = 0; k < out.size(); k++) {
		if (out[k]->home != net || !is_discrete(out[k]) || states[k] >= nstates(out[k])) return fail(E_USAGE);
		pos.push_back(position(net, out[k]));
	}
	std::vector<double> now = output_probabilities(net, pos, states);
	if (now.back() <= 0) return fail(E_INCONSISTENCY_OR_UNDERFLOW);
	net->sensitivity_nodes.clear();
	for (Node* n : net->nodes) {
		n->sensitivity.clear();
		if (n->category != CAT_CHANCE || !is_discrete(n)) continue;
		Table* t = node_table(n);
		std::vector<double> saved = t->data;
		size_t k = nstates(n), stride = stride_in(t, n);
		n->sensitivity.assign(out.size(), std::vector<double>(4 * saved.size()));
		for (size_t i = 0; i < saved.size(); i++) {
			size_t r = i / stride % k, base = i - r * stride;
			double sum = 0;
			for (size_t j = 0; j < k; j++) sum += saved[base + j * stride];
			std::vector<double> col(k);	/* the column, normalized */
			for (size_t j = 0; j < k; j++) col[j] = sum > 0 ? saved[base + j * stride] / sum : 1.0 / k;
			std::vector<double> at[2];	/* at t = 0 and t = 1 */
			for (int v = 0; v < 2; v++) {
				if (k == 1) { at[v] = now; continue; }	/* a single state: the parameter is fixed */
				for (size_t j = 0; j < k; j++)
					t->data[base + j * stride] = j == r ? v : (1 - v) * (col[r] < 1 ? col[j] / (1 - col[r]) : 1.0 / (k - 1));
				at[v] = output_probabilities(net, pos, states);
				for (size_t j = 0; j < k; j++) t->data[base + j * stride] = saved[base + j * stride];
			}
			for (size_t o = 0; o < out.size(); o++) {
				double* c = &n->sensitivity[o][4 * i];
				c[0] = at[1][o] - at[0][o]; c[1] = at[0][o];
				c[2] = at[1].back() - at[0].back(); c[3] = at[0].back();
			}
		}
		for (size_t o = 0; o < out.size(); o++)
			if (sensitive(n, o)) { net->sensitivity_nodes.push_back(n); break; }
	}
	net_log(net, "compute sensitivity data for %u outputs", (unsigned)out.size());
	return ok();
}

API int h_node_compute_sensitivity_data(void* p, unsigned state) {
	Node* n = (Node*)p;
	return compute_sensitivity(n->home, {n}, {state});
}

API int h_domain_compute_sensitivity_data(void* d, void** nodes, unsigned* states) {
	Network* net = (Network*)d;
	std::vector<Node*> out;
	if (!read_nodes(net, nodes, out) || !states) return fail(E_USAGE);
	return compute_sensitivity(net, out, std::vector<unsigned>(states, states + out.size()));
}

API int h_node_get_sensitivity_constants_by_output(void* p, unsigned input, unsigned output, double* alpha, double* beta, double* gamma, double* delta) {
	Node* n = (Node*)p;
	if (!n->home->compiled) return fail(E_NOT_COMPILED);
	if (output >= n->sensitivity.size() || 4 * (size_t)input >= n->sensitivity[output].size()) return fail(E_USAGE);
	const double* c = &n->sensitivity[output][4 * (size_t)input];
	*alpha = c[0]; *beta = c[1]; *gamma = c[2]; *delta = c[3];
	return ok();
}

API int h_node_get_sensitivity_constants(void* p, unsigned input, double* alpha, double* beta, double* gamma, double* delta) {
	return h_node_get_sensitivity_constants_by_output(p, input, 0, alpha, beta, gamma, delta);
}

API void** h_domain_get_sensitivity_set(void* d) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, (void**)nullptr);
	return ok(net->lists.put("sensitivity set", net->sensitivity_nodes));
}

API void** h_domain_get_sensitivity_set_by_output(void* d, unsigned output) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, (void**)nullptr);
	std::vector<Node*> v;
	for (Node* n : net->nodes) if (sensitive(n, output)) v.push_back(n);
	return ok(net->lists.put("sensitivity set", v));
}

/* ---------- MAP configurations: every configuration of the nodes with posterior probability >= the minimum ---------- */
API int h_domain_find_map_configurations(void* d, void** nodes, double min_probability) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED);
	std::vector<Node*> v;
	if (!read_nodes(net, nodes, v) || v.empty() || !(min_probability > 0)) return fail(E_USAGE);
	for (Node* n : v) if (!is_discrete(n)) return fail(E_USAGE);
	std::vector<double> p;
	if (distribution(net, v, p) <= 0) return fail(E_INCONSISTENCY_OR_UNDERFLOW);
	std::vector<size_t> order;
	for (size_t i = 0; i < p.size(); i++) if (p[i] >= min_probability) order.push_back(i);
	std::stable_sort(order.begin(), order.end(), [&](size_t a, size_t b) { return p[a] > p[b]; });
	net->map_configs.clear();
	net->map_probs.clear();
	std::vector<int> c;
	for (size_t i : order) {
		config_of(v, i, c);
		net->map_configs.push_back(std::vector<unsigned>(c.begin(), c.end()));
		net->map_probs.push_back(p[i]);
	}
	net_log(net, "find MAP configurations of %u nodes: %u found", (unsigned)v.size(), (unsigned)order.size());
	return ok();
}

API int h_domain_get_number_of_map_configurations(void* d) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, -1);
	return ok((int)net->map_configs.size());
}

API unsigned* h_domain_get_map_configuration(void* d, unsigned index) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, (unsigned*)nullptr);
	if (index >= net->map_configs.size()) return fail(E_USAGE, (unsigned*)nullptr);
	return ok(net->map_configs[index].data());
}

API double h_domain_get_probability_of_map_configuration(void* d, unsigned index) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, -1.0);
	if (index >= net->map_probs.size()) return fail(E_USAGE, -1.0);
	return ok(net->map_probs[index]);
}

/* ---------- explanations ----------
 * The candidates are the nonempty subsets e' of the evidence nodes (nodes with a propagated finding, except X
 * and Y) with at most max_subset_size nodes. The score of e' is the Bayes factor P(e' | X = x) / P(e' | Y = y), or
 * P(e' | X = x) / P(e' | X != x) when Y is NULL, where P is the prior (no other evidence) and e' stands for the
 * findings of its nodes; the score is 0 when the numerator is 0, and infinite when only the denominator is.
 * Explanations are ranked by decreasing score; equal scores keep smaller subsets, then earlier nodes, first. */
API int h_node_compute_explanation_data(void* px, unsigned x, void* py, unsigned y, unsigned max_subset_size) {
	Node *X = (Node*)px, *Y = (Node*)py;
	Network* net = X->home;
	if (!is_discrete(X) || x >= nstates(X) || (Y && (Y->home != net || !is_discrete(Y) || y >= nstates(Y)))) return fail(E_USAGE);
	if (!net->compiled) return fail(E_NOT_COMPILED);
	std::vector<size_t> ev;
	for (size_t i = 0; i < net->nodes.size(); i++)
		if (!net->nodes[i]->prop_finding.empty() && net->nodes[i] != X && net->nodes[i] != Y) ev.push_back(i);
	if (ev.size() > 20) return fail(E_SIZE_TOO_LARGE);
	std::vector<unsigned> masks;	/* the subsets as bit masks over ev */
	for (unsigned m = 1; m < (1u << ev.size()); m++)
		if ((unsigned)__builtin_popcount(m) <= max_subset_size) masks.push_back(m);
	std::stable_sort(masks.begin(), masks.end(), [](unsigned a, unsigned b) { return __builtin_popcount(a) < __builtin_popcount(b); });
	size_t ix = position(net, X), iy = Y ? position(net, Y) : 0;
	std::vector<double> num(masks.size(), 0.0), den(masks.size(), 0.0);	/* P(e', x), P(e', y) */
	double p1 = 0, p2 = 0;	/* P(x), P(y) */
	joint_enumerate(net, false, [&](const std::vector<int>& s, double w) {
		bool h1 = s[ix] == (int)x, h2 = Y ? s[iy] == (int)y : !h1;
		if (!h1 && !h2) return;
		p1 += h1 ? w : 0; p2 += h2 ? w : 0;
		for (size_t m = 0; m < masks.size(); m++) {
			double l = w;
			for (size_t j = 0; j < ev.size(); j++)
				if (masks[m] >> j & 1) l *= net->nodes[ev[j]]->prop_finding[(size_t)s[ev[j]]];
			if (h1) num[m] += l;
			if (h2) den[m] += l;
		}
	});
	std::vector<double> score(masks.size());
	for (size_t m = 0; m < masks.size(); m++) {
		double a = p1 > 0 ? num[m] / p1 : 0, b = p2 > 0 ? den[m] / p2 : 0;
		score[m] = a == 0 ? 0 : b == 0 ? HUGE_VAL : a / b;
	}
	std::vector<size_t> rank(masks.size());
	for (size_t m = 0; m < rank.size(); m++) rank[m] = m;
	std::stable_sort(rank.begin(), rank.end(), [&](size_t a, size_t b) { return score[a] > score[b]; });
	net->explanations.clear();
	net->explanation_scores.clear();
	for (size_t m : rank) {
		std::vector<Node*> e;
		for (size_t j = 0; j < ev.size(); j++) if (masks[m] >> j & 1) e.push_back(net->nodes[ev[j]]);
		net->explanations.push_back(e);
		net->explanation_scores.push_back(score[m]);
	}
	net_log(net, "compute explanation data for %s = %u: %u explanations", X->name.c_str(), x, (unsigned)rank.size());
	return ok();
}

API int h_domain_get_number_of_explanations(void* d) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, -1);
	return ok((int)net->explanations.size());
}

API void** h_domain_get_explanation(void* d, unsigned rank) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, (void**)nullptr);
	if (rank >= net->explanations.size()) return fail(E_USAGE, (void**)nullptr);
	return ok(net->lists.put("explanation", net->explanations[rank]));
}

API double h_domain_get_explanation_score(void* d, unsigned index) {
	Network* net = (Network*)d;
	if (!net->compiled) return fail(E_NOT_COMPILED, -1.0);
	if (index >= net->explanation_scores.size()) return fail(E_USAGE, -1.0);
	return ok(net->explanation_scores[index]);
}

/* ---------- d-separation ----------
 * The nodes d-connected to the sources given hard evidence (an observed node: blocks chains and forks) and soft
 * evidence (a likelihood, like an observed hidden child: only opens v-structures at the node and its ancestors), by
 * the reachability ("Bayes ball") algorithm of Koller and Friedman. A source is d-connected to itself unless it has
 * hard evidence; nodes with hard evidence are d-separated from everything. */
static int d_connected(Network* net, void** source, void** hard, void** soft, std::set<Node*>& out) {
	std::vector<Node*> src, h, s;
	if (!read_nodes(net, source, src) || !read_nodes(net, hard, h) || !read_nodes(net, soft, s)) return E_USAGE;
	std::set<Node*> z(h.begin(), h.end()), anc;	/* anc: the evidence nodes and their ancestors */
	std::vector<Node*> todo = h;
	todo.insert(todo.end(), s.begin(), s.end());
	while (!todo.empty()) {
		Node* n = todo.back(); todo.pop_back();
		if (anc.insert(n).second) todo.insert(todo.end(), n->parents.begin(), n->parents.end());
	}
	std::set<std::pair<Node*, bool>> seen;	/* (node, reached from a child) */
	std::vector<std::pair<Node*, bool>> stack;
	for (Node* n : src) stack.push_back({n, true});
	while (!stack.empty()) {
		auto v = stack.back(); stack.pop_back();
		if (!seen.insert(v).second) continue;
		Node* n = v.first;
		bool open = !z.count(n);
		if (open) out.insert(n);
		if (open) for (Node* c : n->children) stack.push_back({c, false});
		if (v.second ? open : anc.count(n) > 0) for (Node* p : n->parents) stack.push_back({p, true});
	}
	return E_NONE;
}

static void** d_separation(void* d, void** source, void** hard, void** soft, bool connected) {
	Network* net = (Network*)d;
	std::set<Node*> c;
	if (int e = d_connected(net, source, hard, soft, c)) return fail(e, (void**)nullptr);
	std::vector<Node*> v;
	for (Node* n : net->nodes) if ((c.count(n) > 0) == connected) v.push_back(n);
	net_log(net, "d-%s nodes: %u", connected ? "connected" : "separated", (unsigned)v.size());
	return ok(net->lists.put("d-separation", v));
}

API void** h_domain_get_d_connected_nodes(void* d, void** source, void** hard, void** soft) { return d_separation(d, source, hard, soft, true); }
API void** h_domain_get_d_separated_nodes(void* d, void** source, void** hard, void** soft) { return d_separation(d, source, hard, soft, false); }

/* ---------- simulation and random numbers (splitmix64 generator in Network::rng) ---------- */
static double uniform(Network* net) {
	uint64_t z = (net->rng += 0x9E3779B97F4A7C15ull);
	z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9ull;
	z = (z ^ (z >> 27)) * 0x94D049BB133111EBull;
	return (double)((z ^ (z >> 31)) >> 11) * 0x1.0p-53;
}

API int h_domain_seed_random(void* d, unsigned seed) {
	Network* net = (Network*)d;
	net->rng = seed;
	net_log(net, "seed random %u", seed);
	return ok();
}

API double h_domain_get_uniform_deviate(void* d) { return ok(uniform((Network*)d)); }

/* Box-Muller: a standard normal deviate */
static double normal(Network* net) {
	double u1 = 1 - uniform(net), u2 = uniform(net);
	return sqrt(-2 * log(u1)) * cos(2 * M_PI * u2);
}

API double h_domain_get_normal_deviate(void* d, double mean, double variance) {
	if (!(variance >= 0)) return fail(E_USAGE, -1.0);
	return ok(mean + sqrt(variance) * normal((Network*)d));
}

extern "C" void* h_domain_get_marginal(void* domain, void** nodes);	/* inference.cpp */

/* A domain that isn't compiled: draws each discrete node from its table's column (normalized) given its parents'
 * drawn states, and each continuous chance node from N(alpha + sum beta * parent, gamma) given its drawn parents. */
static void simulate_tables(Network* net, Node* n, std::set<Node*>& done) {
	if (!done.insert(n).second) return;
	for (Node* p : n->parents) simulate_tables(net, p, done);
	std::vector<int> c;
	if (is_discrete(n)) {
		Table* t = node_table(n);
		std::vector<double> q = t->data;
		normalize(t, n, q);
		for (Node* x : t->nodes) if (is_discrete(x)) c.push_back(x == n ? 0 : x->sampled_state);
		size_t i = index_of(t->nodes, c), st = stride_in(t, n), s = 0;
		double r = uniform(net);
		while (s + 1 < nstates(n) && (r -= q[i + s * st]) >= 0) s++;
		n->sampled_state = (int)s;
	} else if (n->category == CAT_CHANCE && n->kind == KIND_CONTINUOUS) {
		for (Node* x : n->parents) if (is_discrete(x)) c.push_back(x->sampled_state);
		size_t k = index_of(n->parents, c);
		n->sampled_value = n->alpha[k] + sqrt(n->gamma[k]) * normal(net);
		for (auto& b : n->beta) n->sampled_value += b.second[k] * b.first->sampled_value;
	}
}

/* After the draw: utility nodes get the utility of their parents' drawn states; real-valued function nodes their
 * value on the drawn states and values. */
static int simulated(Network* net) {
	std::vector<int> c;
	for (Node* n : net->nodes) {
		n->has_sampled_value = n->category == CAT_UTILITY || (n->category == CAT_CHANCE && n->kind == KIND_CONTINUOUS);
		if (n->category != CAT_UTILITY) continue;
		Table* u = node_table(n);
		c.clear();
		for (Node* x : u->nodes) if (is_discrete(x)) c.push_back(x->sampled_state);
		n->sampled_value = u->data[index_of(u->nodes, c)];
	}
	for (Node* n : net->nodes)
		if (n->category == CAT_FUNCTION && n->kind == KIND_OTHER) n->has_sampled_value = !sampled_function_value(n, n->sampled_value);
	net_log(net, "simulate");
	return ok();
}

/* Draws one configuration from the distribution of the junction trees (the evidence as of the last propagation),
 * or from the tables when the domain isn't compiled (simulate_tables). The marginal over every discrete and
 * continuous chance node gives the probability of each configuration of the discrete nodes and, given it, the mean
 * and covariance of the continuous nodes. The continuous values are drawn as mean + L z (L L^T = covariance, z
 * standard normal); a node with a propagated value gets that value. */
API int h_domain_simulate(void* d) {
	Network* net = (Network*)d;
	if (!net->compiled) {
		std::set<Node*> done;
		for (Node* n : net->nodes) simulate_tables(net, n, done);
		return simulated(net);
	}
	std::vector<Node*> v;
	for (Node* n : net->nodes) if (is_discrete(n)) v.push_back(n);
	size_t nd = v.size();
	for (Node* n : net->nodes) if (n->category == CAT_CHANCE && n->kind == KIND_CONTINUOUS) v.push_back(n);
	v.push_back(nullptr);
	FILE* log = net->log;	/* Simulate logs one line, not the marginal's */
	net->log = nullptr;
	Table* t = (Table*)h_domain_get_marginal(net, (void**)v.data());
	net->log = log;
	if (!t) return fail(g_err);
	v.pop_back();
	double total = 0, acc = 0;
	for (double x : t->data) total += x;
	double r = uniform(net) * total;
	size_t i = 0;
	while ((acc += t->data[i]) <= r) i++;
	std::vector<int> c;
	config_of(t->nodes, i, c);
	for (size_t j = 0; j < nd; j++) v[j]->sampled_state = c[j];
	size_t nc = v.size() - nd;
	const double *mean = &t->cg_mean[i * nc], *cov = &t->cg_cov[i * nc * nc];
	std::vector<double> L(nc * nc, 0.0), z(nc);
	for (size_t a = 0; a < nc; a++) {
		Node* n = v[nd + a];
		z[a] = normal(net);
		for (size_t b = 0; b <= a && !n->prop_has_value; b++) {
			double s = cov[a * nc + b];
			for (size_t k = 0; k < b; k++) s -= L[a * nc + k] * L[b * nc + k];
			L[a * nc + b] = b < a ? (L[b * nc + b] > 0 ? s / L[b * nc + b] : 0) : s > 0 ? sqrt(s) : 0;
		}
		n->sampled_value = n->prop_has_value ? n->prop_value : mean[a];
		for (size_t b = 0; b <= a; b++) n->sampled_value += L[a * nc + b] * z[b];
	}
	delete_table(t);
	return simulated(net);
}

API int h_node_get_sampled_state(void* p) {
	Node* n = (Node*)p;
	if (!is_discrete(n)) return fail(E_USAGE, -1);
	if (n->sampled_state < 0 || (size_t)n->sampled_state >= nstates(n)) return fail(E_NO_VALUE, -1);
	return ok(n->sampled_state);
}

static double sampled_value(Node* n, bool right_kind) {
	if (!right_kind) return fail(E_USAGE, -1.0);
	if (!n->has_sampled_value) return fail(E_NO_VALUE, -1.0);
	return ok(n->sampled_value);
}

API double h_node_get_sampled_value(void* p) {
	Node* n = (Node*)p;
	return sampled_value(n, !is_discrete(n) && (n->category == CAT_CHANCE || n->category == CAT_FUNCTION));
}
API double h_node_get_sampled_utility(void* p) { return sampled_value((Node*)p, ((Node*)p)->category == CAT_UTILITY); }
