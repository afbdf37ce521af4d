/* STAND-IN for the native engine, not the engine: NET text and the stand-in's own knowledge-base files
 * (NATIVE_API.md J8, J9). The reader builds the network as it reads; the writer writes what the reader reads. */
#include "engine.h"
#include <set>

/* ---------- reading: tokens and values ---------- */
enum { T_END, T_ID, T_NUM, T_STR, T_PUNCT, T_LIST };
struct Tok { int type = T_END; std::string s; double num = 0; unsigned line = 1; size_t begin = 0, end = 0; };
/* A value after "key =": an atom, or a list in parentheses; begin/end locate its text in the source. */
struct Val : Tok { std::vector<Val> items; };
struct NetError { unsigned line; std::string msg; };
[[noreturn]] static void bad(const Tok& t, const std::string& msg) { throw NetError{t.line, msg}; }
static bool is(const Tok& t, const char* punct) { return t.type == T_PUNCT && t.s == punct; }

/* Names, numbers (strtod's, so also -infinity), "strings" with \" and \\ escapes, single-character punctuation;
 * % starts a comment that runs to the end of the line. */
static std::vector<Tok> tokenize(const std::string& s) {
	std::vector<Tok> v;
	unsigned line = 1;
	size_t i = 0, n = s.size();
	for (;;) {
		while (i < n && (isspace((unsigned char)s[i]) || s[i] == '%')) {
			if (s[i] == '%') while (i < n && s[i] != '\n') i++;
			else if (s[i++] == '\n') line++;
		}
		Tok t;
		t.line = line; t.begin = i;
		char c = i < n ? s[i] : 0, *e = nullptr;
		if (isdigit((unsigned char)c) || c == '-' || c == '+' || c == '.') t.num = strtod(s.c_str() + i, &e);
		if (i >= n) { t.end = i; v.push_back(t); return v; }
		if (c == '"') {
			t.type = T_STR;
			for (i++; i < n && s[i] != '"'; t.s += s[i++]) {
				if (s[i] == '\\' && i + 1 < n) i++;
				if (s[i] == '\n') line++;
			}
			if (i++ >= n) bad(t, "unterminated string");
		} else if (e && e > s.c_str() + i) {
			t.type = T_NUM;
			i = e - s.c_str();
		} else if (isalpha((unsigned char)c) || c == '_') {
			t.type = T_ID;
			while (i < n && (isalnum((unsigned char)s[i]) || s[i] == '_' || s[i] == '.')) t.s += s[i++];
		} else {
			t.type = T_PUNCT; t.s = c; i++;
		}
		t.end = i;
		v.push_back(t);
	}
}

struct Reader {
	const std::string& src;
	std::vector<Tok> toks;
	size_t i = 0;
	Network* net;			/* the network read into */
	bool nodes_only;		/* h_domain_parse_nodes: skip the network's own items */
	std::vector<Node*> created;	/* the nodes declared so far */
	std::set<Node*> with_potential;
	/* h_net_parse_classes: the collection, its class handler, the classes made; in a class: inputs = (...) and
	 * outputs = (...), and the input bindings (instance, formal = actual), done at its end */
	CC* cc = nullptr; GetClassHandler get_class = nullptr; void* data = nullptr;
	std::vector<Network*> classes;
	std::vector<std::pair<Val, bool>> interface;
	std::vector<std::pair<Node*, std::pair<Tok, Tok>>> bindings;
	Reader(const std::string& text, Network* n, bool only) : src(text), net(n), nodes_only(only) {}
	const Tok& peek() const { return toks[i]; }
	const Tok& next() { return toks[i < toks.size() - 1 ? i++ : i]; }
	bool at(const char* punct) const { return is(peek(), punct); }
	std::string text(const Tok& t) const { return t.type == T_END ? "end of text" : "'" + src.substr(t.begin, t.end - t.begin) + "'"; }
	void expect(const char* punct) { if (!at(punct)) bad(peek(), std::string("expected '") + punct + "', found " + text(peek())); next(); }
};

static Val parse_val(Reader& r) {
	Val v;
	(Tok&)v = r.next();
	if (v.type == T_END || is(v, ";") || is(v, ")") || is(v, "{") || is(v, "}")) bad(v, "expected a value, found " + r.text(v));
	if (is(v, "(")) {
		v.type = T_LIST;
		while (!r.at(")")) {
			if (r.peek().type == T_END || r.at(";")) bad(r.peek(), "expected ')', found " + r.text(r.peek()));
			v.items.push_back(parse_val(r));
		}
		v.end = r.next().end;
	}
	return v;
}

