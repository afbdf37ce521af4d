/* STAND-IN for the native engine, not the engine: identity and lifetime, networks, nodes, states,
 * structure, node tables, attributes, the log file and error reporting (NATIVE_API.md J0-J2, J14, J18, J19). */
#include "engine.h"
#include <set>

thread_local int g_err = E_NONE;

/* ---------- attributes ---------- */
void Attrs::set(const char* key, const char* value) {
	Attr** p = &first;
	for (; *p; p = &(*p)->next)
		if ((*p)->key == key) break;
	if (!value) {
		if (*p) { Attr* d = *p; *p = d->next; delete d; }
		return;
	}
	if (!*p) { *p = new Attr; (*p)->key = key; }
	(*p)->value = value;
}
const char* Attrs::get(const char* key) const {
	for (Attr* a = first; a; a = a->next)
		if (a->key == key) return a->value.c_str();
	return nullptr;
}
void Attrs::copy_from(const Attrs& o) { for (Attr* a = o.first; a; a = a->next) set(a->key.c_str(), a->value.c_str()); }
void Attrs::clear() { while (first) { Attr* n = first->next; delete first; first = n; } }

/* ---------- the log file ---------- */
void net_log(Network* net, const char* fmt, ...) {
	if (!net || !net->log) return;
	va_list ap;
	va_start(ap, fmt);
	vfprintf(net->log, fmt, ap);
	va_end(ap);
	fputc('\n', net->log);
	fflush(net->log);
}

/* ---------- tables ---------- */
bool is_discrete(const Node* n) { return n->kind == KIND_DISCRETE && n->category != CAT_UTILITY && n->category != CAT_INSTANCE; }
size_t nstates(const Node* n) { return n->state_labels.size(); }

size_t table_size(const std::vector<Node*>& nodes) {
	size_t s = 1;
	for (Node* n : nodes) if (is_discrete(n)) s *= nstates(n);
	return s;
}
void config_of(const std::vector<Node*>& nodes, size_t index, std::vector<int>& config) {
	std::vector<Node*> d;
	for (Node* n : nodes) if (is_discrete(n)) d.push_back(n);
	config.assign(d.size(), 0);
	for (size_t i = d.size(); i-- > 0;) {
		size_t k = nstates(d[i]);
		if (k == 0) break;
		config[i] = (int)(index % k);
		index /= k;
	}
}
size_t index_of(const std::vector<Node*>& nodes, const std::vector<int>& config) {
	size_t idx = 0, j = 0;
	for (Node* n : nodes)
		if (is_discrete(n)) idx = idx * nstates(n) + (size_t)config[j++];
	return idx;
}

std::vector<Node*> table_layout(const Node* n) {
	std::vector<Node*> l;
	if (n->category == CAT_FUNCTION && n->kind != KIND_DISCRETE) return l;
	for (Node* p : n->parents) if (is_discrete(p)) l.push_back(p);
	if (n->category != CAT_UTILITY) l.push_back((Node*)n);
	for (Node* p : n->parents) if (!is_discrete(p) && p->kind == KIND_CONTINUOUS) l.push_back(p);
	return l;
}

static std::vector<size_t> dims_of(const std::vector<Node*>& nodes) {
	std::vector<size_t> d;
	for (Node* n : nodes) if (is_discrete(n)) d.push_back(nstates(n));
	return d;
}

void reshape_table(Table* t, const std::vector<Node*>& nodes, double fill) {
	std::vector<Node*> od, nd;
	for (Node* n : t->nodes) if (is_discrete(n)) od.push_back(n);
	for (Node* n : nodes) if (is_discrete(n)) nd.push_back(n);
	std::vector<size_t> odims = t->dims, ndims = dims_of(nodes);
	size_t size = 1;
	for (size_t k : ndims) size *= k;
	std::vector<double> data(size, fill);
	if (odims.size() == od.size() && !t->data.empty()) {
		std::vector<int> pos(od.size(), -1);
		for (size_t j = 0; j < od.size(); j++)
			for (size_t p = 0; p < nd.size(); p++)
				if (nd[p] == od[j]) pos[j] = (int)p;
		std::vector<int> c(nd.size());
		for (size_t i = 0; i < size; i++) {
			size_t r = i;
			for (size_t p = nd.size(); p-- > 0;) { c[p] = (int)(r % ndims[p]); r /= ndims[p]; }
			size_t oi = 0; bool valid = true;
			for (size_t j = 0; j < od.size(); j++) {
				size_t s = pos[j] < 0 ? 0 : (size_t)c[pos[j]];
				if (s >= odims[j]) { valid = false; break; }
				oi = oi * odims[j] + s;
			}
			if (valid && oi < t->data.size()) data[i] = t->data[oi];
		}
	}
	t->nodes = nodes;
	t->dims = ndims;
	t->data.swap(data);
}

Table* new_table(Network* owner_net, const std::vector<Node*>& nodes, int kind) {
	Table* t = new Table;
	t->kind = kind;
	t->net = owner_net;
	t->nodes = nodes;
	t->dims = dims_of(nodes);
	t->data.assign(table_size(nodes), 0.0);
	if (owner_net) owner_net->owned_tables.push_back(t);
	return t;
}

void delete_table(Table* t) {
	if (!t) return;
	if (t->net) {
		auto& v = t->net->owned_tables;
		v.erase(std::remove(v.begin(), v.end(), t), v.end());
	}
	if (t->owner) {
		if (t->owner->table == t) t->owner->table = nullptr;
		if (t->owner->experience == t) t->owner->experience = nullptr;
		if (t->owner->fading == t) t->owner->fading = nullptr;
		if (t->owner->distribution == t) t->owner->distribution = nullptr;
	}
	t->kill();
	delete t;
}

