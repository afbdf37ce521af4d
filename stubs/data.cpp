/* STAND-IN for the native engine, not the engine: cases and case files, data sets (CSV), and learning: EM, scores,
 * adaptation, edge constraints, PC, Chow-Liu/TAN and hierarchical naive Bayes structures (NATIVE_API.md J10-J12).
 * Learning covers discrete chance nodes, and EM and scores continuous chance nodes too; posteriors come from the
 * enumerated joint (joint_enumerate). */
#include "engine.h"
#include <numeric>

/* A data set: named columns and rows of text items; "" is missing data. */
struct DataSet : Slot {
	std::vector<std::string> cols;
	std::vector<std::vector<std::string>> rows;
};

/* ---------- cases ---------- */
static bool holds_cases(const Node* n) {
	return (n->category == CAT_CHANCE || n->category == CAT_DECISION) && (n->kind == KIND_DISCRETE || n->kind == KIND_CONTINUOUS);
}
static void fit_cases(Node* n) {	/* case vectors of a node as long as its domain's cases */
	size_t k = n->home->n_cases;
	n->case_state.resize(k, -1); n->case_value.resize(k, 0.0); n->case_value_set.resize(k, 0);
}
static void set_number_of_cases(Network* net, size_t k) {
	net->n_cases = (unsigned)k;
	net->case_count.resize(k, 1.0);
	for (Node* n : net->nodes) fit_cases(n);
}
static int case_state(Node* n, size_t c) {	/* -1 when missing */
	if (!holds_cases(n) || !is_discrete(n)) return -1;
	fit_cases(n);
	int s = n->case_state[c];
	return s < (int)nstates(n) ? s : -1;
}
static int check_case(Node* n, unsigned c) {
	if (!holds_cases(n) || c >= n->home->n_cases) return E_USAGE;
	fit_cases(n);
	return E_NONE;
}
static void evidence_changed(Network* net) { net->evidence_changed = true; }
static void retract_all(Network* net) { for (Node* n : net->nodes) { n->finding.clear(); n->has_value = false; } evidence_changed(net); }
static void enter_state(Node* n, size_t s) { n->finding.assign(nstates(n), 0.0); n->finding[s] = 1; }
static void enter_case(Network* net, size_t c) {	/* the evidence before is retracted */
	retract_all(net);
	for (Node* n : net->nodes) {
		if (!holds_cases(n)) continue;
		fit_cases(n);
		if (case_state(n, c) >= 0) enter_state(n, (size_t)case_state(n, c));
		else if (!is_discrete(n) && n->case_value_set[c]) { n->has_value = true; n->value = n->case_value[c]; }
	}
}

static std::string num(double v) {	/* shortest text that reads back as v */
	char b[40];
	snprintf(b, sizeof b, "%.15g", v);
	if (strtod(b, nullptr) != v) snprintf(b, sizeof b, "%.17g", v);
	return b;
}
static std::string quoted(const std::string& s) {	/* "s", each " in it doubled */
	std::string f = "\"";
	for (char c : s) f += c == '"' ? "\"\"" : std::string(1, c);
	return f + "\"";
}
static bool parse_number(const std::string& s, double& v) {
	char* e;
	v = strtod(s.c_str(), &e);
	return !s.empty() && !*e;
}
/* The text of state s: the value of a numbered node, the label of others (a value inside an unlabelled interval). */
static std::string item_of(Node* n, size_t s) {
	if (n->subtype == SUB_NUMBER) return num(n->state_values[s]);
	if (n->subtype != SUB_INTERVAL || !n->state_labels[s].empty()) return n->state_labels[s];
	double lo = n->state_values[s], hi = n->state_values[s + 1];
	return num(std::isfinite(lo) ? lo : std::isfinite(hi) ? hi - 1 : 0);
}
/* The state named by an item: a value of a numbered or interval node, or a state label; -1 if none. */
static int state_of(Node* n, const std::string& item) {
	double v;
	if ((n->subtype == SUB_NUMBER || n->subtype == SUB_INTERVAL) && parse_number(item, v))
		for (size_t i = 0; i < nstates(n); i++)
			if (n->subtype == SUB_NUMBER ? n->state_values[i] == v : n->state_values[i] <= v && v < n->state_values[i + 1]) return (int)i;
	for (size_t i = 0; i < nstates(n); i++) if (n->state_labels[i] == item) return (int)i;
	return -1;
}

/* An item of a case: a state, a value, or a likelihood "(l1 l2 ...)" (case files of a single case only). */
struct Item { bool set = false; int state = -1; double value = 0; std::vector<double> lik; };
static bool split(const std::string& s, char sep, std::vector<std::string>& out);
static bool parse_item(Node* n, const std::string& s, Item& it, bool likelihoods) {
	if (s.empty() || s == "*" || s == "?") return true;
	it.set = true;
	if (!is_discrete(n)) return parse_number(s, it.value);
	if (!likelihoods || s[0] != '(' || s.back() != ')') return (it.state = state_of(n, s)) >= 0;
	std::vector<std::string> parts;
	split(s.substr(1, s.size() - 2), ' ', parts);
	for (const std::string& p : parts) { double v; if (!parse_number(p, v) || v < 0) return false; it.lik.push_back(v); }
	return it.lik.size() == nstates(n);
}
static void store_case(Node* n, size_t c, const Item& it) {
	if (!it.set) { n->case_state[c] = -1; n->case_value_set[c] = 0; }
	else if (is_discrete(n)) n->case_state[c] = it.state;
	else { n->case_value[c] = it.value; n->case_value_set[c] = 1; }
}

/* ---------- text: lines, items, files ---------- */
/* Splits a line into items at sep (' ': at runs of blanks), trimming blanks; "..." quotes an item ("" is a quote).
 * Returns false for an unterminated quote. */
static bool split(const std::string& s, char sep, std::vector<std::string>& out) {
	auto blank = [](char c) { return c == ' ' || c == '\t'; };
	auto at_sep = [&](size_t i) { return sep == ' ' ? blank(s[i]) : s[i] == sep; };
	size_t i = 0, n = s.size();
	out.clear();
	if (sep == ' ') while (i < n && blank(s[i])) i++;
	for (;;) {
		while (i < n && blank(s[i]) && !at_sep(i)) i++;
		std::string item;
		if (i < n && s[i] == '"') {
			for (i++;; i++) {
				if (i >= n) return false;
				if (s[i] == '"') { if (i + 1 < n && s[i + 1] == '"') i++; else break; }
				item += s[i];
			}
			for (i++; i < n && !at_sep(i);) i++;
		} else {
			size_t b = i;
			while (i < n && !at_sep(i)) i++;
			item = s.substr(b, i - b);
			while (!item.empty() && blank(item.back())) item.pop_back();
		}
		out.push_back(item);
		if (sep == ' ') { while (i < n && blank(s[i])) i++; if (i >= n) return true; }
		else if (i++ >= n) return true;
	}
}
/* With quotes, a line break inside "..." doesn't end the line: the line stands at the index of its first line, and
 * blank lines stand for the others, so that indices stay line numbers. */
static std::vector<std::string> lines_of(const std::string& text, bool quotes = false) {
	std::vector<std::string> v;
	size_t b = 0;
	while (b < text.size()) {
		size_t e = b;
		for (bool in = false; e < text.size() && (in || text[e] != '\n'); e++) in ^= quotes && text[e] == '"';
		std::string l = text.substr(b, e - b);
		if (!l.empty() && l.back() == '\r') l.pop_back();
		v.push_back(l);
		v.resize(v.size() + std::count(l.begin(), l.end(), '\n'));
		b = e + 1;
	}
	return v;
}
static bool blank_line(const std::string& l) { return l.find_first_not_of(" \t") == std::string::npos; }
static bool read_file(const char* name, std::string& out) {
	FILE* f = name ? fopen(name, "rb") : nullptr;
	if (!f) return false;
	char b[4096];
	for (size_t k; (k = fread(b, 1, sizeof b, f)) > 0;) out.append(b, k);
	fclose(f);
	return true;
}
static int write_file(const char* name, const std::string& s) {
	FILE* f = name ? fopen(name, "wb") : nullptr;
	if (!f) return E_IO;
	bool good = fwrite(s.data(), 1, s.size(), f) == s.size();
	return fclose(f) == 0 && good ? E_NONE : E_IO;
}
/* Parse errors go to the handler with their line; count says whether any occurred. */
struct Errors {
	ParseErrorHandler h; void* data; int count = 0;
	void operator()(size_t line, const std::string& msg) { count++; if (h) h((unsigned)line, msg.c_str(), data); }
};