/* "= value... ;" after a key: the values, as one list */
static Val parse_assignment(Reader& r) {
	r.expect("=");
	Val seq;
	seq.type = T_LIST; seq.line = r.peek().line; seq.begin = r.peek().begin;
	do seq.items.push_back(parse_val(r)); while (!r.at(";") && !r.at("}") && r.peek().type != T_END);
	seq.end = r.peek().begin;
	r.expect(";");
	return seq;
}

static const Val& single(const Val& seq, int type, const char* what) {
	if (seq.items.size() != 1 || seq.items[0].type != type) bad(seq, std::string("expected ") + what);
	return seq.items[0];
}
static const std::string* string_value(const Val& seq) { return seq.items.size() == 1 && seq.items[0].type == T_STR ? &seq.items[0].s : nullptr; }
static double number(const Tok& t) {
	if (t.type == T_ID && t.s == "infinity") return INFINITY;
	if (t.type != T_NUM) bad(t, "expected a number");
	return t.num;
}
static std::vector<double> numbers(const Val& seq, size_t count, const char* what) {
	const Val& l = single(seq, T_LIST, what);
	if (l.items.size() != count) bad(l, std::string("expected ") + what);
	std::vector<double> v;
	for (const Val& x : l.items) v.push_back(number(x));
	return v;
}

/* ---------- reading: the network, nodes and potentials ---------- */
/* An item "key = value;" of the network: node_size, or an attribute. */
static void net_item(Reader& r, const std::string& key, const Val& v) {
	if (r.nodes_only) return;
	if (!r.net) bad(v, "expected a class");
	if ((key == "inputs" || key == "outputs") && r.net->is_class) r.interface.push_back({v, key == "outputs"});
	else if (key == "node_size") {
		std::vector<double> s = numbers(v, 2, "(width height)");
		r.net->node_w = (unsigned)s[0]; r.net->node_h = (unsigned)s[1];
	} else if (const std::string* s = string_value(v)) r.net->attrs.set(key.c_str(), s->c_str());
}

/* An item "key = value;" of a node; subtype comes first, then states, then the rest. */
static int item_pass(const std::string& key) { return key == "subtype" ? 0 : key == "states" ? 1 : 2; }
static void node_item(Node* n, const std::string& key, const Val& v) {
	if (key == "subtype") {
		static const char* const names[] = {"label", "boolean", "number", "interval"};
		const Val& s = single(v, T_ID, "label, boolean, number or interval");
		int st = (int)(std::find(names, names + 4, s.s) - names);
		if (st == 4 || !is_discrete(n)) bad(s, "bad subtype " + s.s);
		n->subtype = SUB_LABEL + st;
		if (n->subtype == SUB_BOOLEAN) { set_states(n, 2); n->state_labels = {"false", "true"}; }
	} else if (key == "states") {
		const Val& l = single(v, T_LIST, "a list of state labels");
		if (!is_discrete(n) || (n->subtype == SUB_BOOLEAN && l.items.size() != 2)) bad(l, "bad states for " + n->name);
		set_states(n, l.items.size());
		for (size_t i = 0; i < l.items.size(); i++) {
			if (l.items[i].type != T_STR) bad(l.items[i], "expected a state label");
			n->state_labels[i] = l.items[i].s;
		}
	} else if (key == "state_values") {
		if (!is_discrete(n) || (n->subtype != SUB_NUMBER && n->subtype != SUB_INTERVAL)) bad(v, n->name + " has no state values");
		n->state_values = numbers(v, n->state_values.size(), "one value per state (interval nodes: one more)");
	} else if (key == "label") {
		n->label = single(v, T_STR, "a string").s;
		n->has_label = true;
	} else if (key == "position") {
		std::vector<double> p = numbers(v, 2, "(x y)");
		n->x = (int)p[0]; n->y = (int)p[1];
	} else if (const std::string* s = string_value(v)) n->attrs.set(key.c_str(), s->c_str());
}

/* { key = value; ... } */
static std::vector<std::pair<std::string, Val>> parse_items(Reader& r) {
	r.expect("{");
	std::vector<std::pair<std::string, Val>> items;
	while (!r.at("}")) {
		Tok key = r.next();
		if (key.type != T_ID) bad(key, "expected '}', found " + r.text(key));
		items.push_back({key.s, parse_assignment(r)});
	}
	r.next();
	return items;
}