/* The stride of discrete node n in table t, and fn(base, stride) for each column of n (entries base + s * stride). */
size_t stride_in(const Table* t, const Node* n) {
	size_t s = 1;
	for (size_t i = t->nodes.size(); i-- > 0 && t->nodes[i] != n;) if (is_discrete(t->nodes[i])) s *= nstates(t->nodes[i]);
	return s;
}
void for_columns(const Table* t, const Node* n, const std::function<void(size_t, size_t)>& fn) {
	size_t st = stride_in(t, n), k = nstates(n);
	for (size_t b = 0; b < t->data.size(); b++) if ((b / st) % k == 0) fn(b, st);
}
void normalize(const Table* t, const Node* n, std::vector<double>& v) {
	for_columns(t, n, [&](size_t b, size_t st) {
		double s = 0;
		for (size_t r = 0; r < nstates(n); r++) s += v[b + r * st];
		for (size_t r = 0; r < nstates(n); r++) v[b + r * st] = s > 0 ? v[b + r * st] / s : 1.0 / nstates(n);
	});
}

static double default_fill(const Node* n) { return n->category == CAT_UTILITY ? 0.0 : 1.0; }

Table* node_table(Node* n) {
	if (n->category == CAT_INSTANCE || (n->category == CAT_FUNCTION && n->kind != KIND_DISCRETE)) return nullptr;
	if (!n->table) {
		n->table = new Table;
		n->table->owner = n;
		reshape_table(n->table, table_layout(n), default_fill(n));
	}
	return n->table;
}

static void reshape_parent_table(Table* t, Node* n, double fill) {
	std::vector<Node*> l;
	for (Node* p : n->parents) if (is_discrete(p)) l.push_back(p);
	reshape_table(t, l, fill);
}

void refresh_tables(Node* n) {
	if (n->table) {
		std::vector<Node*> want = table_layout(n);
		std::set<Node*> a(want.begin(), want.end()), b(n->table->nodes.begin(), n->table->nodes.end());
		reshape_table(n->table, a == b ? n->table->nodes : want, default_fill(n));
	}
	if (n->experience) reshape_parent_table(n->experience, n, 0.0);
	if (n->fading) reshape_parent_table(n->fading, n, 1.0);
	if (n->kind == KIND_CONTINUOUS) {
		size_t k = 1;
		for (Node* p : n->parents) if (is_discrete(p)) k *= nstates(p);
		n->alpha.resize(k, 0.0);
		n->gamma.resize(k, 1.0);
		for (auto& b : n->beta) b.second.resize(k, 0.0);
	}
	if (n->finding.size() != nstates(n)) n->finding.clear();
}

/* ---------- networks, nodes ---------- */
void uncompile(Network* net) {
	for (JT* jt : net->jts) {
		for (Clique* c : jt->cliques) { c->kill(); delete c; }
		jt->kill();
		delete jt;
	}
	net->jts.clear();
	net->compiled = net->triangulated = net->propagated = net->compressed = false;
	net->elim_order.clear();
	net->approx_const = 1;
	for (Node* n : net->nodes) { n->belief.clear(); n->eu.clear(); }
}

void net_changed(Network* net) {
	if (net->compiled || net->triangulated) uncompile(net);
	net->tables_changed = true;
}

void net_tables_changed(Network* net) {
	if (net) { net->tables_changed = true; net->propagated = false; }
}

Network* new_network(bool is_class) {
	Network* net = new Network;
	net->is_class = is_class;
	return net;
}

void delete_model(Model* m) {
	if (!m) return;
	if (m->node && m->node->model == m) m->node->model = nullptr;
	m->kill();
	delete m;
}

static bool expr_uses(const Expr* e, const Node* n) {
	if (e->node == n) return true;
	for (Expr* o : e->operands) if (expr_uses(o, n)) return true;
	return false;
}

static void unlink(std::vector<Node*>& v, Node* n) { v.erase(std::remove(v.begin(), v.end(), n), v.end()); }

void delete_node(Node* n) {
	Network* net = n->home;
	unbind_node(n);
	net_changed(net);
	for (Node* c : std::vector<Node*>(n->children)) {
		unlink(c->parents, n);
		c->beta.erase(n);
		refresh_tables(c);
	}
	for (Node* p : n->parents) unlink(p->children, n);
	for (Node* o : net->nodes) {
		if (o == n) continue;
		o->constraints.erase(n);
		if (o->model) {
			bool uses = std::find(o->model->nodes.begin(), o->model->nodes.end(), n) != o->model->nodes.end();
			for (Expr* e : o->model->exprs) if (e && expr_uses(e, n)) uses = true;
			if (uses) delete_model(o->model);
		}
		if (o->temporal_clone == n) o->temporal_clone = nullptr;
		if (o->temporal_master == n) o->temporal_master = nullptr;
	}
	for (Table* t : std::vector<Table*>(net->owned_tables))
		if (std::find(t->nodes.begin(), t->nodes.end(), n) != t->nodes.end()) delete_table(t);
	delete_table(n->table);
	delete_table(n->experience);
	delete_table(n->fading);
	delete_table(n->distribution);
	delete_model(n->model);
	unlink(net->nodes, n);
	unlink(net->inputs, n);
	unlink(net->outputs, n);
	unlink(net->elim_order, n);
	unlink(net->initial_order, n);
	unlink(net->ijt_nodes, n);
	n->kill();
	delete n;
}

