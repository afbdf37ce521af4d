/* STAND-IN for the native engine, not the engine: compilation, junction trees, evidence and propagation by
 * enumerating the configurations of the discrete nodes (NATIVE_API.md J4, J5, J6, J13). */
#include "engine.h"

/* A node's table with each column (configuration of the other nodes) normalized over the node's states. */
static std::vector<double> normalized_cpt(Node* n) {
	Table* t = node_table(n);
	std::vector<double> p = t->data;
	size_t j = 0, stride = 1, k = nstates(n);
	std::vector<Node*> d;
	for (Node* x : t->nodes) if (is_discrete(x)) d.push_back(x);
	while (j < d.size() && d[j] != n) j++;
	for (size_t i = j + 1; i < d.size(); i++) stride *= nstates(d[i]);
	for (size_t base = 0; base < p.size(); base++) {
		if ((base / stride) % k != 0) continue;
		double s = 0;
		for (size_t r = 0; r < k; r++) s += p[base + r * stride];
		for (size_t r = 0; r < k; r++) p[base + r * stride] = s > 0 ? p[base + r * stride] / s : 1.0 / k;
	}
	return p;
}

double joint_enumerate(Network* net, bool evidence, const std::function<void(const std::vector<int>&, double)>& fn) {
	std::vector<size_t> disc;	/* positions of the discrete nodes in net->nodes */
	std::map<Node*, size_t> pos;
	for (size_t i = 0; i < net->nodes.size(); i++) {
		pos[net->nodes[i]] = i;
		if (is_discrete(net->nodes[i])) disc.push_back(i);
	}
	std::vector<std::vector<double>> cpt(net->nodes.size());
	std::vector<std::vector<size_t>> tpos(net->nodes.size());	/* positions of each table's discrete nodes */
	for (size_t i : disc) {
		Node* n = net->nodes[i];
		if (nstates(n) == 0) return 0;
		cpt[i] = normalized_cpt(n);
		for (Node* x : n->table->nodes) if (is_discrete(x)) tpos[i].push_back(pos[x]);
	}
	std::vector<int> states(net->nodes.size(), -1);
	for (size_t i : disc) states[i] = 0;
	double total = 0;
	for (;;) {
		double w = 1;
		for (size_t i : disc) {
			Node* n = net->nodes[i];
			size_t idx = 0;
			for (size_t p : tpos[i]) idx = idx * nstates(net->nodes[p]) + (size_t)states[p];
			w *= cpt[i][idx];
			if (evidence && !n->finding.empty()) w *= n->finding[(size_t)states[i]];
			if (w == 0) break;
		}
		if (w != 0) { total += w; fn(states, w); }
		size_t k = disc.size();
		while (k > 0) {
			size_t i = disc[k - 1];
			if ((size_t)++states[i] < nstates(net->nodes[i])) break;
			states[i] = 0;
			k--;
		}
		if (k == 0) break;
	}
	return total;
}
