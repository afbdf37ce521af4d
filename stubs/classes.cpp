/* STAND-IN for the native engine, not the engine: class collections, classes, inputs and outputs, instances,
 * domains unfolded from classes, and dynamic (time-sliced) domains (NATIVE_API.md J7, J17). */
#include "engine.h"
#include <memory>
#include <set>

static void unlink(std::vector<Node*>& v, Node* n) { v.erase(std::remove(v.begin(), v.end(), n), v.end()); }
static bool has(const std::vector<Node*>& v, const Node* n) { return std::find(v.begin(), v.end(), n) != v.end(); }
static Network* cls_of(void* p) { Network* c = (Network*)p; return c && c->is_class ? c : nullptr; }
static bool is_instance(const Node* n) { return n->category == CAT_INSTANCE && n->instance_of; }
static bool is_output_clone(const Node* n) { return n->master && n->instance; }

/* A binding (or a reused output clone) must join nodes of one type: category, kind, subtype and states. */
static bool same_type(const Node* a, const Node* b) {
	return a->category == b->category && a->kind == b->kind && a->subtype == b->subtype && nstates(a) == nstates(b);
}

/* does class c contain target, itself or through its instances? */
static bool contains(Network* c, Network* target) {
	if (c == target) return true;
	for (Node* n : c->nodes)
		if (is_instance(n) && contains(n->instance_of, target)) return true;
	return false;
}

/* a new node in net of m's category, kind, subtype and states */
static Node* node_like(Network* net, Node* m) {
	Node* n = new_node(net, m->category, m->kind, m->subtype);
	set_states(n, nstates(m));
	n->state_labels = m->state_labels;
	n->state_values = m->state_values;
	return n;
}
static Node* new_output_clone(Node* inst, Node* output) {
	Node* n = node_like(inst->home, output);
	n->master = output;
	n->instance = inst;
	inst->output_clones[output] = n;
	return n;
}

/* Called by delete_node: drops what ties n to instances, bindings and output clones. */
void unbind_node(Node* n) {
	Network* net = n->home;
	if (is_instance(n)) {
		unlink(n->instance_of->instances, n);
		std::map<Node*, Node*> clones;
		clones.swap(n->output_clones);
		for (auto& c : clones) delete_node(c.second);
	}
	if (is_output_clone(n)) n->instance->output_clones.erase(n->master);
	if (!net->is_class) return;
	for (Node* i : std::vector<Node*>(net->instances)) {
		i->input_bindings.erase(n);
		auto c = i->output_clones.find(n);
		if (c != i->output_clones.end()) delete_node(c->second);
	}
	for (Node* i : net->nodes)
		for (auto b = i->input_bindings.begin(); b != i->input_bindings.end();)
			b = b->second == n ? i->input_bindings.erase(b) : std::next(b);
}

static void delete_class(Network* c) {
	for (Node* n : c->nodes)
		if (is_instance(n)) unlink(n->instance_of->instances, n);
	if (c->cc) c->cc->classes.erase(std::remove(c->cc->classes.begin(), c->cc->classes.end(), c), c->cc->classes.end());
	delete_network(c);
}

/* ---------- class collections and classes ---------- */
static Network* class_by_name(CC* cc, const char* name) {
	for (Network* c : cc->classes) if (c->class_name == name) return c;
	return nullptr;
}
static Network* new_class(CC* cc) {
	Network* c = new_network(true);
	c->cc = cc;
	for (int i = 1; !c->class_name.size() || class_by_name(cc, c->class_name.c_str()); i++) c->class_name = "Class" + std::to_string(i);
	cc->classes.push_back(c);
	return c;
}
static void delete_cc(CC* cc) {
	for (Network* c : cc->classes) for (Node* n : c->nodes) n->instance_of = nullptr;
	for (Network* c : std::vector<Network*>(cc->classes)) delete_class(c);
	cc->kill();
	delete cc;
}