void delete_network(Network* net) {
	uncompile(net);
	for (Node* n : net->nodes) {
		delete_table(n->table);
		delete_table(n->experience);
		delete_table(n->fading);
		delete_table(n->distribution);
		delete_model(n->model);
	}
	for (Table* t : std::vector<Table*>(net->owned_tables)) delete_table(t);
	for (Node* n : net->nodes) { n->kill(); delete n; }
	net->nodes.clear();
	if (net->log) fclose(net->log);
	net->kill();
	delete net;
}

bool valid_name(const char* s) {
	if (!s || !(isalpha((unsigned char)*s) || *s == '_')) return false;
	for (const char* p = s + 1; *p; p++)
		if (!(isalnum((unsigned char)*p) || *p == '_' || *p == '.')) return false;
	return true;
}

Node* find_node(Network* net, const std::string& name) {
	for (Node* n : net->nodes) if (n->name == name) return n;
	return nullptr;
}

std::string unique_name(Network* net, const char* prefix) {
	for (int i = 1;; i++) {
		std::string s = prefix + std::to_string(i);
		if (!find_node(net, s)) return s;
	}
}

static const char* name_prefix(int category) {
	switch (category) {
	case CAT_DECISION: return "D";
	case CAT_UTILITY: return "U";
	case CAT_FUNCTION: return "F";
	case CAT_INSTANCE: return "I";
	default: return "C";
	}
}

static void set_boolean_states(Node* n) {
	set_states(n, 2);
	n->state_labels[0] = "false";
	n->state_labels[1] = "true";
}

Node* new_node(Network* net, int category, int kind, int subtype) {
	Node* n = new Node;
	n->home = net;
	n->category = category;
	n->kind = kind;
	n->subtype = subtype;
	n->name = unique_name(net, name_prefix(category));
	net->nodes.push_back(n);
	if (kind == KIND_CONTINUOUS) refresh_tables(n);
	if (is_discrete(n) && subtype == SUB_BOOLEAN) set_boolean_states(n);
	net_changed(net);
	return n;
}

int set_states(Node* n, size_t count) {
	if (!is_discrete(n)) return E_USAGE;
	if (n->subtype == SUB_BOOLEAN && count != 2 && !n->state_labels.empty()) return E_USAGE;
	size_t old = n->state_labels.size();
	n->state_labels.resize(count);
	size_t nv = n->subtype == SUB_INTERVAL ? count + 1 : count;
	size_t ov = n->state_values.size();
	n->state_values.resize(nv);
	for (size_t i = ov; i < nv; i++) n->state_values[i] = i == 0 ? 0.0 : n->state_values[i - 1] + 1;
	if (old != count) {
		net_changed(n->home);
		refresh_tables(n);
		for (Node* c : n->children) refresh_tables(c);
		for (Table* t : std::vector<Table*>(n->home->owned_tables))
			if (std::find(t->nodes.begin(), t->nodes.end(), n) != t->nodes.end()) delete_table(t);
		for (Node* o : n->home->nodes)
			if (o->model && std::find(o->model->nodes.begin(), o->model->nodes.end(), n) != o->model->nodes.end()) {
				size_t k = table_size(o->model->nodes);
				for (size_t i = k; i < o->model->exprs.size(); i++) delete o->model->exprs[i];
				o->model->exprs.resize(k, nullptr);
			}
	}
	return E_NONE;
}

static bool reaches(Node* from, Node* to) {	/* a directed path from -> ... -> to */
	std::vector<Node*> stack{from};
	std::set<Node*> seen;
	while (!stack.empty()) {
		Node* x = stack.back(); stack.pop_back();
		if (x == to) return true;
		if (!seen.insert(x).second) continue;
		for (Node* c : x->children) stack.push_back(c);
	}
	return false;
}

int add_parent(Node* child, Node* parent) {
	if (child->home != parent->home) return E_USAGE;
	if (child == parent) return E_CYCLIC_NETWORK;
	if (std::find(child->parents.begin(), child->parents.end(), parent) != child->parents.end()) return E_TWICE;
	if (parent->category == CAT_UTILITY || parent->category == CAT_INSTANCE || child->category == CAT_INSTANCE) return E_USAGE;
	if (parent->kind == KIND_CONTINUOUS && is_discrete(child)) return E_USAGE;
	if (reaches(child, parent)) return E_CYCLIC_NETWORK;
	child->parents.push_back(parent);
	parent->children.push_back(child);
	net_changed(child->home);
	refresh_tables(child);
	net_log(child->home, "add parent %s to %s", parent->name.c_str(), child->name.c_str());
	return E_NONE;
}

int remove_parent(Node* child, Node* parent) {
	if (std::find(child->parents.begin(), child->parents.end(), parent) == child->parents.end()) return E_USAGE;
	unlink(child->parents, parent);
	unlink(parent->children, child);
	child->beta.erase(parent);
	net_changed(child->home);
	refresh_tables(child);
	net_log(child->home, "remove parent %s from %s", parent->name.c_str(), child->name.c_str());
	return E_NONE;
}

Expr* clone_expr(const Expr* e, const std::map<Node*, Node*>& map) {
	if (!e) return nullptr;
	Expr* c = new Expr;
	c->op = e->op; c->number = e->number; c->boolean = e->boolean; c->label = e->label;
	auto it = map.find(e->node);
	c->node = it != map.end() ? it->second : e->node;
	for (Expr* o : e->operands) c->operands.push_back(clone_expr(o, map));
	return c;
}

static Node* mapped(Node* n, const std::map<Node*, Node*>& map) {
	auto it = map.find(n);
	return it != map.end() ? it->second : n;
}