/* ---------- case files ---------- */
/* A file of cases: a line of node names (the first "#" for case counts), then a row of items for each case. Items are
 * separated by the first of ',' ';' tab found in the names line, else by blanks; "", "*" and "?" are missing data. */
struct CaseFile { std::vector<Node*> nodes; bool counts = false; std::vector<double> count; std::vector<std::vector<Item>> rows; };

static int read_case_file(Network* net, const char* file, Errors& err, CaseFile& cf) {
	std::string text;
	if (!read_file(file, text)) return E_IO;
	std::vector<std::string> lines = lines_of(text), items;
	char sep = 0;
	for (size_t l = 0; l < lines.size(); l++) {
		if (blank_line(lines[l])) continue;
		if (!sep) {
			sep = ' ';
			for (char c : {',', ';', '\t'}) if (lines[l].find(c) != std::string::npos) { sep = c; break; }
			split(lines[l], sep, items);
			for (size_t i = 0; i < items.size(); i++) {
				if (i == 0 && items[i] == "#") { cf.counts = true; continue; }
				Node* n = find_node(net, items[i]);
				if (!n || !holds_cases(n)) err(l + 1, "'" + items[i] + "' is not a chance or decision node of the domain");
				cf.nodes.push_back(n);
			}
			continue;
		}
		size_t want = cf.nodes.size() + cf.counts;
		if (!split(lines[l], sep, items) || items.size() != want) {
			err(l + 1, std::to_string(items.size()) + " items, expected " + std::to_string(want));
			continue;
		}
		double count = 1;
		if (cf.counts && (!parse_number(items[0], count) || count < 0)) err(l + 1, "'" + items[0] + "' is not a case count");
		std::vector<Item> row(cf.nodes.size());
		for (size_t i = 0; i < cf.nodes.size(); i++) {
			const std::string& s = items[i + cf.counts];
			if (cf.nodes[i] && !parse_item(cf.nodes[i], s, row[i], false))
				err(l + 1, "'" + s + "' is not a state or value of " + cf.nodes[i]->name);
		}
		cf.count.push_back(count);
		cf.rows.push_back(row);
	}
	return err.count ? E_PARSE : E_NONE;
}

/* ---------- exports: cases (J10) ---------- */
API int h_domain_set_number_of_cases(void* d, unsigned k) {
	Network* net = (Network*)d;
	set_number_of_cases(net, k);
	net_log(net, "set number of cases to %u", k);
	return ok();
}
API int h_domain_get_number_of_cases(void* d) { return ok((int)((Network*)d)->n_cases); }
API int h_domain_new_case(void* d) {
	Network* net = (Network*)d;
	set_number_of_cases(net, net->n_cases + 1);
	net_log(net, "new case %u", net->n_cases - 1);
	return ok((int)net->n_cases - 1);
}
API int h_domain_set_case_count(void* d, unsigned c, double count) {
	Network* net = (Network*)d;
	if (c >= net->n_cases || !(count >= 0)) return fail(E_USAGE);
	net->case_count[c] = count;
	net_log(net, "set count of case %u to %g", c, count);
	return ok();
}
API double h_domain_get_case_count(void* d, unsigned c) {
	Network* net = (Network*)d;
	return c < net->n_cases ? ok(net->case_count[c]) : fail(E_USAGE, -1.0);
}
API int h_domain_enter_case(void* d, unsigned c) {
	Network* net = (Network*)d;
	if (c >= net->n_cases) return fail(E_USAGE);
	enter_case(net, c);
	net_log(net, "enter case %u", c);
	return ok();
}
API int h_node_set_case_state(void* p, unsigned c, unsigned s) {
	Node* n = (Node*)p;
	if (check_case(n, c) || !is_discrete(n)) return fail(E_USAGE);
	if (s >= nstates(n)) return fail(E_CASE_STATE_TOO_LARGE);
	n->case_state[c] = (int)s;
	net_log(n->home, "set state of %s in case %u to %u", n->name.c_str(), c, s);
	return ok();
}
API int h_node_get_case_state(void* p, unsigned c) {
	Node* n = (Node*)p;
	if (check_case(n, c) || case_state(n, c) < 0) return fail(E_USAGE, -1);
	return ok(case_state(n, c));
}
API int h_node_set_case_value(void* p, unsigned c, double v) {
	Node* n = (Node*)p;
	if (check_case(n, c) || is_discrete(n)) return fail(E_USAGE);
	n->case_value[c] = v;
	n->case_value_set[c] = 1;
	net_log(n->home, "set value of %s in case %u to %g", n->name.c_str(), c, v);
	return ok();
}
API double h_node_get_case_value(void* p, unsigned c) {
	Node* n = (Node*)p;
	if (check_case(n, c) || is_discrete(n) || !n->case_value_set[c]) return fail(E_USAGE, 0.0);
	return ok(n->case_value[c]);
}
API int h_node_unset_case(void* p, unsigned c) {
	Node* n = (Node*)p;
	if (check_case(n, c)) return fail(E_USAGE);
	store_case(n, c, Item());
	net_log(n->home, "unset %s in case %u", n->name.c_str(), c);
	return ok();
}
API int h_node_case_is_set(void* p, unsigned c) {
	Node* n = (Node*)p;
	if (check_case(n, c)) return fail(E_USAGE, -1);
	return ok(is_discrete(n) ? case_state(n, c) >= 0 : (int)n->case_value_set[c]);
}
/* Reads a case file and enters its case as evidence (the evidence before is retracted): a line "<node>: <value>"
 * (after it, "% comment") for each node with evidence; the value as h_domain_save_case writes it. */
API int h_domain_parse_case(void* d, const char* file, ParseErrorHandler h, void* data) {
	Network* net = (Network*)d;
	Errors err{h, data};
	std::string text;
	if (!read_file(file, text)) return fail(E_IO);
	std::vector<std::string> lines = lines_of(text), parts;
	std::vector<std::pair<Node*, Item>> found;
	for (size_t l = 0; l < lines.size(); l++) {
		std::string s = lines[l], v;
		size_t i = 0, colon = s.find(':');
		for (bool in = false; i < s.size() && (in || s[i] != '%'); i++) in ^= s[i] == '"';
		s.resize(i);
		if (blank_line(s)) continue;
		Node* n = colon < s.size() && split(s.substr(0, colon), ' ', parts) && parts.size() == 1 ? find_node(net, parts[0]) : nullptr;
		if (!n || !holds_cases(n)) { err(l + 1, "'" + s.substr(0, colon) + "' is not a chance or decision node of the domain"); continue; }
		v = s.substr(colon + 1);
		v.erase(0, v.find_first_not_of(" \t"));
		v.erase(v.find_last_not_of(" \t") + 1);
		Item it;
		bool q = !v.empty() && v[0] == '"', good = !q || (split(v, ' ', parts) && parts.size() == 1);
		double k;
		if (q && good) v = parts[0];
		if (!q && is_discrete(n) && !v.empty() && v[0] == '#') {
			good = parse_number(v.substr(1), k) && k >= 0 && k < nstates(n) && k == floor(k);
			it.set = true; it.state = (int)k;
		} else good = good && !v.empty() && parse_item(n, v, it, !q);
		if (!good) err(l + 1, "'" + v + "' is not a state or value of " + n->name);
		found.push_back({n, it});
	}
	if (err.count) return fail(E_PARSE);
	retract_all(net);
	for (auto& f : found) {
		Node* n = f.first; const Item& it = f.second;
		if (!it.set) continue;
		if (!is_discrete(n)) { n->has_value = true; n->value = it.value; }
		else if (!it.lik.empty()) n->finding = it.lik;
		else enter_state(n, (size_t)it.state);
	}
	net_log(net, "parse case %s", file);
	return ok();
}
/* Adds the cases of a case file to the domain's cases. */
API int h_domain_parse_cases(void* d, const char* file, ParseErrorHandler h, void* data) {
	Network* net = (Network*)d;
	Errors err{h, data};
	CaseFile cf;
	if (int e = read_case_file(net, file, err, cf)) return fail(e);
	size_t base = net->n_cases;
	set_number_of_cases(net, base + cf.rows.size());
	for (size_t r = 0; r < cf.rows.size(); r++) {
		net->case_count[base + r] = cf.count[r];
		for (size_t i = 0; i < cf.nodes.size(); i++) store_case(cf.nodes[i], base + r, cf.rows[r][i]);
	}
	net_log(net, "parse cases %s: %zu cases", file, cf.rows.size());
	return ok();
}
/* Saves the entered evidence as a case file: a line "<node>: <value>" for each node with evidence. The value is a
 * quoted label, true or false (boolean nodes), a number (numbered and continuous nodes), #i (state i of an interval
 * node) or a likelihood "(l1 l2 ...)". */