API void* h_new_class_collection() { return ok((void*)new CC); }
API int h_cc_delete(void* cc) { delete_cc((CC*)cc); return ok(); }
API void* h_cc_new_class(void* cc) { return ok((void*)new_class((CC*)cc)); }
API void** h_cc_get_members(void* p) { CC* cc = (CC*)p; return ok(cc->lists.put("members", cc->classes)); }
API void* h_cc_get_class_by_name(void* cc, const char* name) {
	return name ? ok((void*)class_by_name((CC*)cc, name)) : fail(E_USAGE, (void*)nullptr);
}
API int h_class_delete(void* p) {
	Network* c = cls_of(p);
	if (!c || !c->instances.empty()) return fail(E_USAGE);
	delete_class(c);
	return ok();
}
API int h_class_set_name(void* p, const char* name) {
	Network* c = cls_of(p);
	if (!c) return fail(E_USAGE);
	if (!valid_name(name)) return fail(E_INVALID_NAME);
	Network* o = class_by_name(c->cc, name);
	if (o && o != c) return fail(E_INVALID_NAME);
	net_log(c, "rename class %s to %s", c->class_name.c_str(), name);
	c->class_name = name;
	return ok();
}
API const char* h_class_get_name(void* p) { Network* c = cls_of(p); return c ? ok(c->class_name.c_str()) : fail(E_USAGE, (const char*)nullptr); }
API void* h_class_get_class_collection(void* p) { Network* c = cls_of(p); return c ? ok((void*)c->cc) : fail(E_USAGE, (void*)nullptr); }
API void** h_class_get_inputs(void* p) { Network* c = cls_of(p); return c ? ok(c->lists.put("inputs", c->inputs)) : fail(E_USAGE, (void**)nullptr); }
API void** h_class_get_outputs(void* p) { Network* c = cls_of(p); return c ? ok(c->lists.put("outputs", c->outputs)) : fail(E_USAGE, (void**)nullptr); }
API void** h_class_get_instances(void* p) { Network* c = cls_of(p); return c ? ok(c->lists.put("instances", c->instances)) : fail(E_USAGE, (void**)nullptr); }

/* ---------- inputs and outputs ---------- */
static bool interface_node(const Node* n) { return n->home->is_class && !is_instance(n) && !is_output_clone(n) && n->category != CAT_UTILITY; }
/* adds n to (or removes it from) its class's inputs or outputs; the instances drop its bindings, and get (or
 * lose) output clones */
static int change_interface(Node* n, bool output, bool add) {
	std::vector<Node*>& v = output ? n->home->outputs : n->home->inputs;
	if (add ? !interface_node(n) || has(v, n) : !has(v, n)) return fail(E_USAGE);
	if (add) v.push_back(n);
	else unlink(v, n);
	for (Node* i : std::vector<Node*>(n->home->instances)) {
		if (!output) i->input_bindings.erase(n);
		else if (add) new_output_clone(i, n);
		else if (i->output_clones.count(n)) delete_node(i->output_clones[n]);
	}
	net_log(n->home, "%s %s %s", add ? "add" : "remove", n->name.c_str(), output ? "outputs" : "inputs");
	return ok();
}
API int h_node_add_to_inputs(void* p) { return change_interface((Node*)p, false, true); }
API int h_node_remove_from_inputs(void* p) { return change_interface((Node*)p, false, false); }
API int h_node_add_to_outputs(void* p) { return change_interface((Node*)p, true, true); }
API int h_node_remove_from_outputs(void* p) { return change_interface((Node*)p, true, false); }