std::vector<Node*> clone_nodes(Network* dst, const std::vector<Node*>& src, std::map<Node*, Node*>& map) {
	std::vector<Node*> out;
	for (Node* s : src) {
		Node* n = new Node;
		n->home = dst;
		n->category = s->category; n->kind = s->kind; n->subtype = s->subtype;
		n->name = find_node(dst, s->name) ? unique_name(dst, name_prefix(s->category)) : s->name;
		n->label = s->label; n->has_label = s->has_label;
		n->x = s->x; n->y = s->y;
		n->state_labels = s->state_labels; n->state_values = s->state_values;
		n->attrs.copy_from(s->attrs);
		n->alpha = s->alpha; n->gamma = s->gamma;
		dst->nodes.push_back(n);
		map[s] = n;
		out.push_back(n);
	}
	for (Node* s : src) {
		Node* n = map[s];
		for (Node* p : s->parents) {
			Node* q = mapped(p, map);
			if (q->home != dst) continue;
			n->parents.push_back(q);
			q->children.push_back(n);
		}
		for (auto& b : s->beta) n->beta[mapped(b.first, map)] = b.second;
		for (auto& c : s->constraints) n->constraints[mapped(c.first, map)] = c.second;
		refresh_tables(n);
		if (s->table) {
			Table* t = node_table(n);
			std::vector<Node*> l;
			for (Node* x : s->table->nodes) l.push_back(mapped(x, map));
			if (std::set<Node*>(l.begin(), l.end()) == std::set<Node*>(t->nodes.begin(), t->nodes.end())) {
				t->nodes = l;
				t->dims = s->table->dims;
				t->data = s->table->data;
			}
		}
		if (s->model) {
			Model* m = new Model;
			m->node = n;
			for (Node* x : s->model->nodes) m->nodes.push_back(mapped(x, map));
			for (Expr* e : s->model->exprs) m->exprs.push_back(clone_expr(e, map));
			m->samples = s->model->samples;
			n->model = m;
		}
	}
	net_changed(dst);
	return out;
}

/* ---------- exports: identity & lifetime (J0) ---------- */
API void h_network_set_backpointer(void* net, int index, DeleteObject cb) { ((Network*)net)->bp = index; ((Network*)net)->cb = cb; ok(); }
API int h_domain_get_backpointer(void* net) { return ok(((Network*)net)->bp); }
API void h_node_set_backpointer(void* n, int index, DeleteObject cb) { ((Node*)n)->bp = index; ((Node*)n)->cb = cb; ok(); }
API int h_node_get_backpointer(void* n) { return ok(((Node*)n)->bp); }
API void h_table_set_backpointer(void* t, int index, DeleteObject cb) { ((Table*)t)->bp = index; ((Table*)t)->cb = cb; ok(); }
API int h_table_get_backpointer(void* t) { return ok(((Table*)t)->bp); }
API void h_model_set_backpointer(void* m, int index, DeleteObject cb) { ((Model*)m)->bp = index; ((Model*)m)->cb = cb; ok(); }
API int h_model_get_backpointer(void* m) { return ok(((Model*)m)->bp); }
API void h_jt_set_backpointer(void* jt, int index, DeleteObject cb) { ((JT*)jt)->bp = index; ((JT*)jt)->cb = cb; ok(); }
API int h_junction_tree_get_backpointer(void* jt) { return ok(((JT*)jt)->bp); }
API void h_clique_set_backpointer(void* c, int index, DeleteObject cb) { ((Clique*)c)->bp = index; ((Clique*)c)->cb = cb; ok(); }
API int h_clique_get_backpointer(void* c) { return ok(((Clique*)c)->bp); }
API void h_cc_set_backpointer(void* cc, int index, DeleteObject cb) { ((CC*)cc)->bp = index; ((CC*)cc)->cb = cb; ok(); }
API int h_cc_get_backpointer(void* cc) { return ok(((CC*)cc)->bp); }
API int h_node_get_category(void* n) { return ok(((Node*)n)->category); }
API int h_node_get_kind(void* n) { return ok(((Node*)n)->kind); }
API int h_node_get_subtype(void* n) { return ok(((Node*)n)->subtype); }
API void* hcs_allocate_string(const char* s) { return s ? ok((void*)strdup(s)) : fail(E_USAGE, (void*)nullptr); }
API void hcs_free(void* p) { free(p); ok(); }