API int h_domain_save_case(void* d, const char* file) {
	Network* net = (Network*)d;
	std::string out;
	for (Node* n : net->nodes) {
		std::string item;
		if (!holds_cases(n)) continue;
		if (is_discrete(n) && !n->finding.empty()) {
			size_t nz = 0, s = 0;
			for (size_t i = 0; i < n->finding.size(); i++) if (n->finding[i] != 0) { nz++; s = i; }
			if (nz == 1) item = n->subtype == SUB_INTERVAL ? "#" + std::to_string(s) : n->subtype == SUB_LABEL ? quoted(item_of(n, s)) : item_of(n, s);
			else {
				for (double f : n->finding) item += (item.empty() ? "(" : " ") + num(f);
				item += ")";
			}
		} else if (!is_discrete(n) && n->has_value) item = num(n->value);
		else continue;
		out += n->name + ": " + item + "\n";
	}
	if (int e = write_file(file, out)) return fail(e);
	net_log(net, "save case %s", file);
	return ok();
}
API int h_domain_save_cases(void* d, const char* file, void** nodes, int* cases, int counts, const char* sep, const char* missing) {
	Network* net = (Network*)d;
	if (!nodes || !sep || !missing) return fail(E_USAGE);
	std::vector<Node*> v;
	for (void** p = nodes; *p; p++) {
		Node* n = (Node*)*p;
		if (n->home != net || !holds_cases(n)) return fail(E_USAGE);
		fit_cases(n);
		v.push_back(n);
	}
	std::vector<size_t> rows;
	for (int* c = cases; c && *c != -1; c++) {
		if (*c < 0 || (unsigned)*c >= net->n_cases) return fail(E_USAGE);
		rows.push_back((size_t)*c);
	}
	if (!cases) { rows.resize(net->n_cases); std::iota(rows.begin(), rows.end(), 0); }
	auto item = [&](const std::string& s) { return s.find_first_of(std::string("\" \t") + sep) == std::string::npos ? s : quoted(s); };
	std::string out = counts ? std::string("#") + (v.empty() ? "" : sep) : "";
	for (size_t i = 0; i < v.size(); i++) out += (i ? sep : "") + v[i]->name;
	out += "\n";
	for (size_t c : rows) {
		if (counts) out += num(net->case_count[c]) + (v.empty() ? "" : sep);
		for (size_t i = 0; i < v.size(); i++) {
			Node* n = v[i];
			int s = case_state(n, c);
			out += (i ? sep : "") + (s >= 0 ? item(item_of(n, (size_t)s)) : !is_discrete(n) && n->case_value_set[c] ? num(n->case_value[c]) : missing);
		}
		out += "\n";
	}
	if (int e = write_file(file, out)) return fail(e);
	net_log(net, "save %zu cases %s", rows.size(), file);
	return ok();
}

/* ---------- exports: data sets (J11) ---------- */
API void h_ds_set_backpointer(void* ds, int index, DeleteObject cb) { ((DataSet*)ds)->bp = index; ((DataSet*)ds)->cb = cb; ok(); }
API void* h_new_data_set() { return ok((void*)new DataSet); }
API int h_ds_delete(void* p) {
	DataSet* ds = (DataSet*)p;
	ds->kill();
	delete ds;
	return ok();
}
API int h_ds_get_number_of_columns(void* p) { return ok((int)((DataSet*)p)->cols.size()); }
API int h_ds_get_number_of_rows(void* p) { return ok((int)((DataSet*)p)->rows.size()); }
API int h_ds_new_row(void* p) {
	DataSet* ds = (DataSet*)p;
	ds->rows.emplace_back(ds->cols.size());
	return ok((int)ds->rows.size() - 1);
}
API int h_ds_new_column(void* p, const char* name) {
	DataSet* ds = (DataSet*)p;
	if (!name) return fail(E_USAGE, -1);
	ds->cols.push_back(name);
	for (auto& r : ds->rows) r.emplace_back();
	return ok((int)ds->cols.size() - 1);
}
template <class T> static bool move_item(std::vector<T>& v, unsigned from, unsigned to) {
	if (from >= v.size() || to >= v.size()) return false;
	T x = std::move(v[from]);
	v.erase(v.begin() + from);
	v.insert(v.begin() + to, std::move(x));
	return true;
}
API int h_ds_move_column(void* p, unsigned from, unsigned to) {
	DataSet* ds = (DataSet*)p;
	if (!move_item(ds->cols, from, to)) return fail(E_USAGE);
	for (auto& r : ds->rows) move_item(r, from, to);
	return ok();
}
API int h_ds_move_row(void* p, unsigned from, unsigned to) { return move_item(((DataSet*)p)->rows, from, to) ? ok() : fail(E_USAGE); }
API int h_ds_delete_row(void* p, unsigned row) {
	DataSet* ds = (DataSet*)p;
	if (row >= ds->rows.size()) return fail(E_USAGE);
	ds->rows.erase(ds->rows.begin() + row);
	return ok();
}
API int h_ds_delete_column(void* p, unsigned col) {
	DataSet* ds = (DataSet*)p;
	if (col >= ds->cols.size()) return fail(E_USAGE);
	ds->cols.erase(ds->cols.begin() + col);
	for (auto& r : ds->rows) r.erase(r.begin() + col);
	return ok();
}
API int h_ds_set_data_item(void* p, unsigned row, unsigned col, const char* item) {
	DataSet* ds = (DataSet*)p;
	if (row >= ds->rows.size() || col >= ds->cols.size()) return fail(E_USAGE);
	ds->rows[row][col] = item ? item : "";
	return ok();
}
API const char* h_ds_get_data_item(void* p, unsigned row, unsigned col) {
	DataSet* ds = (DataSet*)p;
	if (row >= ds->rows.size() || col >= ds->cols.size()) return fail(E_USAGE, (const char*)nullptr);
	const std::string& s = ds->rows[row][col];
	return ok(s.empty() ? nullptr : s.c_str());
}
API const char* h_ds_get_column_name(void* p, unsigned col) {
	DataSet* ds = (DataSet*)p;
	return col < ds->cols.size() ? ok(ds->cols[col].c_str()) : fail(E_USAGE, (const char*)nullptr);
}
API int h_ds_set_column_name(void* p, unsigned col, const char* name) {
	DataSet* ds = (DataSet*)p;
	if (col >= ds->cols.size() || !name) return fail(E_USAGE);
	ds->cols[col] = name;
	return ok();
}
static bool good_delimiter(int d) { return d > 0 && d < 128 && d != '"' && d != '\n' && d != '\r'; }
static std::string csv_of(DataSet* ds, char d) {
	std::string out;
	auto line = [&](const std::vector<std::string>& v) {
		for (size_t i = 0; i < v.size(); i++) {
			const std::string& s = v[i];
			bool quote = s.find_first_of(std::string("\"\n\r") + d) != std::string::npos || (!s.empty() && (s[0] == ' ' || s.back() == ' '));
			out += (i ? std::string(1, d) : "") + (quote ? quoted(s) : s);
		}
		out += "\n";
	};
	line(ds->cols);
	for (auto& r : ds->rows) line(r);
	return out;
}
API int h_ds_save(void* p, const char* file, int d) {
	if (!good_delimiter(d)) return fail(E_USAGE);
	return fail(write_file(file, csv_of((DataSet*)p, (char)d)));
}
API char* h_ds_to_csv_string(void* p, int d) {
	if (!good_delimiter(d)) return fail(E_USAGE, (char*)nullptr);
	return ok(strdup(csv_of((DataSet*)p, (char)d).c_str()));
}
/* CSV text (when it holds a line break) or a CSV file: a line of column names, then rows (a quoted item may hold a
 * line break); blank lines are skipped. */