/* ---------- instances ---------- */
API void* h_class_new_instance(void* p1, void* p2) {
	Network *home = cls_of(p1), *c = cls_of(p2);
	if (!home || !c || home->cc != c->cc) return fail(E_USAGE, (void*)nullptr);
	if (contains(c, home)) return fail(E_CYCLIC_INSTANCE_HIERARCHY, (void*)nullptr);
	Node* n = new_node(home, CAT_INSTANCE, KIND_OTHER, SUB_LABEL);
	n->instance_of = c;
	c->instances.push_back(n);
	for (Node* o : c->outputs) new_output_clone(n, o);
	net_log(home, "new instance %s of class %s", n->name.c_str(), c->class_name.c_str());
	return ok((void*)n);
}
API void* h_node_get_instance(void* p) { return ok((void*)((Node*)p)->instance); }
API void* h_node_get_instance_class(void* p) {
	Node* n = (Node*)p;
	return is_instance(n) ? ok((void*)n->instance_of) : fail(E_USAGE, (void*)nullptr);
}
API void* h_node_get_input(void* pi, void* pf) {
	Node *i = (Node*)pi, *f = (Node*)pf;
	if (!is_instance(i) || !has(i->instance_of->inputs, f)) return fail(E_USAGE, (void*)nullptr);
	auto b = i->input_bindings.find(f);
	return ok(b == i->input_bindings.end() ? nullptr : (void*)b->second);
}
API int h_node_set_input(void* pi, void* pf, void* pa) {
	Node *i = (Node*)pi, *f = (Node*)pf, *a = (Node*)pa;
	if (!is_instance(i) || !has(i->instance_of->inputs, f) || a->home != i->home || a == i) return fail(E_USAGE);
	if (!same_type(f, a)) return fail(E_ILLEGAL_BINDING);
	i->input_bindings[f] = a;
	net_changed(i->home);
	net_log(i->home, "bind input %s of %s to %s", f->name.c_str(), i->name.c_str(), a->name.c_str());
	return ok();
}
API int h_node_unset_input(void* pi, void* pf) {
	Node *i = (Node*)pi, *f = (Node*)pf;
	if (!is_instance(i) || !has(i->instance_of->inputs, f)) return fail(E_USAGE);
	i->input_bindings.erase(f);
	net_changed(i->home);
	net_log(i->home, "unbind input %s of %s", f->name.c_str(), i->name.c_str());
	return ok();
}
API void* h_node_get_output(void* pi, void* po) {
	Node *i = (Node*)pi, *o = (Node*)po;
	if (!is_instance(i)) return fail(E_USAGE, (void*)nullptr);
	auto c = i->output_clones.find(o);
	return c == i->output_clones.end() ? fail(E_USAGE, (void*)nullptr) : ok((void*)c->second);
}
/* Inputs and outputs of the new class are matched to the old ones by name; bindings and output clones that
 * match (and keep their type) stay, the others go, and new outputs get new clones. */
API int h_node_substitute_class(void* pi, void* pc) {
	Node* i = (Node*)pi;
	Network* c = cls_of(pc);
	if (!is_instance(i) || !c || c->cc != i->home->cc) return fail(E_USAGE);
	if (contains(c, i->home)) return fail(E_CYCLIC_INSTANCE_HIERARCHY);
	std::map<Node*, Node*> bindings, clones;
	for (auto& b : i->input_bindings) {
		Node* f = find_node(c, b.first->name);
		if (f && has(c->inputs, f) && same_type(f, b.second)) bindings[f] = b.second;
	}
	std::set<Node*> kept;
	for (auto& o : i->output_clones) {
		Node* f = find_node(c, o.first->name);
		if (f && has(c->outputs, f) && same_type(f, o.second)) { clones[f] = o.second; kept.insert(o.second); }
	}
	for (auto& o : std::map<Node*, Node*>(i->output_clones))
		if (!kept.count(o.second)) delete_node(o.second);
	for (auto& o : clones) o.second->master = o.first;
	unlink(i->instance_of->instances, i);
	i->instance_of = c;
	c->instances.push_back(i);
	i->input_bindings.swap(bindings);
	i->output_clones.swap(clones);
	for (Node* o : c->outputs)
		if (!i->output_clones.count(o)) new_output_clone(i, o);
	net_changed(i->home);
	net_log(i->home, "substitute class %s in %s", c->class_name.c_str(), i->name.c_str());
	return ok();
}

/* ---------- domains unfolded from classes ----------
 * A level is one copy of a class in the domain: the top class, an instance inside a level, or a time slice.
 * resolve() gives the domain node of a class node at a level, creating it (after its parents) on first use:
 * an output clone is the output at its instance's level, a bound input is its actual node at the level above,
 * a temporal clone after the first slice is its master in the slice before. */
struct Level {
	Network* cls; Level* up; Node* inst; Level* prev; unsigned slice;
	std::string prefix; std::vector<Node*> path;
	std::map<Node*, Node*> map; std::set<Node*> busy;
	std::map<Node*, Level*> sub;
};
struct Unfold {
	Network* dom;
	std::vector<std::unique_ptr<Level>> levels;
	std::vector<std::pair<Node*, Level*>> clones;	/* temporal clones made nodes (first slice): linked at the end */
	int err = E_NONE;