/* ---------- exports: build a network (J1) ---------- */
API void* h_new_domain() { return ok((void*)new_network(false)); }
API int h_domain_delete(void* d) {
	Network* net = (Network*)d;
	if (net->is_class) return fail(E_USAGE);
	delete_network(net);
	return ok();
}
API void* h_domain_clone(void* d) {
	Network* src = (Network*)d;
	if (src->is_class) return fail(E_USAGE, (void*)nullptr);
	Network* net = new_network(false);
	std::map<Node*, Node*> map;
	clone_nodes(net, src->nodes, map);
	net->attrs.copy_from(src->attrs);
	net->node_w = src->node_w; net->node_h = src->node_h;
	if (src->compiled) {	/* compiled with the same elimination order and propagated as src, then src's entered evidence */
		auto evidence = [&](bool prop) {
			for (Node* s : src->nodes) {
				Node* n = map[s];
				n->finding = prop ? s->prop_finding : s->finding;
				n->has_value = prop ? s->prop_has_value : s->has_value;
				n->value = prop ? s->prop_value : s->value;
			}
		};
		for (Node* s : src->elim_order) net->elim_order.push_back(map[s]);
		net->triangulated = true;
		evidence(true);
		h_domain_compile(net);
		if (src->propagated) h_domain_propagate(net, src->equilibrium, src->mode);
		evidence(false);
	}
	return ok((void*)net);
}
API void* _h_domain_new_node(void* d, int category, int kind, int subtype, int) {
	bool good = (category == CAT_CHANCE && (kind == KIND_DISCRETE || kind == KIND_CONTINUOUS)) ||
		(category == CAT_DECISION && kind == KIND_DISCRETE) || (category == CAT_UTILITY && kind == KIND_OTHER) ||
		(category == CAT_FUNCTION && (kind == KIND_OTHER || kind == KIND_DISCRETE));
	if (!good || (kind == KIND_DISCRETE && (subtype < SUB_LABEL || subtype > SUB_INTERVAL))) return fail(E_USAGE, (void*)nullptr);
	Node* n = new_node((Network*)d, category, kind, subtype);
	net_log(n->home, "new node %s", n->name.c_str());
	return ok((void*)n);
}
API int _h_node_set_discrete_type(void* p, int category, int subtype) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || (category != CAT_CHANCE && category != CAT_DECISION && category != CAT_FUNCTION) ||
		subtype < SUB_LABEL || subtype > SUB_INTERVAL) return fail(E_USAGE);
	if (subtype == SUB_BOOLEAN && n->subtype != SUB_BOOLEAN && nstates(n) != 2 && nstates(n) != 0) return fail(E_USAGE);
	n->category = category;
	n->subtype = subtype;
	if (subtype == SUB_BOOLEAN) set_boolean_states(n);
	set_states(n, nstates(n));
	net_changed(n->home);
	return ok();
}
API int h_node_delete(void* p) {
	Node* n = (Node*)p;
	net_log(n->home, "delete node %s", n->name.c_str());
	delete_node(n);
	return ok();
}
API void* h_node_clone(void* p) {
	Node* s = (Node*)p;
	if (s->category == CAT_INSTANCE) return fail(E_USAGE, (void*)nullptr);
	std::map<Node*, Node*> map;
	for (Node* q : s->parents) map[q] = q;
	Node* n = clone_nodes(s->home, {s}, map)[0];
	net_log(n->home, "clone node %s as %s", s->name.c_str(), n->name.c_str());
	return ok((void*)n);
}
API void* h_domain_get_first_node(void* d) {
	Network* net = (Network*)d;
	return ok(net->nodes.empty() ? nullptr : (void*)net->nodes[0]);
}
API void* h_node_get_next(void* p) {
	Node* n = (Node*)p;
	auto& v = n->home->nodes;
	auto it = std::find(v.begin(), v.end(), n);
	return ok(it == v.end() || it + 1 == v.end() ? nullptr : (void*)*(it + 1));
}
API void* h_domain_get_node_by_name(void* d, const char* name) {
	if (!name) return fail(E_USAGE, (void*)nullptr);
	return ok((void*)find_node((Network*)d, name));
}
API int h_node_set_name(void* p, const char* name) {
	Node* n = (Node*)p;
	if (!valid_name(name)) return fail(E_INVALID_NAME);
	Node* o = find_node(n->home, name);
	if (o && o != n) return fail(E_INVALID_NAME);
	net_log(n->home, "rename node %s to %s", n->name.c_str(), name);
	n->name = name;
	return ok();
}
API const char* h_node_get_name(void* p) { return ok(((Node*)p)->name.c_str()); }
API int h_node_set_label(void* p, const char* label) {
	Node* n = (Node*)p;
	n->has_label = label != nullptr;
	n->label = label ? label : "";
	net_log(n->home, "set label of %s", n->name.c_str());
	return ok();
}
API const char* h_node_get_label(void* p) { Node* n = (Node*)p; return ok(n->has_label ? n->label.c_str() : nullptr); }
API int h_node_set_position(void* p, int x, int y) { Node* n = (Node*)p; n->x = x; n->y = y; return ok(); }
API int h_node_get_position(void* p, int* x, int* y) { Node* n = (Node*)p; *x = n->x; *y = n->y; return ok(); }
API int h_domain_set_node_size(void* d, unsigned w, unsigned h) { Network* net = (Network*)d; net->node_w = w; net->node_h = h; return ok(); }
API int h_domain_get_node_size(void* d, unsigned* w, unsigned* h) { Network* net = (Network*)d; *w = net->node_w; *h = net->node_h; return ok(); }
API int h_node_add_parent(void* c, void* p) { return fail(add_parent((Node*)c, (Node*)p)); }
API int h_node_remove_parent(void* c, void* p) { return fail(remove_parent((Node*)c, (Node*)p)); }
API int h_node_switch_parent(void* c, void* o, void* nw) {
	Node *n = (Node*)c, *op = (Node*)o, *np = (Node*)nw;
	auto it = std::find(n->parents.begin(), n->parents.end(), op);
	if (it == n->parents.end() || n->home != np->home || op == np) return fail(E_USAGE);
	if (std::find(n->parents.begin(), n->parents.end(), np) != n->parents.end()) return fail(E_TWICE);
	if (is_discrete(op) != is_discrete(np) || op->kind != np->kind || (is_discrete(op) && nstates(op) != nstates(np)) ||
		np->category == CAT_UTILITY || np->category == CAT_INSTANCE) return fail(E_USAGE);
	if (np == n || reaches(n, np)) return fail(E_CYCLIC_NETWORK);
	*it = np;
	unlink(op->children, n);
	np->children.push_back(n);
	for (Table* t : {n->table, n->experience, n->fading})
		if (t) std::replace(t->nodes.begin(), t->nodes.end(), op, np);
	if (n->beta.count(op)) { n->beta[np] = n->beta[op]; n->beta.erase(op); }
	net_changed(n->home);
	net_log(n->home, "switch parent %s of %s to %s", op->name.c_str(), n->name.c_str(), np->name.c_str());
	return ok();
}