API void* h_csv_parse_data_set(const char* src, int d, ParseErrorHandler h, void* data) {
	if (!src || !good_delimiter(d)) return fail(E_USAGE, (void*)nullptr);
	std::string text;
	if (strchr(src, '\n')) text = src;
	else if (!read_file(src, text)) return fail(E_IO, (void*)nullptr);
	Errors err{h, data};
	DataSet* ds = new DataSet;
	std::vector<std::string> lines = lines_of(text, true), items;
	bool head = true;
	for (size_t l = 0; l < lines.size(); l++) {
		if (blank_line(lines[l])) continue;
		if (!split(lines[l], (char)d, items)) err(l + 1, "unterminated quote");
		else if (head) { ds->cols = items; head = false; }
		else if (items.size() != ds->cols.size()) err(l + 1, std::to_string(items.size()) + " items, expected " + std::to_string(ds->cols.size()));
		else ds->rows.push_back(items);
	}
	if (err.count) { delete ds; return fail(E_PARSE, (void*)nullptr); }
	return ok((void*)ds);
}

/* IEM discretization (Fayyad & Irani): the cut that minimizes the class entropy of the two parts is kept when its
 * information gain passes the MDL criterion, and the parts are split again. p: (value, class) sorted by value. */
static double class_entropy(const std::vector<std::pair<double, int>>& p, size_t b, size_t e, int& k) {
	std::map<int, double> c;
	for (size_t i = b; i < e; i++) c[p[i].second]++;
	double h = 0;
	for (auto& x : c) h -= x.second / (e - b) * log2(x.second / (e - b));
	k = (int)c.size();
	return h;
}
static void iem_split(const std::vector<std::pair<double, int>>& p, size_t b, size_t e, std::vector<double>& cuts) {
	double n = (double)(e - b), best = HUGE_VAL, h1 = 0, h2 = 0;
	int k, k1 = 0, k2 = 0;
	size_t at = 0;
	double h = class_entropy(p, b, e, k);
	for (size_t i = b + 1; i < e; i++) {
		if (p[i - 1].first == p[i].first) continue;
		int a1, a2;
		double e1 = class_entropy(p, b, i, a1), e2 = class_entropy(p, i, e, a2), w = ((i - b) * e1 + (e - i) * e2) / n;
		if (w < best) { best = w; at = i; h1 = e1; h2 = e2; k1 = a1; k2 = a2; }
	}
	if (!at) return;
	double delta = log2(pow(3.0, k) - 2) - (k * h - k1 * h1 - k2 * h2);
	if (h - best <= (log2(n - 1) + delta) / n) return;
	iem_split(p, b, at, cuts);
	cuts.push_back((p[at - 1].first + p[at].first) / 2);
	iem_split(p, at, e, cuts);
}
/* Returns the n + 1 bounds of the n intervals, from -infinity to +infinity; rows with a missing item are skipped. */
API double* h_ds_compute_iem_intervals(void* p, unsigned vcol, unsigned ccol, unsigned* count) {
	DataSet* ds = (DataSet*)p;
	*count = 0;
	if (vcol >= ds->cols.size() || ccol >= ds->cols.size()) return fail(E_USAGE, (double*)nullptr);
	std::vector<std::pair<double, int>> pts;
	std::map<std::string, int> classes;
	for (auto& r : ds->rows) {
		double v;
		if (r[vcol].empty() || r[ccol].empty()) continue;
		if (!parse_number(r[vcol], v)) return fail(E_USAGE, (double*)nullptr);
		pts.push_back({v, classes.emplace(r[ccol], (int)classes.size()).first->second});
	}
	std::sort(pts.begin(), pts.end());
	std::vector<double> b{-HUGE_VAL};
	iem_split(pts, 0, pts.size(), b);
	b.push_back(HUGE_VAL);
	double* out = (double*)malloc(b.size() * sizeof(double));
	std::copy(b.begin(), b.end(), out);
	*count = (unsigned)b.size() - 1;
	return ok(out);
}
/* Rows become cases; columns named like a chance or decision node give its items, other columns are ignored. */
API int h_domain_add_cases(void* d, void* p, unsigned first, unsigned count) {
	Network* net = (Network*)d;
	DataSet* ds = (DataSet*)p;
	if ((size_t)first + count > ds->rows.size()) return fail(E_USAGE);
	std::vector<std::pair<size_t, Node*>> cols;
	for (size_t j = 0; j < ds->cols.size(); j++) {
		Node* n = find_node(net, ds->cols[j]);
		if (n && holds_cases(n)) cols.push_back({j, n});
	}
	std::vector<std::vector<Item>> rows(count, std::vector<Item>(cols.size()));
	for (size_t r = 0; r < count; r++)
		for (size_t j = 0; j < cols.size(); j++)
			if (!parse_item(cols[j].second, ds->rows[first + r][cols[j].first], rows[r][j], false)) return fail(E_USAGE);
	size_t base = net->n_cases;
	set_number_of_cases(net, base + count);
	for (size_t r = 0; r < count; r++)
		for (size_t j = 0; j < cols.size(); j++) store_case(cols[j].second, base + r, rows[r][j]);
	net_log(net, "add %u cases from a data set", count);
	return ok();
}

/* ---------- learning: tables ---------- */
static bool learnable(const Node* n) { return n->category == CAT_CHANCE && is_discrete(n); }
static bool is_cg(const Node* n) { return n->category == CAT_CHANCE && n->kind == KIND_CONTINUOUS; }
static bool has_continuous(Network* net) {
	for (Node* n : net->nodes) if (n->kind == KIND_CONTINUOUS) return true;
	return false;
}
/* The index in t of a configuration given by st (state of each discrete node of t); -1 if a state is missing. */
static long index_in(const Table* t, const std::function<int(Node*)>& st) {
	long i = 0;
	for (Node* x : t->nodes) {
		if (!is_discrete(x)) continue;
		int s = st(x);
		if (s < 0) return -1;
		i = i * (long)nstates(x) + s;
	}
	return i;
}
static std::map<Node*, int> config_at(const Table* t, size_t i) {
	std::vector<int> c;
	std::map<Node*, int> m;
	config_of(t->nodes, i, c);
	size_t j = 0;
	for (Node* x : t->nodes) if (is_discrete(x)) m[x] = c[j++];
	return m;
}
/* Entry of parent table e (experience or fading) for entry i of table t. */
static size_t parent_index(const Table* t, size_t i, const Table* e) {
	std::map<Node*, int> c = config_at(t, i);
	return (size_t)index_in(e, [&](Node* x) { return c[x]; });
}

/* A learned table (its owner's) and the domain nodes that use it, each with the map from the owner's table nodes to
 * its own (the owner is the domain node itself, or for class tables the class node it comes from). */
struct Param {
	Node* owner;
	std::vector<std::pair<Node*, std::vector<size_t>>> users;	/* domain node, positions in net->nodes of the owner's table nodes */
	std::vector<double> counts;
};
/* The class node whose table domain node n shares: the last node of its source list, with the same shape. */
static Node* class_node(Node* n, std::map<Node*, Node*>& to_domain) {
	if (n->source.empty()) return nullptr;
	Node* s = n->source.back();
	std::vector<Node*> a, b;
	for (Node* x : s->parents) if (is_discrete(x)) a.push_back(x);
	for (Node* x : n->parents) if (is_discrete(x)) b.push_back(x);
	if (!learnable(s) || a.size() != b.size() || nstates(s) != nstates(n)) return nullptr;
	to_domain[s] = n;
	for (size_t i = 0; i < a.size(); i++) {
		if (nstates(a[i]) != nstates(b[i])) return nullptr;
		to_domain[a[i]] = b[i];
	}
	return s;
}
static int params_of(Network* net, bool cls, std::vector<Param>& ps) {
	std::map<Node*, size_t> pos, at;
	for (size_t i = 0; i < net->nodes.size(); i++) pos[net->nodes[i]] = i;
	for (Node* n : net->nodes) {
		if (!learnable(n) && (cls || !is_cg(n))) continue;	/* continuous nodes: the domain's only */
		std::map<Node*, Node*> m;
		Node* o = n;
		if (cls && !(o = class_node(n, m))) return E_USAGE;
		Table* t = node_table(o);
		node_table(n);
		std::vector<size_t> v;
		for (Node* x : t->nodes) if (is_discrete(x)) v.push_back(pos[cls ? m[x] : x]);
		if (!at.count(o)) { at[o] = ps.size(); ps.push_back(Param{o, {}, {}}); }
		ps[at[o]].users.push_back({n, v});
	}
	return E_NONE;
}
static size_t index_at(const Table* t, const std::vector<size_t>& pos, const std::vector<int>& cfg) {
	size_t i = 0, j = 0;
	for (Node* x : t->nodes) if (is_discrete(x)) i = i * nstates(x) + (size_t)cfg[pos[j++]];
	return i;
}
/* Copies an owner's table into the table of a domain node that uses it. */
static void copy_to_user(Network* net, Node* owner, const std::pair<Node*, std::vector<size_t>>& u) {
	Table *t = owner->table, *ut = node_table(u.first);
	if (t == ut) return;
	std::vector<int> cfg(net->nodes.size(), 0), c;
	std::map<Node*, size_t> pos;
	for (size_t j = 0; j < net->nodes.size(); j++) pos[net->nodes[j]] = j;
	for (size_t i = 0; i < t->data.size(); i++) {
		config_of(t->nodes, i, c);
		for (size_t j = 0; j < c.size(); j++) cfg[u.second[j]] = c[j];
		ut->data[(size_t)index_in(ut, [&](Node* x) { return cfg[pos[x]]; })] = t->data[i];
	}
	net_tables_changed(net);
}