/* [discrete | continuous] node, decision, utility, [discrete] function NAME { items } */
static void parse_node(Reader& r, const Tok& first) {
	std::string word = first.s;
	int kind = KIND_DISCRETE, category;
	bool prefix = word == "discrete" || word == "continuous";
	if (prefix) {
		if (word == "continuous") kind = KIND_CONTINUOUS;
		word = r.peek().type == T_ID ? r.next().s : "";
	}
	if (word == "node") category = CAT_CHANCE;
	else if (word == "decision" && kind == KIND_DISCRETE) category = CAT_DECISION;
	else if (word == "utility" && !prefix) { category = CAT_UTILITY; kind = KIND_OTHER; }
	else if (word == "function" && kind == KIND_DISCRETE) { category = CAT_FUNCTION; if (!prefix) kind = KIND_OTHER; }
	else bad(first, "expected a declaration, found " + r.text(first));
	Tok name = r.next();
	if (name.type != T_ID) bad(name, "expected a node name, found " + r.text(name));
	if (find_node(r.net, name.s)) bad(name, "node " + name.s + " is declared twice");
	std::vector<std::pair<std::string, Val>> items = parse_items(r);
	Node* n = new_node(r.net, category, kind, SUB_LABEL);
	n->name = name.s;
	r.created.push_back(n);
	for (int pass = 0; pass < 3; pass++)
		for (auto& it : items) if (item_pass(it.first) == pass) node_item(n, it.first, it.second);
}

/* The discrete nodes of a potential in NET order: the discrete parents, then the node itself if discrete. */
static std::vector<Node*> net_order(Node* n) {
	std::vector<Node*> d;
	for (Node* p : n->parents) if (is_discrete(p)) d.push_back(p);
	if (is_discrete(n)) d.push_back(n);
	return d;
}

/* fn(i, j) for each entry of table t: i its index in NET order (parents outer, the node inner), j its index in t. */
static void for_entries(Node* n, Table* t, const std::function<void(size_t, size_t)>& fn) {
	std::vector<Node*> d = net_order(n);
	std::vector<int> c, tc;
	for (size_t i = 0, size = table_size(d); i < size; i++) {
		config_of(d, i, c);
		tc.clear();
		for (Node* x : t->nodes) if (is_discrete(x)) tc.push_back(c[std::find(d.begin(), d.end(), x) - d.begin()]);
		fn(i, index_of(t->nodes, tc));
	}
}

/* The entries of data = (...), in order: numbers, or normal (...) for continuous nodes. */
struct Entry { double num; const Val* normal; };
static void flatten(const Val& v, std::vector<Entry>& out) {
	for (size_t i = 0; i < v.items.size(); i++) {
		const Val& x = v.items[i];
		if (x.type == T_LIST) flatten(x, out);
		else if (x.type == T_ID && x.s == "normal" && i + 1 < v.items.size() && v.items[i + 1].type == T_LIST) out.push_back({0, &v.items[++i]});
		else out.push_back({number(x), nullptr});
	}
}

/* normal ( alpha [+|- beta * Parent]..., gamma ): the distribution of continuous node n for discrete configuration k */
static void parse_normal(Node* n, const Val& args, size_t k) {
	const std::vector<Val>& a = args.items;
	double alpha = 0;
	std::map<Node*, double> betas;
	size_t i = 0;
	while (i < a.size() && !is(a[i], ",")) {
		double sign = is(a[i], "-") ? -1 : 1;
		if (is(a[i], "+") || is(a[i], "-")) i++;
		if (i == a.size()) bad(args, "expected a number");
		double c = sign * number(a[i++]);
		if (i < a.size() && is(a[i], "*")) {
			Node* p = i + 1 < a.size() && a[i + 1].type == T_ID ? find_node(n->home, a[i + 1].s) : nullptr;
			if (!p || std::find(n->parents.begin(), n->parents.end(), p) == n->parents.end() || p->kind != KIND_CONTINUOUS)
				bad(a[i], "expected a continuous parent of " + n->name);
			betas[p] += c;
			i += 2;
		} else alpha += c;
	}
	if (i + 2 != a.size()) bad(args, "expected normal (mean, variance)");
	n->alpha[k] = alpha;
	n->gamma[k] = number(a[i + 1]);
	if (!(n->gamma[k] >= 0)) bad(a[i + 1], "a variance can't be negative");
	for (auto& b : betas) {
		std::vector<double>& v = n->beta[b.first];
		v.resize(n->alpha.size(), 0.0);
		v[k] = b.second;
	}
}