	Level* level(Network* cls, Level* up, Node* inst, Level* prev, unsigned slice, const std::string& prefix, std::vector<Node*> path) {
		levels.emplace_back(new Level{cls, up, inst, prev, slice, prefix, path, {}, {}, {}});
		Level* l = levels.back().get();
		for (Node* n : cls->nodes)
			if (is_instance(n)) {
				path.push_back(n);
				l->sub[n] = level(n->instance_of, l, n, prev ? prev->sub[n] : nullptr, slice, prefix + n->name + ".", path);
				path.pop_back();
			}
		return l;
	}
	Node* resolve(Level* l, Node* s) {
		if (is_output_clone(s)) return resolve(l->sub.at(s->instance), s->master);
		if (l->inst && l->inst->input_bindings.count(s)) return resolve(l->up, l->inst->input_bindings[s]);
		if (s->temporal_master && l->prev) return resolve(l->prev, s->temporal_master);
		auto it = l->map.find(s);
		if (it != l->map.end()) return it->second;
		if (!l->busy.insert(s).second) { err = E_CYCLIC_NETWORK; return nullptr; }
		for (Node* p : s->parents) {
			Node* q = resolve(l, p);
			if (!q) return nullptr;
			l->map[p] = q;
		}
		Node* n = clone_nodes(dom, {s}, l->map)[0];
		n->name = l->prefix + s->name;
		n->source = l->path;
		n->source.push_back(s);
		n->slice = l->slice;
		if (s->temporal_master) clones.push_back({n, l});
		return n;
	}
	bool build(Level* l) {
		for (Node* s : l->cls->nodes) {
			if (is_instance(s)) { if (!build(l->sub[s])) return false; }
			else if (!is_output_clone(s) && !(l->inst && l->inst->input_bindings.count(s)) && !resolve(l, s)) return false;
		}
		return true;
	}
};

static Network* unfold(Network* c, unsigned slices) {
	Unfold u;
	u.dom = new_network(false);
	u.dom->attrs.copy_from(c->attrs);
	u.dom->node_w = c->node_w; u.dom->node_h = c->node_h;
	Level* prev = nullptr;
	std::vector<Level*> tops;
	for (unsigned t = 1; t <= std::max(slices, 1u); t++)
		tops.push_back(prev = u.level(c, nullptr, nullptr, prev, slices ? t : 0, slices ? "T" + std::to_string(t) + "." : "", {}));
	for (Level* l : tops)
		if (!u.build(l)) { delete_network(u.dom); return fail(u.err, (Network*)nullptr); }
	for (auto& c : u.clones) {
		Node* m = u.resolve(c.second, c.first->source.back()->temporal_master);
		c.first->temporal_master = m;
		m->temporal_clone = c.first;
		std::vector<double>& init = u.dom->dbn_initial[c.first];
		if (is_discrete(c.first)) init = node_table(c.first)->data;
		init.insert(init.end(), c.first->alpha.begin(), c.first->alpha.end());
		init.insert(init.end(), c.first->gamma.begin(), c.first->gamma.end());
	}
	u.dom->dbn_class = slices ? c : nullptr;
	u.dom->slices = slices;
	return ok(u.dom);
}

API void* h_class_create_domain(void* p) {
	Network* c = cls_of(p);
	if (!c) return fail(E_USAGE, (void*)nullptr);
	Network* d = unfold(c, 0);
	if (d) net_log(c, "create domain from class %s", c->class_name.c_str());
	return (void*)d;
}

/* ---------- dynamic domains ---------- */
API void* h_node_create_temporal_clone(void* p) {
	Node* m = (Node*)p;
	if (!interface_node(m) || m->temporal_clone || m->temporal_master || (m->category != CAT_CHANCE && m->category != CAT_DECISION))
		return fail(E_USAGE, (void*)nullptr);
	Node* n = node_like(m->home, m);
	n->temporal_master = m;
	m->temporal_clone = n;
	net_log(m->home, "create temporal clone %s of %s", n->name.c_str(), m->name.c_str());
	return ok((void*)n);
}
API void* h_node_get_temporal_clone(void* p) { return ok((void*)((Node*)p)->temporal_clone); }
API void* h_node_get_temporal_master(void* p) { return ok((void*)((Node*)p)->temporal_master); }
API void* h_class_create_dbn_domain(void* p, unsigned slices) {
	Network* c = cls_of(p);
	if (!c || slices == 0) return fail(E_USAGE, (void*)nullptr);
	Network* d = unfold(c, slices);
	if (d) net_log(c, "create dbn domain of %u slices from class %s", slices, c->class_name.c_str());
	return (void*)d;
}
static Network* dbn_of(void* p) { Network* d = (Network*)p; return d && !d->is_class && d->slices ? d : nullptr; }
API int h_domain_get_dbn_window_offset(void* p) { Network* d = dbn_of(p); return d ? ok((int)d->window_offset) : fail(E_USAGE, -1); }