/* value of n's table for the states in a (indexed by node) */
static double cpt_value(Node* n, std::map<Node*, int>& a) {
	Table* t = node_table(n);
	std::vector<int> c;
	for (Node* x : t->nodes) if (is_discrete(x)) c.push_back(a[x]);
	return t->data[index_of(t->nodes, c)];
}

/* Arc reversal x -> y (Shachter): both get the union of the parents and the joint is kept. */
API int h_node_reverse_edge(void* p1, void* p2) {
	Node *x = (Node*)p1, *y = (Node*)p2;
	if (std::find(y->parents.begin(), y->parents.end(), x) == y->parents.end()) std::swap(x, y);
	if (std::find(y->parents.begin(), y->parents.end(), x) == y->parents.end()) return fail(E_USAGE);
	if (x->category != CAT_CHANCE || y->category != CAT_CHANCE || !is_discrete(x) || !is_discrete(y)) return fail(E_USAGE);
	for (Node* c : x->children) if (c != y && reaches(c, y)) return fail(E_CYCLIC_NETWORK);	/* another path x -> ... -> y */
	std::vector<Node*> u;	/* union of the parents, except x */
	for (Node* q : x->parents) u.push_back(q);
	for (Node* q : y->parents) if (q != x && std::find(u.begin(), u.end(), q) == u.end()) u.push_back(q);
	for (Node* q : u) if (!is_discrete(q)) return fail(E_USAGE);
	std::vector<Node*> all = u; all.push_back(x); all.push_back(y);
	size_t total = table_size(all), kx = nstates(x), ky = nstates(y);
	std::vector<double> joint(total);	/* over u, x, y */
	std::vector<int> c;
	for (size_t i = 0; i < total; i++) {
		config_of(all, i, c);
		std::map<Node*, int> a;
		for (size_t j = 0; j < all.size(); j++) a[all[j]] = c[j];
		joint[i] = cpt_value(x, a) * cpt_value(y, a);
	}
	unlink(y->parents, x); unlink(x->children, y);
	for (Node* q : std::vector<Node*>(x->parents)) remove_parent(x, q);
	for (Node* q : std::vector<Node*>(y->parents)) remove_parent(y, q);
	for (Node* q : u) { add_parent(y, q); add_parent(x, q); }
	add_parent(x, y);
	Table *ty = node_table(y), *tx = node_table(x);
	reshape_table(ty, table_layout(y), 0);
	reshape_table(tx, table_layout(x), 0);
	size_t nu = total / (kx * ky);
	for (size_t iu = 0; iu < nu; iu++) {
		config_of(all, iu * kx * ky, c);
		std::map<Node*, int> a;
		for (size_t j = 0; j < u.size(); j++) a[u[j]] = c[j];
		for (size_t s = 0; s < ky; s++) {
			double py = 0;
			for (size_t r = 0; r < kx; r++) py += joint[(iu * kx + r) * ky + s];
			a[y] = (int)s;
			std::vector<int> cy;
			for (Node* n : ty->nodes) cy.push_back(a[n]);
			ty->data[index_of(ty->nodes, cy)] = py;
			for (size_t r = 0; r < kx; r++) {
				a[x] = (int)r;
				std::vector<int> cx;
				for (Node* n : tx->nodes) cx.push_back(a[n]);
				tx->data[index_of(tx->nodes, cx)] = py > 0 ? joint[(iu * kx + r) * ky + s] / py : 1.0 / kx;
			}
		}
	}
	net_changed(x->home);
	net_log(x->home, "reverse edge %s -> %s", x->name.c_str(), y->name.c_str());
	return ok();
}
API void** h_node_get_parents(void* p) { Node* n = (Node*)p; return ok(n->lists.put("parents", n->parents)); }
API void** h_node_get_children(void* p) { Node* n = (Node*)p; return ok(n->lists.put("children", n->children)); }
API void* h_node_get_domain(void* p) { Node* n = (Node*)p; return ok(n->home->is_class ? nullptr : (void*)n->home); }
API void* h_node_get_home_class(void* p) { Node* n = (Node*)p; return ok(n->home->is_class ? (void*)n->home : nullptr); }
API void** h_node_get_source(void* p) { Node* n = (Node*)p; return ok(n->lists.put("source", n->source)); }
API void* h_node_get_master(void* p) { return ok((void*)((Node*)p)->master); }
API int h_node_set_number_of_states(void* p, unsigned count) {
	Node* n = (Node*)p;
	int e = set_states(n, count);
	if (e == E_NONE) net_log(n->home, "set number of states of %s to %u", n->name.c_str(), count);
	return fail(e);
}
API int h_node_get_number_of_states(void* p) {
	Node* n = (Node*)p;
	return is_discrete(n) ? ok((int)nstates(n)) : fail(E_USAGE, -1);
}
API int h_node_set_state_label(void* p, unsigned i, const char* label) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || i >= nstates(n) || !label) return fail(E_USAGE);
	n->state_labels[i] = label;
	net_log(n->home, "set label of state %u of %s", i, n->name.c_str());
	return ok();
}
API const char* h_node_get_state_label(void* p, unsigned i) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || i >= nstates(n)) return fail(E_USAGE, (const char*)nullptr);
	return ok(n->state_labels[i].c_str());
}
API int h_node_get_state_index_from_label(void* p, const char* label) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || !label) return fail(E_USAGE, -1);
	for (size_t i = 0; i < nstates(n); i++) if (n->state_labels[i] == label) return ok((int)i);
	return ok(-1);
}