/* The log-likelihood of the cases (weighted by their counts) under the current tables and CG parameters (the densities
 * of the cases' continuous values included), NAN if a case is impossible; fn gets each case c and each configuration
 * of the discrete nodes (states by position in net->nodes) consistent with it, weighted by the case count times its
 * posterior probability given the case. Each case is entered as evidence in turn; the evidence is then put back. */
static double over_cases(Network* net, const std::function<void(size_t, const std::vector<int>&, double)>& fn) {
	std::vector<std::vector<double>> f;
	std::vector<std::pair<bool, double>> v;
	for (Node* n : net->nodes) { f.push_back(n->finding); v.push_back({n->has_value, n->value}); }
	bool changed = net->evidence_changed;
	double total = joint_enumerate(net, false, [](const std::vector<int>&, double) {}), ll = 0;
	for (size_t c = 0; c < net->n_cases; c++) {
		double count = net->case_count[c];
		if (count <= 0) continue;
		enter_case(net, c);
		std::vector<std::pair<std::vector<int>, double>> match;
		double p = joint_enumerate(net, true, [&](const std::vector<int>& s, double x) { match.push_back({s, x}); });
		if (!(p > 0)) { ll = NAN; break; }
		ll += count * log(p / total);
		for (auto& m : match) fn(c, m.first, count * m.second / p);
	}
	for (size_t i = 0; i < f.size(); i++) { Node* n = net->nodes[i]; n->finding = f[i]; n->has_value = v[i].first; n->value = v[i].second; }
	net->evidence_changed = changed;
	return ll;
}

/* Solves a x = b (a: n x n, row-major) by Gaussian elimination with partial pivoting; false if a is singular. */
static bool solve(std::vector<double> a, std::vector<double> b, std::vector<double>& x) {
	size_t n = b.size();
	for (size_t c = 0; c < n; c++) {
		size_t p = c;
		for (size_t r = c + 1; r < n; r++) if (fabs(a[r * n + c]) > fabs(a[p * n + c])) p = r;
		if (fabs(a[p * n + c]) < 1e-12) return false;
		for (size_t j = 0; j < n; j++) std::swap(a[c * n + j], a[p * n + j]);
		std::swap(b[c], b[p]);
		for (size_t r = c + 1; r < n; r++) {
			double f = a[r * n + c] / a[c * n + c];
			for (size_t j = c; j < n; j++) a[r * n + j] -= f * a[c * n + j];
			b[r] -= f * b[c];
		}
	}
	x.assign(n, 0.0);
	for (size_t c = n; c-- > 0;) {
		double s = b[c];
		for (size_t j = c + 1; j < n; j++) s -= a[c * n + j] * x[j];
		x[c] = s / a[c * n + c];
	}
	return true;
}

/* EM: expected counts over the cases (plus prior counts: experience count times the current table) give the new
 * tables, until the relative change of the log-likelihood is within the tolerance or the iteration limit is reached.
 * Only nodes with experience tables learn, and these then hold the total counts; a negative count turns learning off
 * for its parent configuration (that column and its count stay). A continuous node gets, for each configuration j of
 * its discrete parents, the regression on its continuous parents by least squares weighted by the expected counts of j
 * (over the cases that observe the node and those parents): alpha, the betas and the maximum-likelihood variance gamma;
 * its counts are the sums q y y' of y = (1, parent values, value). cls: the parameters of nodes from the same class
 * node are tied and the class tables are learned (of discrete nodes only). */
static int em(Network* net, bool cls) {
	if (!net->compiled) return E_NOT_COMPILED;
	if (cls && has_continuous(net)) return E_USAGE;
	std::vector<Param> all, ps, gs;
	if (int e = params_of(net, cls, all)) return e;
	for (Param& p : all) if (p.owner->experience) (is_cg(p.owner) ? gs : ps).push_back(p);
	auto dim = [](Node* w) { return 2 + (size_t)std::count_if(w->parents.begin(), w->parents.end(), is_cg); };	/* the length of y */
	auto off = [](Node* o, size_t i) { return o->experience->data[parent_index(o->table, i, o->experience)] < 0; };
	std::vector<std::vector<double>> prior;
	for (Param& p : ps) {
		Table *t = p.owner->table, *e = p.owner->experience;
		std::vector<double> th = t->data;
		normalize(t, p.owner, th);
		prior.emplace_back(th.size(), 0.0);
		for (size_t i = 0; e && i < th.size(); i++) prior.back()[i] = e->data[parent_index(t, i, e)] * th[i];
	}
	double prev = 0;
	for (unsigned it = 1;; it++) {
		for (size_t k = 0; k < ps.size(); k++) ps[k].counts = prior[k];
		for (Param& g : gs) g.counts.assign(g.owner->table->data.size() * dim(g.owner) * dim(g.owner), 0.0);
		double ll = over_cases(net, [&](size_t c, const std::vector<int>& cfg, double q) {
			for (Param& p : ps) for (auto& u : p.users) p.counts[index_at(p.owner->table, u.second, cfg)] += q;
			for (Param& g : gs) {
				Node* w = g.owner;
				bool seen = w->case_value_set[c];
				std::vector<double> y{1};
				for (Node* x : w->parents) if (is_cg(x)) { seen &= x->case_value_set[c] != 0; y.push_back(x->case_value[c]); }
				y.push_back(w->case_value[c]);
				size_t m = y.size(), k = index_at(w->table, g.users[0].second, cfg) * m * m;
				for (size_t i = 0; seen && i < m * m; i++) g.counts[k + i] += q * y[i / m] * y[i % m];
			}
		});
		if (std::isnan(ll)) return E_INCONSISTENCY_OR_UNDERFLOW;
		for (Param& g : gs) {
			Node* w = g.owner;
			size_t m = dim(w), n = m - 1;
			for (size_t k = 0; k < w->alpha.size(); k++) {
				const double* s = &g.counts[k * m * m];
				std::vector<double> a(n * n), b(n), th;
				for (size_t i = 0; i < n * n; i++) a[i] = s[i / n * m + i % n];
				for (size_t i = 0; i < n; i++) b[i] = s[i * m + n];
				if (off(w, k) || !solve(a, b, th)) continue;
				double v = s[n * m + n];
				for (size_t i = 0; i < n; i++) v -= th[i] * b[i];
				w->alpha[k] = th[0];
				w->gamma[k] = v / s[0];
				size_t i = 1;
				for (Node* x : w->parents) if (is_cg(x)) { w->beta[x].resize(w->alpha.size(), 0.0); w->beta[x][k] = th[i++]; }
			}
		}
		for (Param& p : ps) {
			Table* t = p.owner->table;
			for_columns(t, p.owner, [&](size_t b, size_t st) {
				double s = 0;
				if (off(p.owner, b)) return;
				for (size_t r = 0; r < nstates(p.owner); r++) s += p.counts[b + r * st];
				for (size_t r = 0; r < nstates(p.owner) && s > 0; r++) t->data[b + r * st] = p.counts[b + r * st] / s;
			});
			for (auto& u : p.users) copy_to_user(net, p.owner, u);
		}
		bool done = (it > 1 && fabs(ll - prev) <= net->ll_tolerance * fabs(ll)) || (net->max_em_iterations && it >= net->max_em_iterations);
		prev = ll;
		if (done) break;
	}
	gs.insert(gs.end(), ps.begin(), ps.end());
	for (Param& p : gs) {
		Table *t = p.owner->table, *e = p.owner->experience;
		size_t m = is_cg(p.owner) ? dim(p.owner) : 1;
		std::vector<double> n(e->data.size(), 0.0);
		for (size_t i = 0; i < t->data.size(); i++) n[parent_index(t, i, e)] += p.counts[i * m * m];
		for (size_t j = 0; j < n.size(); j++) if (e->data[j] >= 0) e->data[j] = n[j];
		net_tables_changed(p.owner->home);
	}
	retract_all(net);
	net_tables_changed(net);
	return E_NONE;
}