/* the node of dynamic domain d that stands for the same class node as n, in slice t */
static Node* in_slice(Network* d, Node* n, unsigned t) {
	for (Node* o : d->nodes) if (o->slice == t && o->source == n->source) return o;
	return nullptr;
}
/* A compiled and propagated copy of d with the evidence of slices 1..last: its nodes stand in d's order. */
API int h_domain_compile(void* d);
static Network* propagated_copy(Network* d, unsigned last, int& err) {
	Network* c = new_network(false);
	std::map<Node*, Node*> map;
	std::vector<Node*> v = clone_nodes(c, d->nodes, map);
	for (size_t i = 0; i < v.size(); i++) {
		Node *s = d->nodes[i], *n = v[i];
		n->slice = s->slice; n->source = s->source;
		if (s->temporal_master) n->temporal_master = map[s->temporal_master];
		if (s->slice > last) continue;
		n->finding = s->finding;
		n->has_value = s->has_value; n->value = s->value;
	}
	c->dbn_joints = d->dbn_joints;
	for (Table& t : c->dbn_joints) for (Node*& x : t.nodes) x = map[x];
	err = h_domain_compile(c);
	return c;
}
/* the joints carried into a moved window, as an enumeration sees them (engine.h) */
std::vector<Carried> carried_joints(Network* net, const std::vector<Node*>& disc, const std::vector<Node*>& cont) {
	std::vector<Carried> v;
	for (const Table& t : net->dbn_joints) {
		Carried j{&t, {}, {}};
		bool all = true;
		for (size_t i = 0; i < t.nodes.size(); i++) {
			const std::vector<Node*>& in = i < t.dims.size() ? disc : cont;
			size_t q = std::find(in.begin(), in.end(), t.nodes[i]) - in.begin();
			all &= q < in.size();
			(i < t.dims.size() ? j.d : j.c).push_back((int)q);
		}
		if (all) v.push_back(j);
	}
	return v;
}
void carried_moments(const Carried& j, size_t config, size_t i, std::vector<double>& mu, std::vector<double>& cov) {
	size_t n = mu.size(), k = j.c.size();
	for (size_t a = 0; a < k; a++) {
		if (j.c[a] != (int)i) continue;
		mu[i] = j.t->cg_mean[config * k + a];
		for (size_t b = 0; b < k; b++)
			if (j.c[b] <= (int)i) cov[i * n + j.c[b]] = cov[j.c[b] * n + i] = j.t->cg_cov[(config * k + a) * k + b];
	}
}
/* The first slice's temporal clones take the joint of their masters in slice t of c, given c's evidence, per
 * junction tree (the discrete masters' probabilities, with the continuous ones' means and covariances given them);
 * their tables take the masters' beliefs (or mean and variance). Triangulated for BK, they keep only these. */