/* Permutes the dimension of node n in table t: new state i is old state perm[i]. */
static void permute_dim(Table* t, Node* n, const std::vector<size_t>& perm) {
	if (!t || std::find(t->nodes.begin(), t->nodes.end(), n) == t->nodes.end()) return;
	std::vector<double> old = t->data;
	size_t j = 0;
	for (Node* x : t->nodes) { if (x == n) break; if (is_discrete(x)) j++; }
	std::vector<int> c;
	for (size_t i = 0; i < old.size(); i++) {
		config_of(t->nodes, i, c);
		c[j] = (int)perm[c[j]];
		t->data[i] = old[index_of(t->nodes, c)];
	}
}

API int h_node_reorder_states(void* p, void** labels) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || !labels) return fail(E_USAGE);
	std::vector<size_t> perm;
	std::set<size_t> seen;
	for (void** l = labels; *l; l++) {
		size_t i = 0;
		while (i < nstates(n) && n->state_labels[i] != (const char*)*l) i++;
		if (i == nstates(n) || !seen.insert(i).second) return fail(E_USAGE);
		perm.push_back(i);
	}
	if (perm.size() != nstates(n)) return fail(E_USAGE);
	std::vector<std::string> labels_old = n->state_labels;
	for (size_t i = 0; i < perm.size(); i++) n->state_labels[i] = labels_old[perm[i]];
	if (n->subtype == SUB_NUMBER) {
		std::vector<double> v = n->state_values;
		for (size_t i = 0; i < perm.size(); i++) n->state_values[i] = v[perm[i]];
	}
	permute_dim(n->table, n, perm);
	for (Node* c : n->children) { permute_dim(c->table, n, perm); permute_dim(c->experience, n, perm); permute_dim(c->fading, n, perm); }
	if (!n->finding.empty()) {
		std::vector<double> f = n->finding;
		for (size_t i = 0; i < perm.size(); i++) n->finding[i] = f[perm[i]];
	}
	net_changed(n->home);
	net_log(n->home, "reorder states of %s", n->name.c_str());
	return ok();
}
API int h_node_set_state_value(void* p, unsigned i, double v) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || (n->subtype != SUB_NUMBER && n->subtype != SUB_INTERVAL) || i >= n->state_values.size()) return fail(E_USAGE);
	n->state_values[i] = v;
	net_tables_changed(n->home);
	net_log(n->home, "set value of state %u of %s", i, n->name.c_str());
	return ok();
}
API double h_node_get_state_value(void* p, unsigned i) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || (n->subtype != SUB_NUMBER && n->subtype != SUB_INTERVAL) || i >= n->state_values.size()) return fail(E_USAGE, -1.0);
	return ok(n->state_values[i]);
}
API int h_node_get_state_index_from_value(void* p, double v) {
	Node* n = (Node*)p;
	if (!is_discrete(n) || (n->subtype != SUB_NUMBER && n->subtype != SUB_INTERVAL)) return fail(E_USAGE, -1);
	for (size_t i = 0; i < nstates(n); i++) {
		if (n->subtype == SUB_NUMBER && n->state_values[i] == v) return ok((int)i);
		if (n->subtype == SUB_INTERVAL && n->state_values[i] <= v && v < n->state_values[i + 1]) return ok((int)i);
	}
	return ok(-1);
}

/* ---------- exports: tables (J2) ---------- */
API void* h_node_get_table(void* p) {
	Table* t = node_table((Node*)p);
	return t ? ok((void*)t) : fail(E_USAGE, (void*)nullptr);
}
API unsigned h_table_get_size(void* t) { return ok((unsigned)((Table*)t)->data.size()); }
API double* h_table_get_data(void* t) { return ok(((Table*)t)->data.data()); }
API void _h_table_touch(void* p) {
	Table* t = (Table*)p;
	if (t->owner) net_tables_changed(t->owner->home);
	ok();
}
API void** h_table_get_nodes(void* p) { Table* t = (Table*)p; return ok(t->lists.put("nodes", t->nodes)); }
API int h_table_reorder_nodes(void* p, void** order) {
	Table* t = (Table*)p;
	if (!order) return fail(E_USAGE);
	std::vector<Node*> l;
	for (void** o = order; *o; o++) l.push_back((Node*)*o);
	std::vector<Node*> a = t->nodes, b = l;
	std::sort(a.begin(), a.end()); std::sort(b.begin(), b.end());
	if (a != b || std::adjacent_find(b.begin(), b.end()) != b.end()) return fail(E_USAGE);
	std::vector<Node*> d;
	for (Node* n : l) if (is_discrete(n)) d.push_back(n);
	for (Node* n : l) if (!is_discrete(n)) d.push_back(n);
	std::vector<double> data(t->data.size());
	std::vector<int> c, c2;
	std::vector<Node*> od;
	for (Node* n : t->nodes) if (is_discrete(n)) od.push_back(n);
	for (size_t i = 0; i < data.size(); i++) {
		config_of(d, i, c);
		c2.clear();
		for (Node* n : od) c2.push_back(c[std::find(d.begin(), d.end(), n) - d.begin()]);
		data[i] = t->data[index_of(od, c2)];
	}
	t->nodes = d;
	t->dims = dims_of(d);
	t->data.swap(data);
	if (t->owner) net_tables_changed(t->owner->home);
	return ok();
}
API int h_table_delete(void* p) {
	Table* t = (Table*)p;
	if (t->kind == TABLE_NODE && t->owner) return fail(E_USAGE);
	delete_table(t);
	return ok();
}
API unsigned h_table_d_rank(void* p) {
	unsigned r = 0;
	for (Node* n : ((Table*)p)->nodes) if (is_discrete(n)) r++;
	return ok(r);
}
API unsigned h_table_get_index_from_configuration(void* p, unsigned* config) {
	Table* t = (Table*)p;
	std::vector<int> c;
	size_t j = 0;
	for (Node* n : t->nodes)
		if (is_discrete(n)) {
			if (config[j] >= nstates(n)) return fail(E_USAGE, 0u);
			c.push_back((int)config[j++]);
		}
	return ok((unsigned)index_of(t->nodes, c));
}
API int h_table_get_configuration_from_index(void* p, unsigned* config, unsigned index) {
	Table* t = (Table*)p;
	if (index >= t->data.size()) return fail(E_USAGE);
	std::vector<int> c;
	config_of(t->nodes, index, c);
	for (size_t j = 0; j < c.size(); j++) config[j] = (unsigned)c[j];
	return ok();
}