/* Adaptation from the entered evidence e (Spiegelhalter & Lauritzen): for each parent configuration j with experience
 * count n_j and fading factor f_j, theta'(x|j) = (f_j n_j theta(x|j) + P(x,j|e)) / (f_j n_j + P(j|e)) and
 * n'_j = f_j n_j + P(j|e); only nodes with experience tables adapt, and only columns with n_j > 0; continuous nodes
 * don't adapt (their entered values weigh the configurations by their densities). mode 0: the domain's tables; 1: the class tables
 * (fractional update); 2: the class tables by online EM, theta' = theta + (1 - alpha) (P(x,j|e) - P(j|e) theta(x|j)),
 * for every node, averaged over the nodes that share a class table. */
static int adapt(Network* net, int mode, double alpha) {
	if (mode == 0 && !net->compiled) return E_NOT_COMPILED;
	if (alpha < 0 || alpha > 1) return E_USAGE;
	std::vector<Param> ps;
	if (int e = params_of(net, mode != 0, ps)) return e;
	for (Param& p : ps) p.counts.assign(p.owner->table->data.size(), 0.0);
	double total = joint_enumerate(net, true, [&](const std::vector<int>& cfg, double w) {
		for (Param& p : ps) for (auto& u : p.users) p.counts[index_at(p.owner->table, u.second, cfg)] += w;
	});
	if (!(total > 0)) return E_INCONSISTENCY_OR_UNDERFLOW;
	for (Param& p : ps) {
		Node* o = p.owner;
		Table *t = o->table, *e = o->experience, *f = o->fading;
		if ((mode < 2 && !e) || is_cg(o)) continue;
		double share = mode == 2 ? (double)p.users.size() : 1;
		std::vector<double> th = t->data;
		normalize(t, o, th);
		for_columns(t, o, [&](size_t b, size_t st) {
			double pj = 0;
			for (size_t r = 0; r < nstates(o); r++) pj += p.counts[b + r * st] / total / share;
			if (mode == 2) {
				for (size_t r = 0, i = b; r < nstates(o); r++, i += st) t->data[i] = th[i] + (1 - alpha) * (p.counts[i] / total / share - pj * th[i]);
				return;
			}
			size_t j = parent_index(t, b, e);
			if (e->data[j] <= 0) return;
			double nj = e->data[j] * (f ? f->data[parent_index(t, b, f)] : 1), n2 = nj + pj;
			for (size_t r = 0, i = b; r < nstates(o) && n2 > 0; r++, i += st) t->data[i] = (nj * th[i] + p.counts[i] / total) / n2;
			e->data[j] = n2;
		});
		for (auto& u : p.users) copy_to_user(net, o, u);
		net_tables_changed(o->home);
	}
	return E_NONE;
}

/* Log-likelihood, number of free parameters (sum over discrete chance nodes of (states - 1) x parent configurations,
 * over continuous chance nodes of (alpha, betas, gamma) x discrete parent configurations) and total case count. */
static int scores(Network* net, double& ll, double& k, double& n) {
	if (!net->compiled) return E_NOT_COMPILED;
	ll = over_cases(net, [](size_t, const std::vector<int>&, double) {});
	if (std::isnan(ll)) return E_INCONSISTENCY_OR_UNDERFLOW;
	k = n = 0;
	for (Node* x : net->nodes)
		if (learnable(x) || is_cg(x)) k += (double)(is_cg(x) ? 2 + std::count_if(x->parents.begin(), x->parents.end(), is_cg) : nstates(x) - 1) * (double)table_size(x->parents);
	for (size_t c = 0; c < net->n_cases; c++) n += net->case_count[c];
	return E_NONE;
}

/* ---------- learning: structure ---------- */
static double chi2_sf(double x, double df) { return 1 - gamma_p(df / 2, x / 2); }

/* Counts (weighted by case counts) of the joint states of vars, the last fastest, over the cases that observe all. */
static std::vector<double> joint_counts(Network* net, const std::vector<Node*>& vars) {
	std::vector<double> c(table_size(vars), 0.0);
	for (size_t k = 0; k < net->n_cases; k++) {
		long i = 0;
		for (Node* v : vars) { int s = case_state(v, k); if (s < 0) { i = -1; break; } i = i * (long)nstates(v) + s; }
		if (i >= 0) c[(size_t)i] += net->case_count[k];
	}
	return c;
}
/* Empirical conditional mutual information I(x; y | s) in nats; n gets the count of the cases it rests on. */
static double cmi(Network* net, Node* x, Node* y, const std::vector<Node*>& s, double& n) {
	std::vector<Node*> v = s;
	v.push_back(x); v.push_back(y);
	std::vector<double> c = joint_counts(net, v);
	size_t kx = nstates(x), ky = nstates(y);
	double I = 0;
	n = 0;
	for (size_t b = 0; b < c.size(); b += kx * ky) {
		std::vector<double> px(kx), py(ky);
		double ns = 0;
		for (size_t i = 0; i < kx * ky; i++) { px[i / ky] += c[b + i]; py[i % ky] += c[b + i]; ns += c[b + i]; }
		for (size_t i = 0; i < kx * ky; i++) if (c[b + i] > 0) I += c[b + i] * log(c[b + i] * ns / (px[i / ky] * py[i % ky]));
		n += ns;
	}
	return n > 0 ? I / n : 0;
}
/* G^2 = 2 n I(x;y|s) against chi-square with (|x|-1)(|y|-1)|s| degrees of freedom, at the significance level. */
static bool independent(Network* net, Node* x, Node* y, const std::vector<Node*>& s) {
	double n, i = cmi(net, x, y, s, n);
	return chi2_sf(2 * n * i, (double)((nstates(x) - 1) * (nstates(y) - 1) * table_size(s))) > net->significance;
}
static bool next_subset(std::vector<size_t>& c, size_t n) {	/* next k-subset of 0..n-1, in lexicographic order */
	size_t k = c.size(), i = k;
	while (i > 0 && c[i - 1] == n - k + i - 1) i--;
	if (i == 0) return false;
	c[i - 1]++;
	for (size_t j = i; j < k; j++) c[j] = c[j - 1] + 1;
	return true;
}
static void unlink_all(Network* net) {
	for (Node* x : net->nodes) for (Node* p : std::vector<Node*>(x->parents)) remove_parent(x, p);
}

/* PC: from the complete graph (less forbidden edges), an edge x - y goes when x and y test independent given some
 * subset of x's other neighbours, by growing subset size (required edges stay). Then constrained directions,
 * v-structures x -> z <- y (z not in the separating set), Meek's rules 1-2, and the rest in node order without cycles. */