/* data = (...) of a potential: the node's table, or the distributions of a continuous node (indexed as its table) */
static void set_data(Node* n, const Val& v) {
	std::vector<Entry> e;
	flatten(v, e);
	Table* t = node_table(n);
	bool cg = n->kind == KIND_CONTINUOUS;
	if (!t) bad(v, n->name + " has no table");
	if (e.size() != t->data.size()) bad(v, "expected " + std::to_string(t->data.size()) + " entries for " + n->name + ", found " + std::to_string(e.size()));
	for (const Entry& x : e) if ((x.normal != nullptr) != cg) bad(v, cg ? "expected normal distributions" : "expected numbers");
	for_entries(n, t, [&](size_t i, size_t j) { if (cg) parse_normal(n, *e[i].normal, j); else t->data[j] = e[i].num; });
}

/* An item "key = value;" of a potential */
static void potential_item(Node* n, const std::string& key, const Val& v, const std::string& text) {
	if (key == "data") set_data(n, v);
	else if (key == "model_nodes" || key == "samples_per_interval" || key == "model_data") {
		std::string e = net_model_item(n, key, text);
		if (!e.empty()) bad(v, e);
	}
}

static Node* named_node(Reader& r, const Tok& t) {
	Node* n = t.type == T_ID ? find_node(r.net, t.s) : nullptr;
	if (!n) bad(t, "expected a declared node, found " + r.text(t));
	return n;
}

/* potential ( node [| parents] ) { items } */
static void parse_potential(Reader& r) {
	r.expect("(");
	Tok name = r.next();
	Node* n = named_node(r, name);
	if (std::find(r.created.begin(), r.created.end(), n) == r.created.end()) bad(name, n->name + " is not declared in this text");
	if (!r.with_potential.insert(n).second) bad(name, "a second potential for " + n->name);
	if (r.at("|"))
		for (r.next(); !r.at(")");) {
			Tok pt = r.next();
			Node* p = named_node(r, pt);
			if (int e = add_parent(n, p))
				bad(pt, e == E_CYCLIC_NETWORK ? "the parent " + p->name + " of " + n->name + " makes a cycle" : p->name + " can't be a parent of " + n->name);
		}
	r.expect(")");
	r.expect("{");
	while (!r.at("}")) {
		Tok key = r.next();
		if (key.type != T_ID) bad(key, "expected '}', found " + r.text(key));
		Val v = parse_assignment(r);
		potential_item(n, key.s, v, r.src.substr(v.begin, v.end - v.begin));
	}
	r.next();
}

/* ---------- reading: classes ---------- */
static Tok name_token(Reader& r, const char* what) {
	Tok t = r.next();
	if (t.type != T_ID) bad(t, std::string("expected ") + what + ", found " + r.text(t));
	if (r.net && find_node(r.net, t.s)) bad(t, "node " + t.s + " is declared twice");
	return t;
}

/* instance NAME : CLASS (formal = actual, ...; clone = output, ...) { items }; a class the collection lacks is
 * asked of the class handler (with the collection's backpointer, NATIVE_API.md section 6), then looked up again. */
static void parse_instance(Reader& r) {
	Tok name = name_token(r, "an instance name");
	r.expect(":");
	Tok cn = r.next();
	Network* c = cn.type == T_ID ? (Network*)h_cc_get_class_by_name(r.cc, cn.s.c_str()) : nullptr;
	if (!c && cn.type == T_ID && r.get_class) {
		r.get_class(cn.s.c_str(), (void*)(intptr_t)r.cc->bp, r.data);
		c = (Network*)h_cc_get_class_by_name(r.cc, cn.s.c_str());
	}
	if (!c) bad(cn, "expected a class, found " + r.text(cn));
	Node* inst = (Node*)h_class_new_instance(r.net, c);
	if (!inst) bad(cn, "class " + c->class_name + " contains class " + r.net->class_name);
	inst->name = name.s;
	r.created.push_back(inst);
	for (auto& o : inst->output_clones) o.second->name.clear();	/* named by the output bindings */
	r.expect("(");
	for (bool outputs = false; !r.at(")");) {
		if (r.at(",") || (r.at(";") && !outputs)) { outputs |= r.next().s == ";"; continue; }
		Tok a = r.next();
		r.expect("=");
		Tok b = r.next();
		if (a.type != T_ID || b.type != T_ID) bad(a, "expected a binding name = name");
		if (!outputs) { r.bindings.push_back({inst, {a, b}}); continue; }
		Node* o = find_node(c, b.s);
		auto clone = o ? inst->output_clones.find(o) : inst->output_clones.end();
		if (clone == inst->output_clones.end()) bad(b, b.s + " is not an output of class " + c->class_name);
		if (find_node(r.net, a.s)) bad(a, "node " + a.s + " is declared twice");
		clone->second->name = a.s;
	}
	r.next();
	for (auto& o : inst->output_clones) if (o.second->name.empty()) o.second->name = unique_name(r.net, "C");
	for (auto& it : parse_items(r)) node_item(inst, it.first, it.second);
}