API int h_domain_is_triangulated_for_bk(void* p);
API void* h_node_get_junction_tree(void* p);
API void* h_domain_get_marginal(void* d, void** list);
static void carry(Network* d, Network* c, unsigned t, bool bk) {
	auto in_c = [&](Node* n) { return c->nodes[std::find(d->nodes.begin(), d->nodes.end(), n) - d->nodes.begin()]; };
	std::vector<Table> joints;
	for (JT* jt : bk ? std::vector<JT*>() : c->jts) {
		std::vector<Node*> clones;
		std::vector<void*> masters;
		for (Node* n : d->nodes)
			if (n->temporal_master && h_node_get_junction_tree(in_c(n)) == jt) {
				clones.push_back(n);
				masters.push_back(in_c(in_slice(d, n->temporal_master, t)));
			}
		masters.push_back(nullptr);
		Table* m = clones.empty() ? nullptr : (Table*)h_domain_get_marginal(c, masters.data());
		if (!m) continue;
		joints.push_back(*m);
		for (Node*& x : joints.back().nodes) x = clones[std::find(masters.begin(), masters.end(), x) - masters.begin()];
		delete_table(m);
	}
	d->dbn_joints.swap(joints);
	for (Node* n : d->nodes) {
		if (!n->temporal_master) continue;
		Node* x = in_c(in_slice(d, n->temporal_master, t));
		if (n->kind == KIND_CONTINUOUS) {
			std::fill(n->alpha.begin(), n->alpha.end(), x->mean);
			std::fill(n->gamma.begin(), n->gamma.end(), x->variance);
			n->beta.clear();
		} else if (is_discrete(n)) {
			Table* t = node_table(n);
			for (size_t j = 0; j < t->data.size(); j++) t->data[j] = x->belief[j % nstates(n)];
		}
	}
}
API int h_domain_move_dbn_window(void* p, unsigned delta) {
	Network* d = dbn_of(p);
	if (!d) return fail(E_USAGE);
	for (unsigned step; delta > 0; delta -= step) {
		step = std::min(delta, d->slices);
		int e;
		Network* c = propagated_copy(d, step, e);
		if (!e) carry(d, c, step, h_domain_is_triangulated_for_bk(d) == 1);
		delete_network(c);
		if (e) return fail(e);
		for (unsigned t = 1; t <= d->slices; t++)	/* the evidence moves step slices back */
			for (Node* n : d->nodes) {
				if (n->slice != t) continue;
				Node* s = t + step <= d->slices ? in_slice(d, n, t + step) : nullptr;
				n->finding = s ? s->finding : std::vector<double>();
				n->has_value = s && s->has_value;
				n->value = s ? s->value : 0;
			}
		d->window_offset += step;
	}
	net_tables_changed(d);
	net_log(d, "move dbn window to offset %u", d->window_offset);
	return ok();
}
API int h_domain_initialize_dbn_window(void* p) {
	Network* d = dbn_of(p);
	if (!d) return fail(E_USAGE);
	d->dbn_joints.clear();
	for (Node* n : d->nodes) {
		n->finding.clear();
		n->has_value = false;
		auto it = d->dbn_initial.find(n);
		if (it == d->dbn_initial.end()) continue;
		const std::vector<double>& v = it->second;
		if (is_discrete(n) && node_table(n)->data.size() == v.size()) n->table->data = v;
		else if (n->kind == KIND_CONTINUOUS) {
			n->alpha.assign(v.begin(), v.begin() + v.size() / 2);
			n->gamma.assign(v.begin() + v.size() / 2, v.end());
		}
	}
	d->window_offset = 0;
	net_tables_changed(d);
	net_log(d, "initialize dbn window");
	return ok();
}
API double h_node_get_value(void* p);
/* Time point k (from 0) follows the window by k + 1 slices. The last slice's beliefs, given the evidence, are
 * carried into the first slice; the window's slices, without evidence, then give the next time points. */
API int h_domain_compute_dbn_predictions(void* p, unsigned count) {
	Network* d = dbn_of(p);
	if (!d) return fail(E_USAGE);
	int e;
	Network* c = propagated_copy(d, d->slices, e);
	bool bk = h_domain_is_triangulated_for_bk(d) == 1;
	for (Node* n : d->nodes) n->predicted.clear();
	for (unsigned k = 0; !e && k < count; k += d->slices) {
		for (Node* n : c->nodes) { n->finding.clear(); n->has_value = false; }
		carry(c, c, d->slices, bk);
		uncompile(c);
		e = h_domain_compile(c);
		for (unsigned t = 1; !e && t <= d->slices && k + t <= count; t++)
			for (size_t i = 0; i < d->nodes.size(); i++) {
				Node* x = c->nodes[i];
				if (x->slice != t || x->temporal_master || !(is_discrete(x) || x->kind == KIND_CONTINUOUS || x->category == CAT_FUNCTION)) continue;
				std::vector<double> r = is_discrete(x) ? x->belief : std::vector<double>{x->mean, x->variance};
				if (!is_discrete(x) && x->category == CAT_FUNCTION) {
					double v = h_node_get_value(x);
					r = {g_err ? NAN : v};
				}
				for (Node* o : d->nodes)
					if (o->source == x->source) o->predicted.insert(o->predicted.end(), r.begin(), r.end());
			}
	}
	delete_network(c);
	net_log(d, "compute dbn predictions for %u time points", count);
	return fail(e);
}
/* predictions per time point: a discrete node's beliefs, a continuous node's mean and variance, a function
 * node's value (NaN when it has none) */