static int learn_pc(Network* net) {
	std::vector<Node*> v;
	for (Node* n : net->nodes) { if (!learnable(n)) return E_USAGE; v.push_back(n); }
	size_t n = v.size();
	auto con = [&](size_t a, size_t b) { auto it = v[a]->constraints.find(v[b]); return it == v[a]->constraints.end() ? (int)CONSTRAINT_NONE : it->second; };
	auto may = [&](size_t a, size_t b) { int c = con(a, b); return c != 103 && c != 104 && c != 105; };	/* a -> b allowed */
	auto must = [&](size_t a, size_t b) { int c = con(a, b); return c >= 101 && c <= 103; };
	std::vector<std::vector<char>> adj(n, std::vector<char>(n, 0)), dir = adj;
	std::map<std::pair<size_t, size_t>, std::vector<Node*>> sep;
	for (size_t a = 0; a < n; a++) for (size_t b = 0; b < n; b++) adj[a][b] = a != b && (may(a, b) || may(b, a));
	for (size_t l = 0, more = 1; more; l++) {
		more = 0;
		for (size_t a = 0; a < n; a++)
			for (size_t b = 0; b < n; b++) {
				if (!adj[a][b] || must(a, b)) continue;
				std::vector<size_t> nb, pick(l);
				for (size_t c = 0; c < n; c++) if (c != b && adj[a][c]) nb.push_back(c);
				if (nb.size() < l) continue;
				more = 1;
				std::iota(pick.begin(), pick.end(), 0);
				do {
					std::vector<Node*> s;
					for (size_t i : pick) s.push_back(v[nb[i]]);
					if (independent(net, v[a], v[b], s)) { adj[a][b] = adj[b][a] = 0; sep[{a, b}] = sep[{b, a}] = s; break; }
				} while (next_subset(pick, nb.size()));
			}
	}
	auto orient = [&](size_t a, size_t b) { if (adj[a][b] && !dir[b][a]) dir[a][b] = 1; };
	auto und = [&](size_t a, size_t b) { return adj[a][b] && !dir[a][b] && !dir[b][a]; };
	std::function<bool(size_t, size_t)> reaches = [&](size_t a, size_t b) {
		if (a == b) return true;
		for (size_t c = 0; c < n; c++) if (dir[a][c] && reaches(c, b)) return true;
		return false;
	};
	for (size_t a = 0; a < n; a++) for (size_t b = 0; b < n; b++) if (adj[a][b] && !may(a, b)) orient(b, a);
	for (size_t c = 0; c < n; c++)
		for (size_t a = 0; a < n; a++)
			for (size_t b = a + 1; b < n; b++) {
				if (!adj[a][c] || !adj[b][c] || adj[a][b]) continue;
				std::vector<Node*>& s = sep[{a, b}];
				if (std::find(s.begin(), s.end(), v[c]) == s.end()) { orient(a, c); orient(b, c); }
			}
	for (;;) {
		for (bool changed = true; changed;) {
			changed = false;
			for (size_t a = 0; a < n; a++)
				for (size_t b = 0; b < n; b++)
					for (size_t c = 0; c < n; c++) {
						if (dir[a][b] && und(b, c) && a != c && !adj[a][c]) { orient(b, c); changed = true; }
						if (und(a, b) && dir[a][c] && dir[c][b]) { orient(a, b); changed = true; }
					}
		}
		size_t a = 0, b = 0;
		for (size_t i = 0; i < n && !b; i++) for (size_t j = i + 1; j < n && !b; j++) if (und(i, j)) { a = i; b = j; }
		if (!b) break;
		if (reaches(b, a)) orient(b, a); else orient(a, b);
	}
	unlink_all(net);
	for (size_t a = 0; a < n; a++)
		for (size_t b = 0; b < n; b++)
			if (dir[a][b] && add_parent(v[b], v[a]) == E_CYCLIC_NETWORK) add_parent(v[a], v[b]);
	return E_NONE;
}

/* Chow-Liu: the maximum spanning tree by mutual information, directed away from the root (the first node if none);
 * with a target (TAN), by mutual information given the target, which then becomes a parent of every other node. */
static int learn_tree(Network* net, Node* root, Node* target) {
	if ((target && !root) || (root && (root == target || root->home != net)) || (target && target->home != net)) return E_USAGE;
	std::vector<Node*> v;
	for (Node* x : net->nodes) { if (!learnable(x)) return E_USAGE; if (x != target) v.push_back(x); }
	if (v.empty()) return E_USAGE;
	size_t n = v.size(), r = root ? (size_t)(std::find(v.begin(), v.end(), root) - v.begin()) : 0;
	std::vector<Node*> given;
	if (target) given.push_back(target);
	std::vector<std::vector<double>> w(n, std::vector<double>(n, 0.0));
	for (size_t a = 0; a < n; a++) for (size_t b = a + 1; b < n; b++) { double c; w[a][b] = w[b][a] = cmi(net, v[a], v[b], given, c); }
	std::vector<char> in(n, 0);
	std::vector<size_t> from(n, r);
	in[r] = 1;
	unlink_all(net);
	for (size_t k = 1; k < n; k++) {
		size_t best = n;
		for (size_t i = 0; i < n; i++) if (!in[i] && (best == n || w[from[i]][i] > w[from[best]][best])) best = i;
		in[best] = 1;
		add_parent(v[best], v[from[best]]);
		for (size_t i = 0; i < n; i++) if (!in[i] && w[best][i] > w[from[i]][i]) from[i] = best;
	}
	if (target) for (Node* x : v) add_parent(x, target);
	return E_NONE;
}

/* Hierarchical naive Bayes: from naive Bayes (the target a parent of every other node), while the most dependent pair
 * x, y of the target's children (largest I(x;y|target)) is dependent by the G^2 test at the significance level, a
 * hidden node whose states are the pairs of their states takes their place below the target, and x, y depend on it
 * deterministically. Its table is left uniform for EM (LearnTables) to learn. */
static int learn_hnb(Network* net, Node* target) {
	if (!target || target->home != net || !learnable(target)) return E_USAGE;
	std::vector<Node*> top, hidden;
	bool data = false;
	for (Node* x : net->nodes) {
		if (!learnable(x)) return E_USAGE;
		if (x == target) continue;
		top.push_back(x);
		for (size_t c = 0; c < net->n_cases; c++) data |= case_state(x, c) >= 0;
	}
	if (top.size() < 2 || !data) return E_USAGE;
	unlink_all(net);
	size_t kt = nstates(target);
	while (top.size() > 1) {
		size_t a = 0, b = 1;
		double best = -1, nb = 0;
		for (size_t i = 0; i < top.size(); i++)
			for (size_t j = i + 1; j < top.size(); j++) {
				double n, m = cmi(net, top[i], top[j], {target}, n);
				if (m > best) { best = m; nb = n; a = i; b = j; }
			}
		Node *x = top[a], *y = top[b];
		size_t kx = nstates(x), ky = nstates(y);
		if (chi2_sf(2 * nb * best, (double)((kx - 1) * (ky - 1) * kt)) > net->significance) break;
		Node* h = new_node(net, CAT_CHANCE, KIND_DISCRETE, SUB_LABEL);
		h->name = unique_name(net, "H");
		set_states(h, kx * ky);
		fit_cases(h);
		for (size_t i = 0; i < kx * ky; i++) h->state_labels[i] = x->state_labels[i / ky] + "&" + y->state_labels[i % ky];
		for (size_t c = 0; c < net->n_cases; c++) {	/* its states from x and y while learning, unset at the end */
			int sx = case_state(x, c), sy = case_state(y, c);
			h->case_state[c] = sx < 0 || sy < 0 ? -1 : sx * (int)ky + sy;
		}
		for (Node* z : {x, y}) {
			add_parent(z, h);
			Table* t = node_table(z);
			for (size_t i = 0; i < t->data.size(); i++) {
				std::map<Node*, int> c = config_at(t, i);
				t->data[i] = c[z] == (z == x ? c[h] / (int)ky : c[h] % (int)ky) ? 1.0 : 0.0;
			}
		}
		top.erase(top.begin() + b);
		top.erase(top.begin() + a);
		top.push_back(h);
		hidden.push_back(h);
		net_log(net, "new hidden node %s for %s and %s", h->name.c_str(), x->name.c_str(), y->name.c_str());
	}
	for (Node* x : top) add_parent(x, target);
	for (Node* h : hidden) std::fill(h->case_state.begin(), h->case_state.end(), -1);
	return E_NONE;
}

/* Naive Bayes fine-tuning: gradient ascent on the conditional log-likelihood sum_c count_c log P(target_c | rest of c)
 * over the entries of the tables of the target's children: each iteration (up to the limit) steps by the learning
 * rate times the gradient averaged over the cases, then keeps entries positive and normalizes each column. Cases
 * without the target are skipped, and so are the terms of children that are missing or have a missing parent. */
static int fine_tune(Network* net, Node* target) {
	if (!target || target->home != net || !learnable(target)) return E_USAGE;
	std::vector<Node*> ch;
	for (Node* c : target->children) if (learnable(c)) ch.push_back(c);
	if (ch.empty()) return E_USAGE;
	Table* tt = node_table(target);
	std::vector<double> pt = tt->data;
	normalize(tt, target, pt);
	auto tidy = [](Node* c) {
		Table* t = node_table(c);
		for (double& x : t->data) x = std::max(x, 1e-6);
		normalize(t, c, t->data);
	};
	for (Node* c : ch) tidy(c);
	size_t kt = nstates(target);
	for (unsigned it = 0; it < net->nb_iterations; it++) {
		std::vector<std::vector<double>> grad(ch.size());
		for (size_t j = 0; j < ch.size(); j++) grad[j].assign(ch[j]->table->data.size(), 0.0);
		double total = 0;
		for (size_t c = 0; c < net->n_cases; c++) {
			int y = case_state(target, c);
			double w = net->case_count[c];
			if (y < 0 || w <= 0) continue;
			std::vector<double> score(kt, 0.0);
			std::vector<std::vector<long>> idx(ch.size(), std::vector<long>(kt, -1));
			bool skip = false;
			for (size_t t = 0; t < kt && !skip; t++) {
				auto st = [&](Node* x) { return x == target ? (int)t : case_state(x, c); };
				long i = index_in(tt, st);
				if (i < 0 || pt[(size_t)i] <= 0) { skip = i < 0; score[t] = -HUGE_VAL; continue; }
				score[t] = log(pt[(size_t)i]);
				for (size_t j = 0; j < ch.size(); j++)
					if ((idx[j][t] = index_in(ch[j]->table, st)) >= 0) score[t] += log(ch[j]->table->data[(size_t)idx[j][t]]);
			}
			double mx = *std::max_element(score.begin(), score.end()), z = 0;
			if (skip || !std::isfinite(mx)) continue;
			for (double& s : score) z += (s = exp(s - mx));
			for (size_t t = 0; t < kt; t++)
				for (size_t j = 0; j < ch.size(); j++)
					if (idx[j][t] >= 0) grad[j][(size_t)idx[j][t]] += w * (((int)t == y) - score[t] / z) / ch[j]->table->data[(size_t)idx[j][t]];
			total += w;
		}
		if (total <= 0) return E_USAGE;
		for (size_t j = 0; j < ch.size(); j++) {
			for (size_t i = 0; i < grad[j].size(); i++) ch[j]->table->data[i] += net->nb_rate * grad[j][i] / total;
			tidy(ch[j]);
		}
	}
	net_tables_changed(net);
	return E_NONE;
}