/* temporal NAME : MASTER { items } */
static void parse_temporal(Reader& r) {
	Tok name = name_token(r, "a node name");
	r.expect(":");
	Tok mt = r.next();
	Node* n = (Node*)h_node_create_temporal_clone(named_node(r, mt));
	if (!n) bad(mt, mt.s + " can't have a temporal clone");
	n->name = name.s;
	r.created.push_back(n);
	for (auto& it : parse_items(r)) node_item(n, it.first, it.second);
}

/* class NAME { items, nodes, instances, temporal clones, potentials } */
static void parse_body(Reader& r, bool block);
static void parse_class(Reader& r) {
	Tok name = name_token(r, "a class name");
	if (h_cc_get_class_by_name(r.cc, name.s.c_str())) bad(name, "class " + name.s + " is defined twice");
	r.net = (Network*)h_cc_new_class(r.cc);
	r.classes.push_back(r.net);
	if (h_class_set_name(r.net, name.s.c_str())) bad(name, "bad class name " + name.s);
	r.created.clear();
	r.with_potential.clear();
	r.expect("{");
	parse_body(r, true);
	for (Node* n : r.created) if (n->model && node_table(n)) generate_table(n);
	for (auto& b : r.bindings) {
		Node* f = find_node(b.first->instance_of, b.second.first.s);
		if (!f || h_node_set_input(b.first, f, named_node(r, b.second.second)))
			bad(b.second.first, "can't bind " + b.second.first.s + " of " + b.first->name + " to " + b.second.second.s);
	}
	for (auto& i : r.interface)
		for (const Val& x : single(i.first, T_LIST, "a list of nodes").items)
			if ((i.second ? h_node_add_to_outputs : h_node_add_to_inputs)(named_node(r, x))) bad(x, r.text(x) + " can't be an input or output");
	r.bindings.clear();
	r.interface.clear();
	r.net = nullptr;
}

/* The declarations until the end of the text, or until '}' in a block: net { ... }, nodes, potentials, items. */
static void parse_body(Reader& r, bool block) {
	for (;;) {
		if (r.peek().type == T_END) {
			if (block) bad(r.peek(), "expected '}', found end of text");
			return;
		}
		if (block && r.at("}")) { r.next(); return; }
		Tok t = r.next();
		if (t.type != T_ID) bad(t, "expected a declaration, found " + r.text(t));
		if (r.at("=")) net_item(r, t.s, parse_assignment(r));
		else if (r.cc && !r.net) { if (t.s != "class") bad(t, "expected a class, found " + r.text(t)); parse_class(r); }
		else if (t.s == "instance" && r.cc) parse_instance(r);
		else if (t.s == "temporal" && r.net->is_class) parse_temporal(r);
		else if (t.s == "net" && r.at("{")) { r.next(); parse_body(r, true); }
		else if (t.s == "potential") parse_potential(r);
		else parse_node(r, t);
	}
}

/* Reads NET text into net; created gets the nodes declared. On a syntax error, calls the handler, deletes
 * the nodes declared and returns E_PARSE. */
static int read_net(Network* net, const std::string& text, bool nodes_only, ParseErrorHandler h, void* data, std::vector<Node*>& created) {
	Reader r(text, net, nodes_only);
	try {
		r.toks = tokenize(text);
		parse_body(r, false);
		for (Node* n : r.created) if (n->model && node_table(n)) generate_table(n);	/* from the model; if it can't, the data read stays */
		created = r.created;
		return E_NONE;
	} catch (const NetError& e) {
		if (h) h(e.line, e.msg.c_str(), data);
		for (Node* n : r.created) delete_node(n);
		return E_PARSE;
	}
}

/* Reads the class blocks of NET text into cc. On a syntax error, calls the handler, deletes the classes it read
 * and returns E_PARSE. */