/* ---------- exports: attributes (J14) ---------- */
API int h_domain_set_attribute(void* d, const char* key, const char* value) {
	if (!valid_name(key)) return fail(E_INVALID_NAME);
	((Network*)d)->attrs.set(key, value);
	net_log((Network*)d, "set attribute %s", key);
	return ok();
}
API const char* h_domain_get_attribute(void* d, const char* key) { return key ? ok(((Network*)d)->attrs.get(key)) : fail(E_USAGE, (const char*)nullptr); }
API void* h_domain_get_first_attribute(void* d) { return ok((void*)((Network*)d)->attrs.first); }
API int h_node_set_attribute(void* p, const char* key, const char* value) {
	if (!valid_name(key)) return fail(E_INVALID_NAME);
	((Node*)p)->attrs.set(key, value);
	net_log(((Node*)p)->home, "set attribute %s of %s", key, ((Node*)p)->name.c_str());
	return ok();
}
API const char* h_node_get_attribute(void* p, const char* key) { return key ? ok(((Node*)p)->attrs.get(key)) : fail(E_USAGE, (const char*)nullptr); }
API void* h_node_get_first_attribute(void* p) { return ok((void*)((Node*)p)->attrs.first); }
API void* h_attribute_get_next(void* a) { return ok((void*)((Attr*)a)->next); }
API const char* h_attribute_get_key(void* a) { return ok(((Attr*)a)->key.c_str()); }
API const char* h_attribute_get_value(void* a) { return ok(((Attr*)a)->value.c_str()); }

/* ---------- exports: the log file (J18) ---------- */
API int hcs_domain_set_log_file(void* d, const char* file_name, int append) {
	Network* net = (Network*)d;
	if (net->log) { fclose(net->log); net->log = nullptr; }
	if (!file_name) return ok();
	net->log = fopen(file_name, append ? "a" : "w");
	if (!net->log) return fail(E_IO);
	net_log(net, "log file opened");
	return ok();
}

/* ---------- exports: errors (J19) ---------- */
static const char* const error_names[] = {
	"h_error_none", "h_error_usage", "h_error_io", "h_error_no_memory", "h_error_cg_limids_not_supported",
	"h_error_twice", "h_error_invalid_name", "h_error_cyclic_network", "h_error_cyclic_functional_dependency",
	"h_error_functional_dependency", "h_error_size_too_large", "h_error_fast_retraction", "h_error_rounding",
	"h_error_bad_kb_password", "h_error_bad_kb_version", "h_error_bad_kb_type", "h_error_bad_kb_format",
	"h_error_not_compiled", "h_error_invalid_probability_potential", "h_error_chain_graph", "h_error_enumeration",
	"h_error_no_equilibrium", "h_error_low_density", "h_error_zero_variance", "h_error_inconsistency_or_underflow",
	"h_error_overflow", "h_error_cg_evidence_incorporated", "h_error_normalization", "h_error_compressed",
	"h_error_table_too_large", "h_error_invalid_evidence", "h_error_case_state_too_large", "h_error_no_value",
	"h_error_parse", "h_error_invalid_expression", "h_error_syntax", "h_error_division_by_zero",
	"h_error_inappropriate_arguments", "h_error_computation_failed", "h_error_insufficient_state_range",
	"h_error_invalid_state_values", "h_error_cyclic_instance_hierarchy", "h_error_illegal_binding", "h_error_locale",
	"h_error_invalid_license", "h_error_expired_license", "h_error_demo", "h_error_error"};
static const char* const error_descriptions[] = {
	"No error", "Usage error: an argument is invalid for this operation", "Input/output error",
	"Out of memory", "CG LIMIDs are not supported", "Repeated operation (for example a link added twice)",
	"Invalid name", "The network would have a directed cycle", "Cyclic functional dependency",
	"Functional dependency", "Size too large", "Operation not possible in fast-retraction mode",
	"Rounding error", "Wrong knowledge base password", "Unsupported knowledge base version",
	"Wrong knowledge base type", "Not a knowledge base file", "The domain is not compiled",
	"Invalid probability potential", "Chain graph", "Enumeration error", "No equilibrium",
	"Low density", "Zero variance", "The evidence is inconsistent, or an underflow occurred", "Overflow",
	"CG evidence already incorporated", "Normalization failed", "The domain is compressed", "Table too large",
	"Invalid evidence", "Case state too large", "No value", "Parse error", "Invalid expression",
	"Syntax error", "Division by zero", "Inappropriate arguments", "Computation failed",
	"Insufficient state range", "Invalid state values", "Cyclic instance hierarchy", "Illegal binding",
	"Locale error", "Invalid license", "Expired license", "Demo version limit", "General error"};
API int h_error_code() { return g_err; }
API const char* h_error_name(int e) { return error_names[e >= 0 && e <= E_ERROR ? e : E_ERROR]; }
API const char* h_error_description(int e) { return error_descriptions[e >= 0 && e <= E_ERROR ? e : E_ERROR]; }