static double predicted(void* p, unsigned i, unsigned time, int kind) {
	Node* n = (Node*)p;
	int nk = is_discrete(n) ? KIND_DISCRETE : n->category == CAT_FUNCTION || n->kind == KIND_CONTINUOUS ? n->kind : KIND_ERROR;
	size_t k = nk == KIND_DISCRETE ? nstates(n) : nk == KIND_CONTINUOUS ? 2 : 1;
	if (nk != kind || i >= k || (time + 1) * k > n->predicted.size()) return fail(E_USAGE, -1.0);
	double v = n->predicted[time * k + i];
	return std::isnan(v) ? fail(E_NO_VALUE, -1.0) : ok(v);
}
API double h_node_get_predicted_belief(void* p, unsigned state, unsigned time) { return predicted(p, state, time, KIND_DISCRETE); }
API double h_node_get_predicted_mean(void* p, unsigned time) { return predicted(p, 0, time, KIND_CONTINUOUS); }
API double h_node_get_predicted_variance(void* p, unsigned time) { return predicted(p, 1, time, KIND_CONTINUOUS); }
API double h_node_get_predicted_value(void* p, unsigned time) { return predicted(p, 0, time, KIND_OTHER); }

/* ---------- triangulating dynamic domains ---------- */
API int h_domain_triangulate(void* d, int tm);
API int h_domain_triangulate_with_order(void* d, void** order);
API int h_domain_triangulate_dbn(void* p, int tm) {
	Network* d = dbn_of(p);
	return d ? fail(h_domain_triangulate(d, tm)) : fail(E_USAGE);
}
/* The interfaces of a dynamic domain: the first slice's temporal clones, and in each slice but the last, the
 * nodes whose temporal clones stand for them in the next slice. For BK, each must be complete in the triangulated
 * graph (the moral graph, with the IJT nodes complete, filled in along the elimination order). */
static bool triangulated_for_bk(Network* d) {
	std::set<std::pair<Node*, Node*>> e;
	auto complete = [&](const std::vector<Node*>& v) { for (Node* a : v) for (Node* b : v) if (a != b) e.insert({a, b}); };
	for (Node* n : d->nodes) { std::vector<Node*> f = n->parents; f.push_back(n); complete(f); }
	complete(d->ijt_nodes);
	std::set<Node*> gone;
	for (Node* x : d->elim_order) {
		std::vector<Node*> nb;
		for (Node* y : d->elim_order) if (!gone.count(y) && e.count({x, y})) nb.push_back(y);
		complete(nb);
		gone.insert(x);
	}
	std::vector<std::vector<Node*>> faces(d->slices);
	for (Node* c : d->nodes)
		if (c->temporal_master) {
			faces[0].push_back(c);
			for (unsigned t = 1; t < d->slices; t++) faces[t].push_back(in_slice(d, c->temporal_master, t));
		}
	for (auto& f : faces) for (Node* a : f) for (Node* b : f) if (a != b && !e.count({a, b})) return false;
	return true;
}
/* The method's order, with the continuous nodes first and then the slices from the last to the first (the first
 * slice's temporal clones at the very end): eliminating the later slices, when they hang together, makes the
 * interface they hang on complete. */
API int h_domain_triangulate_dbn_for_bk(void* p, int tm) {
	Network* d = dbn_of(p);
	if (!d) return fail(E_USAGE);
	if (int e = h_domain_triangulate(d, tm)) return fail(e);
	std::vector<Node*> o = d->elim_order;
	auto key = [](Node* n) { return std::make_tuple(is_discrete(n), -(int)n->slice, n->temporal_master != nullptr); };
	std::stable_sort(o.begin(), o.end(), [&](Node* a, Node* b) { return key(a) < key(b); });
	o.push_back(nullptr);
	return fail(h_domain_triangulate_with_order(d, (void**)o.data()));
}
API int h_domain_is_triangulated_for_bk(void* p) {
	Network* d = dbn_of(p);
	return d ? ok((int)(d->triangulated && triangulated_for_bk(d))) : fail(E_USAGE, -1);
}