int read_classes(CC* cc, const std::string& text, GetClassHandler get_class, ParseErrorHandler h, void* data) {
	Reader r(text, nullptr, false);
	r.cc = cc; r.get_class = get_class; r.data = data;
	try {
		r.toks = tokenize(text);
		parse_body(r, false);
		return E_NONE;
	} catch (const NetError& e) {
		if (h) h(e.line, e.msg.c_str(), data);
		for (size_t i = r.classes.size(); i-- > 0;) h_class_delete(r.classes[i]);
		return E_PARSE;
	}
}

Network* parse_net(const std::string& text, ParseErrorHandler h, void* data, int* err) {
	Network* net = new_network(false);
	std::vector<Node*> nodes;
	*err = read_net(net, text, false, h, data, nodes);
	if (*err == E_NONE) return net;
	delete_network(net);
	return nullptr;
}

/* ---------- writing ---------- */
static std::string num_str(double v) {
	if (std::isinf(v)) return v < 0 ? "-infinity" : "infinity";
	char b[32];
	snprintf(b, sizeof b, "%.15g", v);
	if (strtod(b, nullptr) != v) snprintf(b, sizeof b, "%.17g", v);
	return b;
}
static std::string quoted(const std::string& s) {
	std::string q = "\"";
	for (char c : s) { if (c == '"' || c == '\\') q += '\\'; q += c; }
	return q + "\"";
}
static void write_attrs(std::string& out, const Attrs& a) {
	for (Attr* x = a.first; x; x = x->next) out += "\t" + x->key + " = " + quoted(x->value) + ";\n";
}

static const char* declaration(const Node* n) {
	switch (n->category) {
	case CAT_DECISION: return "decision";
	case CAT_UTILITY: return "utility";
	case CAT_FUNCTION: return n->kind == KIND_DISCRETE ? "discrete function" : "function";
	default: return n->kind == KIND_CONTINUOUS ? "continuous node" : "node";
	}
}

/* instance NAME : CLASS (formal = actual, ...; clone = output, ...) */
static std::string instance_header(Node* n) {
	std::string s = "instance " + n->name + " : " + n->instance_of->class_name + " (", sep;
	for (Node* f : n->instance_of->inputs) {
		auto b = n->input_bindings.find(f);
		if (b != n->input_bindings.end()) { s += sep + f->name + " = " + b->second->name; sep = ", "; }
	}
	s += "; ";
	sep = "";
	for (Node* o : n->instance_of->outputs) { s += sep + n->output_clones[o]->name + " = " + o->name; sep = ", "; }
	return s + ")";
}

/* Output clones are named in their instance's header; temporal clones in classes name their master. */
static void write_node(std::string& out, Node* n) {
	static const char* const subtypes[] = {"label", "boolean", "number", "interval"};
	if (n->master) return;
	if (n->instance_of) out += instance_header(n);
	else if (n->temporal_master && n->home->is_class) out += "temporal " + n->name + " : " + n->temporal_master->name;
	else out += std::string(declaration(n)) + " " + n->name;
	out += "\n{\n";
	if (n->has_label) out += "\tlabel = " + quoted(n->label) + ";\n";
	out += "\tposition = (" + std::to_string(n->x) + " " + std::to_string(n->y) + ");\n";
	if (is_discrete(n)) {
		if (n->subtype != SUB_LABEL) out += std::string("\tsubtype = ") + subtypes[n->subtype - SUB_LABEL] + ";\n";
		out += "\tstates = (";
		for (size_t i = 0; i < nstates(n); i++) out += (i ? " " : "") + quoted(n->state_labels[i]);
		out += ");\n";
		if (n->subtype == SUB_NUMBER || n->subtype == SUB_INTERVAL) {
			out += "\tstate_values = (";
			for (size_t i = 0; i < n->state_values.size(); i++) out += (i ? " " : "") + num_str(n->state_values[i]);
			out += ");\n";
		}
	}
	write_attrs(out, n->attrs);
	out += "}\n\n";
}

static std::string normal_str(Node* n, size_t k) {
	std::string s = "normal (" + num_str(n->alpha[k]);
	for (Node* p : n->parents) {
		auto b = n->beta.find(p);
		double v = b != n->beta.end() && k < b->second.size() ? b->second[k] : 0;
		if (v != 0) s += (v < 0 ? " - " : " + ") + num_str(fabs(v)) + " * " + p->name;
	}
	return s + ", " + num_str(n->gamma[k]) + ")";
}