/* ---------- exports: learning (J12) ---------- */
static int logged(Network* net, int e, const char* what) {
	if (e == E_NONE) net_log(net, "%s", what);
	return fail(e);
}
API int h_domain_learn_structure(void* d) { return logged((Network*)d, learn_pc((Network*)d), "learn structure (PC)"); }
API int h_domain_learn_tree_structure(void* d, void* root, void* target) {
	return logged((Network*)d, learn_tree((Network*)d, (Node*)root, (Node*)target), target ? "learn TAN structure" : "learn Chow-Liu tree");
}
API int h_domain_learn_hnb_structure(void* d, void* target) { return logged((Network*)d, learn_hnb((Network*)d, (Node*)target), "learn HNB structure"); }
API int h_domain_fine_tune_nb_tables(void* d, void* target) { return logged((Network*)d, fine_tune((Network*)d, (Node*)target), "fine-tune NB tables"); }
API int h_domain_learn_tables(void* d) { return logged((Network*)d, em((Network*)d, false), "learn tables (EM)"); }
API int h_domain_learn_class_tables(void* d) { return logged((Network*)d, em((Network*)d, true), "learn class tables (EM)"); }
API int h_domain_adapt(void* d) { return logged((Network*)d, adapt((Network*)d, 0, 0), "adapt"); }
API int h_domain_adapt_class_tables_using_fractional_update(void* d) { return logged((Network*)d, adapt((Network*)d, 1, 0), "adapt class tables (fractional update)"); }
API int h_domain_adapt_class_tables_using_online_em(void* d, double alpha) { return logged((Network*)d, adapt((Network*)d, 2, alpha), "adapt class tables (online EM)"); }

API int h_domain_set_nb_fine_tune_learning_rate(void* d, double rate) {
	if (!(rate > 0)) return fail(E_USAGE);
	((Network*)d)->nb_rate = rate;
	return logged((Network*)d, E_NONE, "set NB fine-tune learning rate");
}
API double h_domain_get_nb_fine_tune_learning_rate(void* d) { return ok(((Network*)d)->nb_rate); }
API int h_domain_set_nb_fine_tune_iterations_limit(void* d, unsigned k) {
	if (k == 0) return fail(E_USAGE);
	((Network*)d)->nb_iterations = k;
	return logged((Network*)d, E_NONE, "set NB fine-tune iterations limit");
}
API int h_domain_get_nb_fine_tune_iterations_limit(void* d) { return ok((int)((Network*)d)->nb_iterations); }
API int h_domain_set_significance_level(void* d, double p) {
	if (!(p > 0 && p < 1)) return fail(E_USAGE);
	((Network*)d)->significance = p;
	return logged((Network*)d, E_NONE, "set significance level");
}
API double h_domain_get_significance_level(void* d) { return ok(((Network*)d)->significance); }
API int h_domain_set_log_likelihood_tolerance(void* d, double t) {
	if (!(t >= 0)) return fail(E_USAGE);
	((Network*)d)->ll_tolerance = t;
	return logged((Network*)d, E_NONE, "set log-likelihood tolerance");
}
API double h_domain_get_log_likelihood_tolerance(void* d) { return ok(((Network*)d)->ll_tolerance); }
API int h_domain_set_max_number_of_em_iterations(void* d, unsigned k) {
	((Network*)d)->max_em_iterations = k;
	return logged((Network*)d, E_NONE, "set max number of EM iterations");
}
API int h_domain_get_max_number_of_em_iterations(void* d) { return ok((int)((Network*)d)->max_em_iterations); }
API int h_domain_set_em_concurrency_level(void* d, unsigned k) {
	if (k == 0) return fail(E_USAGE);
	((Network*)d)->em_concurrency = k;
	return logged((Network*)d, E_NONE, "set EM concurrency level");
}
API int h_domain_get_em_concurrency_level(void* d) { return ok((int)((Network*)d)->em_concurrency); }

/* Scores of the cases, in HUGIN's form (higher is better): AIC = l - k, BIC = l - k/2 ln n, with l the
 * log-likelihood, k the number of free parameters and n the total case count. */
API double h_domain_get_log_likelihood(void* d) {
	double ll, k, n;
	int e = scores((Network*)d, ll, k, n);
	return e ? fail(e, 0.0) : ok(ll);
}
API double h_domain_get_AIC(void* d) {
	double ll, k, n;
	int e = scores((Network*)d, ll, k, n);
	return e ? fail(e, 0.0) : ok(ll - k);
}
API double h_domain_get_BIC(void* d) {
	double ll, k, n;
	int e = scores((Network*)d, ll, k, n);
	if (!e && n <= 0) e = E_USAGE;
	return e ? fail(e, 0.0) : ok(ll - k / 2 * log(n));
}

/* Experience tables (chance nodes; zeros: no experience) and fading tables (discrete chance nodes; ones: no fading)
 * are made on first request, over the node's discrete parents. */
static Table* parent_table(Node* n, Table*& slot, int kind, double fill) {
	if (!slot) {
		slot = new Table;
		slot->kind = kind;
		slot->owner = n;
		std::vector<Node*> l;
		for (Node* p : n->parents) if (is_discrete(p)) l.push_back(p);
		reshape_table(slot, l, fill);
		net_log(n->home, "new %s table for %s", kind == TABLE_EXPERIENCE ? "experience" : "fading", n->name.c_str());
	}
	return slot;
}
API void* h_node_get_experience_table(void* p) {
	Node* n = (Node*)p;
	if (n->category != CAT_CHANCE || !holds_cases(n)) return fail(E_USAGE, (void*)nullptr);
	return ok((void*)parent_table(n, n->experience, TABLE_EXPERIENCE, 0.0));
}
API int h_node_has_experience_table(void* p) { return ok(((Node*)p)->experience != nullptr); }
API void* h_node_get_fading_table(void* p) {
	Node* n = (Node*)p;
	if (!learnable(n)) return fail(E_USAGE, (void*)nullptr);
	return ok((void*)parent_table(n, n->fading, TABLE_FADING, 1.0));
}
API int h_node_has_fading_table(void* p) { return ok(((Node*)p)->fading != nullptr); }

/* Edge constraints are kept on both nodes, each from its own side (forward on one is backward on the other). */
API int h_node_set_edge_constraint(void* p1, void* p2, int c) {
	Node *a = (Node*)p1, *b = (Node*)p2;
	if (a == b || a->home != b->home || c < CONSTRAINT_NONE || c >= CONSTRAINT_ERROR) return fail(E_USAGE);
	if (c == CONSTRAINT_NONE) { a->constraints.erase(b); b->constraints.erase(a); }
	else { a->constraints[b] = c; b->constraints[a] = c == 102 ? 103 : c == 103 ? 102 : c == 105 ? 106 : c == 106 ? 105 : c; }
	net_log(a->home, "set edge constraint %s %s to %d", a->name.c_str(), b->name.c_str(), c);
	return ok();
}
API int h_node_get_edge_constraint(void* p1, void* p2) {
	Node *a = (Node*)p1, *b = (Node*)p2;
	if (a == b || a->home != b->home) return fail(E_USAGE, (int)CONSTRAINT_ERROR);
	auto it = a->constraints.find(b);
	return ok(it == a->constraints.end() ? (int)CONSTRAINT_NONE : it->second);
}