/* The entries in NET order, one level of parentheses per discrete node. */
static void write_nested(std::string& out, const std::vector<size_t>& dims, size_t level, size_t& i, const std::vector<std::string>& entries) {
	if (level == dims.size()) { out += entries[i++]; return; }
	out += "(";
	for (size_t s = 0; s < dims[level]; s++) { if (s) out += " "; write_nested(out, dims, level + 1, i, entries); }
	out += ")";
}

static void write_potential(std::string& out, Node* n) {
	if (n->master || n->instance_of) return;
	out += "potential (" + n->name;
	if (!n->parents.empty()) out += " |";
	for (Node* p : n->parents) out += " " + p->name;
	out += ")\n{\n";
	if (n->model) out += net_model_items(n);
	if (Table* t = node_table(n)) {
		std::vector<size_t> dims;
		for (Node* x : net_order(n)) dims.push_back(nstates(x));
		std::vector<std::string> entries(t->data.size());
		for_entries(n, t, [&](size_t i, size_t j) { entries[i] = n->kind == KIND_CONTINUOUS ? normal_str(n, j) : num_str(t->data[j]); });
		size_t i = 0;
		out += dims.empty() ? "\tdata = (" : "\tdata = ";
		write_nested(out, dims, 0, i, entries);
		out += dims.empty() ? ");\n" : ";\n";
	}
	out += "}\n\n";
}

static std::string name_list(const std::vector<Node*>& v) {
	std::string s;
	for (Node* n : v) s += (s.empty() ? "" : " ") + n->name;
	return "(" + s + ")";
}

/* A domain: net { items } and the nodes and potentials. A class: all of them in class NAME { ... }. */
std::string net_to_string(Network* net) {
	std::string out = net->is_class ? "class " + net->class_name + "\n{\n" : "net\n{\n";
	if (net->is_class) out += "\tinputs = " + name_list(net->inputs) + ";\n\toutputs = " + name_list(net->outputs) + ";\n";
	if (net->node_w || net->node_h) out += "\tnode_size = (" + std::to_string(net->node_w) + " " + std::to_string(net->node_h) + ");\n";
	write_attrs(out, net->attrs);
	out += net->is_class ? "\n" : "}\n\n";
	for (Node* n : net->nodes) write_node(out, n);
	for (Node* n : net->nodes) write_potential(out, n);
	return net->is_class ? out + "}\n\n" : out;
}

/* The classes of cc, each after the classes it instantiates. */
std::string cc_to_string(CC* cc) {
	std::vector<Network*> done;
	std::string out;
	std::function<void(Network*)> write = [&](Network* c) {
		if (std::find(done.begin(), done.end(), c) != done.end()) return;
		done.push_back(c);
		for (Node* n : c->nodes) if (n->instance_of) write(n->instance_of);
		out += net_to_string(c);
	};
	for (Network* c : cc->classes) write(c);
	return out;
}

/* ---------- files ---------- */
static int read_file(const char* name, std::string& text) {
	FILE* f = fopen(name, "rb");
	if (!f) return E_IO;
	char b[4096];
	text.clear();
	for (size_t k; (k = fread(b, 1, sizeof b, f)) > 0;) text.append(b, k);
	fclose(f);
	return E_NONE;
}
static int write_file(const char* name, const std::string& text) {
	FILE* f = fopen(name, "wb");
	if (!f) return E_IO;
	bool good = fwrite(text.data(), 1, text.size(), f) == text.size();
	return fclose(f) == 0 && good ? E_NONE : E_IO;
}
/* NET text has a '{'; anything else is the name of a NET file. */
static int read_source(const char* s, std::string& text, bool& is_file) {
	if (!s) return E_USAGE;
	is_file = !strchr(s, '{');
	if (is_file) return read_file(s, text);
	text = s;
	return E_NONE;
}
static void set_file_name(Network* net, const char* name) { net->file_name = name; net->has_file_name = true; }

/* The stand-in's knowledge-base file: a header line, a line with a hash of the password ("-" for none), the NET text. */
static const char* const kb_header = "HAPI engine stand-in knowledge base";
static std::string password_hash(const char* password) {
	if (!password || !*password) return "-";
	uint64_t h = 14695981039346656037ull;	/* FNV-1a */
	for (const char* p = password; *p; p++) h = (h ^ (unsigned char)*p) * 1099511628211ull;
	char b[20];
	snprintf(b, sizeof b, "%016llx", (unsigned long long)h);
	return b;
}
int kb_write(const char* file_name, const char* password, const std::string& text) {
	if (!file_name) return E_USAGE;
	return write_file(file_name, std::string(kb_header) + "\n" + password_hash(password) + "\n" + text);
}
int kb_read(const char* file_name, const char* password, std::string& text) {
	if (!file_name) return E_USAGE;
	if (int e = read_file(file_name, text)) return e;
	size_t a = text.find('\n'), b = a == std::string::npos ? a : text.find('\n', a + 1);
	if (b == std::string::npos || text.compare(0, a, kb_header) != 0) return E_BAD_KB_FORMAT;
	if (text.compare(a + 1, b - a - 1, password_hash(password)) != 0) return E_BAD_KB_PASSWORD;
	text.erase(0, b + 1);
	return E_NONE;
}

/* ---------- exports: NET text (J8) ---------- */
API void* h_net_parse_domain(const char* s, ParseErrorHandler h, void* data) {
	std::string text;
	bool is_file;
	int e = read_source(s, text, is_file);
	Network* net = e ? nullptr : parse_net(text, h, data, &e);
	if (!net) return fail(e, (void*)nullptr);
	if (is_file) set_file_name(net, s);
	return ok((void*)net);
}
API void** h_domain_parse_nodes(void* d, const char* file_name, ParseErrorHandler h, void* data) {
	Network* net = (Network*)d;
	std::string text;
	bool is_file;
	std::vector<Node*> nodes;
	int e = read_source(file_name, text, is_file);
	if (!e) e = read_net(net, text, true, h, data, nodes);
	if (e) return fail(e, (void**)nullptr);
	net_log(net, "parse %zu nodes from %s", nodes.size(), is_file ? file_name : "NET text");
	return ok(net->lists.put("parsed", nodes));
}
API int h_domain_save_as_net(void* d, const char* file_name) {
	Network* net = (Network*)d;
	if (!file_name) return fail(E_USAGE);
	if (int e = write_file(file_name, net_to_string(net))) return fail(e);
	set_file_name(net, file_name);
	net_log(net, "save as NET file %s", file_name);
	return ok();
}
API char* h_domain_to_net_string(void* d) {
	char* s = strdup(net_to_string((Network*)d).c_str());
	net_log((Network*)d, "write as NET text");
	return ok(s);
}
API const char* h_domain_get_file_name(void* d) {
	Network* net = (Network*)d;
	return ok(net->has_file_name ? net->file_name.c_str() : (const char*)nullptr);
}

/* ---------- exports: knowledge-base files (J9) ---------- */
API int h_domain_save_as_kb(void* d, const char* file_name, const char* password) {
	Network* net = (Network*)d;
	if (net->is_class) return fail(E_USAGE);
	if (int e = kb_write(file_name, password, net_to_string(net))) return fail(e);
	set_file_name(net, file_name);
	net_log(net, "save as knowledge base %s", file_name);
	return ok();
}
API void* h_kb_load_domain(const char* file_name, const char* password) {
	std::string text;
	int e = kb_read(file_name, password, text);
	Network* net = e ? nullptr : parse_net(text, nullptr, nullptr, &e);
	if (!net) return fail(e == E_PARSE ? E_BAD_KB_FORMAT : e, (void*)nullptr);
	set_file_name(net, file_name);
	return ok((void*)net);
}

/* ---------- exports: class collections as NET text and knowledge bases (J7, J9) ---------- */
API int h_net_parse_classes(const char* s, void* cc, GetClassHandler get_class, ParseErrorHandler h, void* data) {
	std::string text;
	bool is_file;
	int e = read_source(s, text, is_file);
	if (!e) e = read_classes((CC*)cc, text, get_class, h, data);
	return fail(e);
}
API int h_cc_save_as_net(void* cc, const char* file_name) {
	return file_name ? fail(write_file(file_name, cc_to_string((CC*)cc))) : fail(E_USAGE);
}
API char* h_cc_to_net_string(void* cc) { return ok(strdup(cc_to_string((CC*)cc).c_str())); }
API int h_cc_save_as_kb(void* cc, const char* file_name, const char* password) {
	return fail(kb_write(file_name, password, cc_to_string((CC*)cc)));
}
API void* h_kb_load_class_collection(const char* file_name, const char* password) {
	std::string text;
	int e = kb_read(file_name, password, text);
	CC* cc = e ? nullptr : (CC*)h_new_class_collection();
	if (cc && (e = read_classes(cc, text, nullptr, nullptr, nullptr))) h_cc_delete(cc);
	return e ? fail(e == E_PARSE ? E_BAD_KB_FORMAT : e, (void*)nullptr) : ok((void*)cc);
}
