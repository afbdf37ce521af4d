/* STAND-IN for the native engine, not the engine: expressions, models, tables generated from expressions and
 * the values of function nodes (NATIVE_API.md J3).
 *
 * Expression language (what h_expression_to_string writes and h_string_parse_expression reads):
 *   numbers (a minus sign directly before a number belongs to it; infinity), "labels", true, false, node names, #Node
 *   (state index), infix + - * / ^ == != < <= > >= (usual precedence; ^ binds tighter than unary minus and
 *   is right-associative; comparisons don't chain), and calls Name(a, b, ...) for the other operators with the
 *   names of h_operator_t (Normal, Binomial, Distribution, NoisyOR, min, log, if, and, not, ...).
 *
 * An expression may refer only to the parents of its node (else h_error_invalid_expression when it is evaluated).
 * Generating a table evaluates the model's expression for each configuration of the node's discrete parents;
 * an interval parent takes the given number of equally spaced values ("samples") in each bounded interval (the
 * finite bound of an unbounded one) and the results are averaged. A chance node's expression gives:
 *   Distribution(p1..pn) the probabilities as given; NoisyOR(b1, q1, ..., bk, qk) (boolean node) P(false) = the
 *   product of the inhibitor probabilities qi whose bi is true; Binomial(n, p), Poisson(lambda), Geometric(p)
 *   (failures before the first success) and NegativeBinomial(r, p) (failures before the r-th success) their
 *   probabilities at the state values of a numbered node, the largest state taking those of all values from it
 *   upward (Binomial: a value 0..n that is no state value gives h_error_insufficient_state_range); Normal(mean,
 *   variance), LogNormal(mean, variance [, location]), Beta(alpha, beta [, a, b]), Gamma(shape, scale
 *   [, location]), Exponential(scale [, location]), Weibull(shape, scale [, location]), Uniform(a, b),
 *   Triangular(min, mode, max) and PERT(min, mode, max [, shape = 4]) the mass of each interval of an interval
 *   node; truncate(a, D, b), truncate(a, D) and truncate(D, b) one of these D restricted to [a, b] and
 *   renormalised; aggregate(N, D) the sum of N draws from a discrete D (Distribution(p0, p1, ...): value i has
 *   probability pi), the largest state taking the tail; a label, number or boolean selects the state that has
 *   it. A discrete function node's expression must select a state; a utility node's gives a number.
 * The value of a (real-valued) function node is its expression evaluated on the propagated state: a function
 * node stands for its own value; a discrete node whose propagated belief is 1 for one state stands for that
 * state's label, boolean or value (the midpoint of an interval); other numbered and interval nodes stand for
 * their expected value under the beliefs; a continuous node for its propagated value or mean. A labelled or
 * boolean node with uncertain state has no value (h_error_no_value); a domain that isn't compiled gives
 * h_error_not_compiled. Function nodes only: probability(b) sums the beliefs of the states where b holds of the
 * one discrete node b refers to; variance(N) is that of N's state values (midpoints) under its beliefs, or of a
 * continuous N; quantile(N, p) is h_node_get_quantile's. */
#include "engine.h"
#include <memory>

enum {
	OP_NORMAL = 60, OP_LOGNORMAL, OP_BETA, OP_GAMMA, OP_EXPONENTIAL, OP_WEIBULL, OP_UNIFORM, OP_TRIANGULAR, OP_PERT,
	OP_BINOMIAL, OP_POISSON, OP_NEGATIVEBINOMIAL, OP_GEOMETRIC, OP_DISTRIBUTION, OP_NOISYOR, OP_TRUNCATE,
	OP_AGGREGATE, OP_PROBABILITY, OP_VARIANCE, OP_QUANTILE, OP_MIN, OP_MAX, OP_LOG, OP_LOG2, OP_LOG10, OP_EXP,
	OP_SIN, OP_COS, OP_TAN, OP_SINH, OP_COSH, OP_TANH, OP_SQRT, OP_ABS, OP_FLOOR, OP_CEIL, OP_MOD, OP_IF, OP_AND,
	OP_OR, OP_NOT, OP_ADD, OP_SUBTRACT, OP_MULTIPLY, OP_DIVIDE, OP_POWER, OP_NEGATE, OP_STATE_INDEX, OP_EQUALS,
	OP_LESS_THAN, OP_GREATER_THAN, OP_NOT_EQUALS, OP_LESS_EQ, OP_GREATER_EQ, OP_NUMBER, OP_LABEL, OP_NODE, OP_BOOLEAN
};

/* name, least and most operands (-1: any) of the composite operators 60..113; infix ones have symbols */
static const struct { const char* name; int lo, hi; } ops[] = {
	{"Normal", 2, 2}, {"LogNormal", 2, 3}, {"Beta", 2, 4}, {"Gamma", 2, 3}, {"Exponential", 1, 2}, {"Weibull", 2, 3},
	{"Uniform", 2, 2}, {"Triangular", 3, 3}, {"PERT", 3, 4}, {"Binomial", 2, 2}, {"Poisson", 1, 1},
	{"NegativeBinomial", 2, 2}, {"Geometric", 1, 1}, {"Distribution", 1, -1}, {"NoisyOR", 2, -1}, {"truncate", 2, 3},
	{"aggregate", 2, 2}, {"probability", 1, 1}, {"variance", 1, 1}, {"quantile", 2, 2}, {"min", 1, -1}, {"max", 1, -1},
	{"log", 1, 1}, {"log2", 1, 1}, {"log10", 1, 1}, {"exp", 1, 1}, {"sin", 1, 1}, {"cos", 1, 1}, {"tan", 1, 1},
	{"sinh", 1, 1}, {"cosh", 1, 1}, {"tanh", 1, 1}, {"sqrt", 1, 1}, {"abs", 1, 1}, {"floor", 1, 1}, {"ceil", 1, 1},
	{"mod", 2, 2}, {"if", 3, 3}, {"and", 1, -1}, {"or", 1, -1}, {"not", 1, 1}, {"+", 2, 2}, {"-", 2, 2}, {"*", 2, 2},
	{"/", 2, 2}, {"^", 2, 2}, {"-", 1, 1}, {"#", 1, 1}, {"==", 2, 2}, {"<", 2, 2}, {">", 2, 2}, {"!=", 2, 2},
	{"<=", 2, 2}, {">=", 2, 2}};

static bool arity_ok(int op, size_t n) {
	if (op < OP_NORMAL || op > OP_GREATER_EQ) return false;
	int lo = ops[op - OP_NORMAL].lo, hi = ops[op - OP_NORMAL].hi;
	return (int)n >= lo && (hi < 0 || (int)n <= hi);
}

/* ---------- to text ---------- */
static int prec(const Expr* e) {
	switch (e->op) {
	case OP_EQUALS: case OP_NOT_EQUALS: case OP_LESS_THAN: case OP_GREATER_THAN: case OP_LESS_EQ: case OP_GREATER_EQ: return 1;
	case OP_ADD: case OP_SUBTRACT: return 2;
	case OP_MULTIPLY: case OP_DIVIDE: return 3;
	case OP_NEGATE: return 4;
	case OP_POWER: return 5;
	default: return 6;
	}
}

static std::string number_text(double x) {	/* the shortest text that reads back as x, without an exponent if one does */
	char b[40];
	if (std::isinf(x)) return x < 0 ? "-infinity" : "infinity";
	for (int pass = 0; pass < 2; pass++)
		for (int p = 1; p <= 17; p++) {
			snprintf(b, sizeof b, "%.*g", p, x);
			if (strtod(b, nullptr) == x && (pass || !strchr(b, 'e'))) return b;
		}
	return b;
}

static void write(const Expr* e, std::string& s);
static void write_wrapped(const Expr* e, bool wrap, std::string& s) {
	if (wrap) s += "(";
	write(e, s);
	if (wrap) s += ")";
}

static void write(const Expr* e, std::string& s) {
	int p = prec(e);
	switch (e->op) {
	case OP_NUMBER: s += number_text(e->number); return;
	case OP_BOOLEAN: s += e->boolean ? "true" : "false"; return;
	case OP_NODE: s += e->node->name; return;
	case OP_LABEL:
		s += "\"";
		for (char c : e->label) { if (c == '"' || c == '\\') s += '\\'; s += c; }
		s += "\"";
		return;
	case OP_STATE_INDEX: s += "#" + e->operands[0]->node->name; return;
	case OP_NEGATE: s += "-"; write_wrapped(e->operands[0], e->operands[0]->op == OP_NUMBER || prec(e->operands[0]) < 6, s); return;
	}
	if (p < 6) {	/* infix: left operand may share the level (except ^ and comparisons), the right one may not */
		const Expr *l = e->operands[0], *r = e->operands[1];
		write_wrapped(l, p == 5 || p == 1 ? prec(l) <= p : prec(l) < p, s);
		s += std::string(" ") + ops[e->op - OP_NORMAL].name + " ";
		write_wrapped(r, p == 5 ? prec(r) < 4 : prec(r) <= p, s);
		return;
	}
	s += ops[e->op - OP_NORMAL].name;
	s += "(";
	for (size_t i = 0; i < e->operands.size(); i++) {
		if (i) s += ", ";
		write(e->operands[i], s);
	}
	s += ")";
}

/* ---------- from text ---------- */
namespace {	/* this file's own types */
struct Parser {
	const char* s; size_t i = 0; Network* net;
	std::vector<Expr*> made;	/* everything made, to free it after an error */

	Expr* make(int op, std::vector<Expr*> operands = {}) {
		Expr* e = new Expr;
		e->op = op;
		e->operands = operands;
		made.push_back(e);
		return e;
	}
	void ws() { while (isspace((unsigned char)s[i])) i++; }
	bool eat(const char* t) {
		ws();
		size_t n = strlen(t);
		if (strncmp(s + i, t, n)) return false;
		i += n;
		return true;
	}
	[[noreturn]] void error(const std::string& m) { throw m; }
	std::string name() {
		ws();
		size_t b = i;
		if (isalpha((unsigned char)s[i]) || s[i] == '_') while (isalnum((unsigned char)s[i]) || s[i] == '_') i++;
		if (b == i) error(s[i] ? std::string("unexpected '") + s[i] + "'" : "unexpected end of expression");
		return std::string(s + b, i - b);
	}
	Node* node(const std::string& n) {
		Node* x = find_node(net, n);
		if (!x) error("unknown node '" + n + "'");
		return x;
	}
	Expr* comparison() {
		Expr* l = sum();
		static const int cmp[] = {OP_EQUALS, OP_NOT_EQUALS, OP_LESS_EQ, OP_GREATER_EQ, OP_LESS_THAN, OP_GREATER_THAN};
		for (int op : cmp) if (eat(ops[op - OP_NORMAL].name)) return make(op, {l, sum()});
		return l;
	}
	Expr* sum() {
		Expr* l = product();
		for (;;) {
			if (eat("+")) l = make(OP_ADD, {l, product()});
			else if (eat("-")) l = make(OP_SUBTRACT, {l, product()});
			else return l;
		}
	}
	Expr* product() {
		Expr* l = unary();
		for (;;) {
			if (eat("*")) l = make(OP_MULTIPLY, {l, unary()});
			else if (eat("/")) l = make(OP_DIVIDE, {l, unary()});
			else return l;
		}
	}
	Expr* unary() {
		ws();
		if (s[i] == '-' && !isdigit((unsigned char)s[i + 1]) && s[i + 1] != '.') { i++; return make(OP_NEGATE, {unary()}); }
		Expr* b = primary();
		return eat("^") ? make(OP_POWER, {b, unary()}) : b;
	}
	Expr* primary() {
		ws();
		char c = s[i];
		if (isdigit((unsigned char)c) || c == '.' || c == '-') {
			char* end;
			double x = strtod(s + i, &end);
			if (end == s + i) error("bad number");
			i = end - s;
			Expr* e = make(OP_NUMBER);
			e->number = x;
			return e;
		}
		if (c == '"') {
			Expr* e = make(OP_LABEL);
			for (i++; s[i] != '"'; i++) {
				if (s[i] == '\\' && s[i + 1]) i++;
				if (!s[i]) error("unterminated label");
				e->label += s[i];
			}
			i++;
			return e;
		}
		if (eat("(")) {
			Expr* e = comparison();
			if (!eat(")")) error("expected ')'");
			return e;
		}
		if (eat("#")) return make(OP_STATE_INDEX, {leaf_node(name())});
		std::string n = name();
		if (n == "true" || n == "false") { Expr* e = make(OP_BOOLEAN); e->boolean = n == "true"; return e; }
		if (n == "infinity") { Expr* e = make(OP_NUMBER); e->number = INFINITY; return e; }
		if (!eat("(")) return leaf_node(n);
		int op = OP_NORMAL;
		while (op < OP_ADD && n != ops[op - OP_NORMAL].name) op++;
		if (op == OP_ADD) error("unknown function '" + n + "'");
		std::vector<Expr*> args;
		if (!eat(")")) {
			do args.push_back(comparison()); while (eat(","));
			if (!eat(")")) error("expected ')' or ','");
		}
		if (!arity_ok(op, args.size())) error("wrong number of arguments to " + n);
		return make(op, args);
	}
	Expr* leaf_node(const std::string& n) {
		Expr* e = make(OP_NODE);
		e->node = node(n);
		return e;
	}
};

/* ---------- evaluation ---------- */
enum { V_NUM, V_BOOL, V_LABEL, V_DIST };
struct Val { int t = V_NUM; double x = 0; std::string s; std::vector<double> d; };
}
/* How a node referred to by an expression is valued: its value v, and its state s (-1 when not known). */
typedef std::function<int(Node* n, Val& v, int& s)> Lookup;

static int eval(const Expr* e, Node* target, const Lookup& look, Val& v);

/* the value of state s of discrete node n; x is the value taken for an interval */
static void state_val(Node* n, int s, double x, Val& v) {
	v = Val();
	if (n->subtype == SUB_LABEL) { v.t = V_LABEL; v.s = n->state_labels[s]; }
	else if (n->subtype == SUB_BOOLEAN) { v.t = V_BOOL; v.x = s; }
	else v.x = n->subtype == SUB_NUMBER ? n->state_values[s] : x;
}

/* the value of state i of numbered or interval node n: its value, or the midpoint (the finite bound) of its interval */
static double mid(const Node* n, size_t i) {
	double lo = n->state_values[i], hi = n->subtype == SUB_INTERVAL ? n->state_values[i + 1] : lo;
	return std::isinf(lo) ? hi : std::isinf(hi) ? lo : (lo + hi) / 2;
}

/* the points taken in interval s of n */
static std::vector<double> interval_points(Node* n, int s, unsigned samples) {
	double lo = n->state_values[s], hi = n->state_values[s + 1];
	if (std::isinf(lo) || std::isinf(hi)) return {std::isinf(lo) ? (std::isinf(hi) ? 0 : hi) : lo};
	std::vector<double> p;
	for (unsigned j = 0; j < samples; j++) p.push_back(lo + (j + 0.5) * (hi - lo) / samples);
	return p;
}

/* A function node's value: the expression of its model for the configuration of the model nodes. */
static int function_value(Node* f, const Lookup& look, Val& v) {
	Model* m = f->model;
	if (!m) return E_NO_VALUE;
	std::vector<int> c;
	for (Node* x : m->nodes) {
		Val y; int s = -1;
		int r = look(x, y, s);
		if (r) return r;
		if (s < 0) return E_NO_VALUE;
		c.push_back(s);
	}
	Expr* e = m->exprs.empty() ? nullptr : m->exprs[index_of(m->nodes, c)];
	return e ? eval(e, f, look, v) : E_NO_VALUE;
}

/* Regularized lower incomplete gamma P(a, x): series below a + 1, continued fraction above (Numerical Recipes);
 * data.cpp uses it too. */
double gamma_p(double a, double x) {
	if (x <= 0) return 0;
	double f = exp(-x + a * log(x) - lgamma(a));
	if (x < a + 1) {
		double t = 1 / a, s = t;
		for (int n = 1; n < 1000 && t > s * 1e-16; n++) { t *= x / (a + n); s += t; }
		return s * f;
	}
	double b = x + 1 - a, c = 1e300, d = 1 / b, h = d;
	for (int i = 1; i < 1000; i++) {
		double an = -i * (i - a);
		b += 2;
		d = an * d + b; if (fabs(d) < 1e-300) d = 1e-300;
		c = b + an / c; if (fabs(c) < 1e-300) c = 1e-300;
		d = 1 / d;
		h *= d * c;
		if (fabs(d * c - 1) < 1e-16) break;
	}
	return 1 - f * h;
}
/* regularized incomplete beta I_x(a, b) (continued fraction) */
static double beta_cf(double a, double b, double x) {
	double c = 1, d = 1 - (a + b) * x / (a + 1), h;
	d = 1 / d; h = d;
	for (int m = 1; m < 1000; m++) {
		for (int k = 0; k < 2; k++) {
			double aa = k == 0 ? m * (b - m) * x / ((a + 2 * m - 1) * (a + 2 * m)) : -(a + m) * (a + b + m) * x / ((a + 2 * m) * (a + 2 * m + 1));
			d = 1 / (1 + aa * d); c = 1 + aa / c;
			h *= d * c;
		}
		if (fabs(d * c - 1) < 1e-16) break;
	}
	return h;
}
static double beta_i(double a, double b, double x) {
	if (x <= 0) return 0;
	if (x >= 1) return 1;
	double bt = exp(lgamma(a + b) - lgamma(a) - lgamma(b) + a * log(x) + b * log(1 - x));
	return x < (a + 1) / (a + b + 2) ? bt * beta_cf(a, b, x) / a : 1 - bt * beta_cf(b, a, 1 - x) / b;
}

/* P(X < x) for the continuous distribution op with parameters a (NaN for bad parameters) */
static double cdf(int op, const std::vector<double>& a, double x) {
	if (x == -INFINITY) return 0;
	if (x == INFINITY) return 1;
	double loc = 0;
	switch (op) {
	case OP_NORMAL: return a[1] > 0 ? 0.5 * erfc(-(x - a[0]) / sqrt(2 * a[1])) : NAN;
	case OP_LOGNORMAL: loc = a.size() > 2 ? a[2] : 0; return x <= loc ? 0 : cdf(OP_NORMAL, a, log(x - loc));
	case OP_BETA: {
		double lo = a.size() > 2 ? a[2] : 0, hi = a.size() > 2 ? a[3] : 1;
		return a[0] > 0 && a[1] > 0 && lo < hi ? beta_i(a[0], a[1], (x - lo) / (hi - lo)) : NAN;
	}
	case OP_GAMMA: loc = a.size() > 2 ? a[2] : 0; return a[0] > 0 && a[1] > 0 ? gamma_p(a[0], (x - loc) / a[1]) : NAN;
	case OP_EXPONENTIAL: loc = a.size() > 1 ? a[1] : 0; return a[0] > 0 ? (x <= loc ? 0 : 1 - exp(-(x - loc) / a[0])) : NAN;
	case OP_WEIBULL: loc = a.size() > 2 ? a[2] : 0; return a[0] > 0 && a[1] > 0 ? (x <= loc ? 0 : 1 - exp(-pow((x - loc) / a[1], a[0]))) : NAN;
	case OP_UNIFORM: return a[0] < a[1] ? std::min(1.0, std::max(0.0, (x - a[0]) / (a[1] - a[0]))) : NAN;
	case OP_TRIANGULAR:
		if (!(a[0] <= a[1] && a[1] <= a[2] && a[0] < a[2])) return NAN;
		if (x <= a[0]) return 0;
		if (x <= a[1]) return (x - a[0]) * (x - a[0]) / ((a[2] - a[0]) * (a[1] - a[0]));
		return x < a[2] ? 1 - (a[2] - x) * (a[2] - x) / ((a[2] - a[0]) * (a[2] - a[1])) : 1;
	case OP_PERT: {
		double w = a[2] - a[0], g = a.size() > 3 ? a[3] : 4;
		if (!(a[0] <= a[1] && a[1] <= a[2] && w > 0)) return NAN;
		return cdf(OP_BETA, {1 + g * (a[1] - a[0]) / w, 1 + g * (a[2] - a[1]) / w, a[0], a[2]}, x);
	}
	}
	return NAN;
}

/* P(X = k) for the discrete distribution op with parameters a */
static double pmf(int op, const std::vector<double>& a, double k) {
	if (k < 0 || k != floor(k)) return 0;
	double p = a.back();
	switch (op) {
	case OP_BINOMIAL:
		if (a[0] < 0 || a[0] != floor(a[0])) return NAN;
		return k > a[0] ? 0 : exp(lgamma(a[0] + 1) - lgamma(k + 1) - lgamma(a[0] - k + 1)) * pow(p, k) * pow(1 - p, a[0] - k);
	case OP_POISSON: return a[0] >= 0 ? exp(-a[0]) * pow(a[0], k) / exp(lgamma(k + 1)) : NAN;
	case OP_NEGATIVEBINOMIAL: return a[0] > 0 ? exp(lgamma(k + a[0]) - lgamma(k + 1) - lgamma(a[0])) * pow(p, a[0]) * pow(1 - p, k) : NAN;
	case OP_GEOMETRIC: return p * pow(1 - p, k);
	case OP_DISTRIBUTION: return k < a.size() ? a[(size_t)k] : 0;	/* aggregate's D: value i has the i-th probability */
	}
	return NAN;
}

/* a distribution over the states of target, restricted to [lo, hi] (truncate, renormalised by the caller); n >= 0:
 * the sum of n draws from the discrete distribution op (aggregate) */
static int distribution(int op, const std::vector<Val>& a, Node* target, Val& v, double lo = -INFINITY, double hi = INFINITY, double n = -1) {
	size_t k = is_discrete(target) && target->category == CAT_CHANCE ? nstates(target) : 0;
	std::vector<double> x;
	for (size_t i = 0; i < a.size(); i++) {
		bool want_bool = op == OP_NOISYOR && i % 2 == 0;
		if (a[i].t != (want_bool ? V_BOOL : V_NUM)) return E_INVALID_EXPRESSION;
		x.push_back(a[i].x);
	}
	v = Val();
	v.t = V_DIST;
	if (n >= 0 ? op < OP_BINOMIAL || op > OP_DISTRIBUTION || n != floor(n) : (lo > -INFINITY || hi < INFINITY) && op >= OP_DISTRIBUTION)
		return E_INVALID_EXPRESSION;
	if (op == OP_DISTRIBUTION && n < 0) {
		if (k != x.size()) return E_INVALID_EXPRESSION;
		v.d = x;
	} else if (op == OP_NOISYOR) {
		if (k != 2 || target->subtype != SUB_BOOLEAN || x.size() % 2) return E_INVALID_EXPRESSION;
		double f = 1;
		for (size_t i = 0; i < x.size(); i += 2) if (x[i]) f *= x[i + 1];
		v.d = {f, 1 - f};
	} else if (op >= OP_BINOMIAL) {
		if (k == 0 || target->subtype != SUB_NUMBER) return E_INVALID_EXPRESSION;
		const std::vector<double>& sv = target->state_values;
		if (op == OP_BINOMIAL && n < 0)	/* every value it can take must be a state value */
			for (double j = std::max(0.0, ceil(lo)); j <= std::min(x[0], hi); j++)
				if (std::find(sv.begin(), sv.end(), j) == sv.end()) return E_INSUFFICIENT_STATE_RANGE;
		std::vector<double> g;	/* aggregate: P(sum = j) for j up to the largest state value */
		if (n >= 0) {
			g.assign(1 + (size_t)std::max(0.0, *std::max_element(sv.begin(), sv.end())), 0.0);
			g[0] = 1;
			for (double i = 0; i < n; i++)
				for (size_t j = g.size(); j-- > 0;) {
					double t = 0;
					for (size_t m = 0; m <= j; m++) t += g[j - m] * pmf(op, x, m);
					g[j] = t;
				}
		}
		auto f = [&](double j) { return n < 0 ? pmf(op, x, j) : j >= 0 && j == floor(j) && j < g.size() ? g[(size_t)j] : 0; };
		size_t top = std::max_element(sv.begin(), sv.end()) - sv.begin();	/* it takes the mass of the values from it upward */
		for (size_t s = 0; s < k; s++) {
			double y = sv[s], from = ceil(std::max(y, lo)), m = 0;
			if (s != top) m = y >= lo && y <= hi ? f(y) : 0;
			else if (hi == INFINITY) { m = 1; for (double j = 0; j < from; j++) m -= f(j); }
			else for (double j = std::max(from, 0.0); j <= hi; j++) m += f(j);
			v.d.push_back(m < 0 && m > -1e-12 ? 0 : m);	/* rounding in 1 - the rest */
		}
	} else {
		if (k == 0 || target->subtype != SUB_INTERVAL) return E_INVALID_EXPRESSION;
		for (size_t s = 0; s < k; s++) {
			double l = std::max(lo, target->state_values[s]), h = std::min(hi, target->state_values[s + 1]);
			v.d.push_back(l < h ? cdf(op, x, h) - cdf(op, x, l) : 0);
		}
	}
	for (double p : v.d) if (!(p >= 0 && p < INFINITY)) return E_INVALID_EXPRESSION;
	return E_NONE;
}

API double h_node_get_quantile(void* node, double q);	/* inference.cpp */

/* the first node that e refers to (NULL if none) */
static Node* first_node(const Expr* e) {
	if (e->node) return e->node;
	for (Expr* o : e->operands) if (Node* n = first_node(o)) return n;
	return nullptr;
}

static int eval(const Expr* e, Node* target, const Lookup& look, Val& v) {
	int s = -1, r;
	const Expr* ref = e->op == OP_NODE ? e : e->op == OP_STATE_INDEX || e->op == OP_VARIANCE || e->op == OP_QUANTILE ? e->operands[0] : nullptr;
	if (ref && std::find(target->parents.begin(), target->parents.end(), ref->node) == target->parents.end()) return E_INVALID_EXPRESSION;
	switch (e->op) {
	case OP_NUMBER: v = Val(); v.x = e->number; return E_NONE;
	case OP_BOOLEAN: v = Val(); v.t = V_BOOL; v.x = e->boolean; return E_NONE;
	case OP_LABEL: v = Val(); v.t = V_LABEL; v.s = e->label; return E_NONE;
	case OP_NODE: return look(e->node, v, s);
	case OP_STATE_INDEX:
		if ((r = look(e->operands[0]->node, v, s))) return r;
		if (s < 0) return is_discrete(e->operands[0]->node) ? E_NO_VALUE : E_INVALID_EXPRESSION;
		v = Val(); v.x = s;
		return E_NONE;
	case OP_IF:
		if ((r = eval(e->operands[0], target, look, v))) return r;
		if (v.t != V_BOOL) return E_INVALID_EXPRESSION;
		return eval(e->operands[v.x ? 1 : 2], target, look, v);
	case OP_TRUNCATE: case OP_AGGREGATE: {	/* D's parameters are evaluated, not D; the other operands are numbers */
		size_t di = e->op == OP_AGGREGATE || e->operands[0]->op > OP_NOISYOR ? 1 : 0;
		const Expr* d = e->operands[di];
		std::vector<Val> a(e->operands.size()), p(d->operands.size());
		for (size_t i = 0; i < a.size(); i++)
			if (i != di && ((r = eval(e->operands[i], target, look, a[i])) || a[i].t != V_NUM)) return r ? r : E_INVALID_EXPRESSION;
		for (size_t i = 0; i < p.size(); i++) if ((r = eval(d->operands[i], target, look, p[i]))) return r;
		if (d->op > OP_NOISYOR) return E_INVALID_EXPRESSION;
		if (e->op == OP_AGGREGATE) return a[0].x >= 0 ? distribution(d->op, p, target, v, -INFINITY, INFINITY, a[0].x) : E_INVALID_EXPRESSION;
		if ((r = distribution(d->op, p, target, v, di ? a[0].x : -INFINITY, di + 1 < a.size() ? a[di + 1].x : INFINITY))) return r;
		double z = 0;
		for (double x : v.d) z += x;
		if (!(z > 0)) return E_INVALID_EXPRESSION;
		for (double& x : v.d) x /= z;
		return E_NONE;
	}
	}
	if (e->op == OP_PROBABILITY || e->op == OP_VARIANCE || e->op == OP_QUANTILE) {	/* of propagated beliefs */
		Node* x = e->op == OP_PROBABILITY ? first_node(e->operands[0]) : e->operands[0]->node;
		if (target->category != CAT_FUNCTION || target->kind != KIND_OTHER || !x) return E_INVALID_EXPRESSION;
		if (!x->home->compiled) return E_NOT_COMPILED;
		double z = 0, m = 0;
		if (e->op == OP_QUANTILE) {
			Val q;
			if ((r = eval(e->operands[1], target, look, q))) return r;
			z = q.t == V_NUM ? h_node_get_quantile(x, q.x) : 0;
			if (q.t != V_NUM || g_err) return E_INVALID_EXPRESSION;
		} else if (x->kind == KIND_CONTINUOUS && e->op == OP_VARIANCE) z = x->variance;
		else if (!is_discrete(x) || x->belief.size() != nstates(x)) return E_INVALID_EXPRESSION;
		else if (e->op == OP_VARIANCE) {	/* of the state values (interval midpoints) */
			if (x->subtype != SUB_NUMBER && x->subtype != SUB_INTERVAL) return E_INVALID_EXPRESSION;
			for (size_t i = 0; i < nstates(x); i++) { m += x->belief[i] * mid(x, i); z += x->belief[i] * mid(x, i) * mid(x, i); }
			z -= m * m;
		} else for (size_t i = 0; i < nstates(x); i++) {	/* b on each state of the one node it refers to */
			Lookup one = [&](Node* y, Val& w, int& t) { t = (int)i; state_val(x, t, mid(x, i), w); return y == x ? (int)E_NONE : (int)E_INVALID_EXPRESSION; };
			if ((r = eval(e->operands[0], target, one, v))) return r;
			if (v.t != V_BOOL) return E_INVALID_EXPRESSION;
			z += v.x ? x->belief[i] : 0;
		}
		v = Val(); v.x = z;
		return E_NONE;
	}
	std::vector<Val> a(e->operands.size());
	for (size_t i = 0; i < a.size(); i++) if ((r = eval(e->operands[i], target, look, a[i]))) return r;
	if (e->op <= OP_NOISYOR) return distribution(e->op, a, target, v);
	if (e->op == OP_EQUALS || e->op == OP_NOT_EQUALS) {
		if (a[0].t != a[1].t || a[0].t == V_DIST) return E_INVALID_EXPRESSION;
		bool eq = a[0].x == a[1].x && a[0].s == a[1].s;
		v = Val(); v.t = V_BOOL; v.x = eq == (e->op == OP_EQUALS);
		return E_NONE;
	}
	int want = e->op == OP_AND || e->op == OP_OR || e->op == OP_NOT ? V_BOOL : V_NUM;
	for (Val& x : a) if (x.t != want) return E_INVALID_EXPRESSION;
	double x = a[0].x, y = a.size() > 1 ? a[1].x : 0, z = x;
	switch (e->op) {
	case OP_MIN: for (Val& b : a) z = std::min(z, b.x); break;
	case OP_MAX: for (Val& b : a) z = std::max(z, b.x); break;
	case OP_AND: for (Val& b : a) z = z && b.x; break;
	case OP_OR: for (Val& b : a) z = z || b.x; break;
	case OP_NOT: z = !x; break;
	case OP_LOG: z = log(x); break;
	case OP_LOG2: z = log2(x); break;
	case OP_LOG10: z = log10(x); break;
	case OP_EXP: z = exp(x); break;
	case OP_SIN: z = sin(x); break;
	case OP_COS: z = cos(x); break;
	case OP_TAN: z = tan(x); break;
	case OP_SINH: z = sinh(x); break;
	case OP_COSH: z = cosh(x); break;
	case OP_TANH: z = tanh(x); break;
	case OP_SQRT: z = sqrt(x); break;
	case OP_ABS: z = fabs(x); break;
	case OP_FLOOR: z = floor(x); break;
	case OP_CEIL: z = ceil(x); break;
	case OP_MOD: if (y == 0) return E_DIVISION_BY_ZERO; z = fmod(x, y); break;
	case OP_ADD: z = x + y; break;
	case OP_SUBTRACT: z = x - y; break;
	case OP_MULTIPLY: z = x * y; break;
	case OP_DIVIDE: if (y == 0) return E_DIVISION_BY_ZERO; z = x / y; break;
	case OP_POWER: z = pow(x, y); break;
	case OP_NEGATE: z = -x; break;
	case OP_LESS_THAN: z = x < y; break;
	case OP_GREATER_THAN: z = x > y; break;
	case OP_LESS_EQ: z = x <= y; break;
	case OP_GREATER_EQ: z = x >= y; break;
	default: return E_INVALID_EXPRESSION;
	}
	v = Val();
	v.t = e->op >= OP_LESS_THAN || e->op == OP_AND || e->op == OP_OR || e->op == OP_NOT ? V_BOOL : V_NUM;
	v.x = z;
	return E_NONE;
}

/* the column of n's table for one configuration of its discrete parents: a distribution over n's states, or the
 * utility */
static int column(Node* n, const Expr* e, const Lookup& look, std::vector<double>& col) {
	Val v;
	int r = eval(e, n, look, v);
	if (r) return r;
	if (n->category == CAT_UTILITY) {
		if (v.t != V_NUM) return E_INVALID_EXPRESSION;
		col = {v.x};
		return E_NONE;
	}
	if (v.t == V_DIST) { col = v.d; return E_NONE; }
	col.assign(nstates(n), 0.0);
	for (size_t s = 0; s < nstates(n); s++) {
		Val w;
		state_val(n, (int)s, 0, w);
		bool hit = n->subtype == SUB_INTERVAL ? v.t == V_NUM && n->state_values[s] <= v.x && v.x < n->state_values[s + 1]
			: w.t == v.t && w.x == v.x && w.s == v.s;
		if (hit) { col[s] = 1; return E_NONE; }
	}
	return E_INVALID_EXPRESSION;
}

static bool refers_to(const Expr* e, const Node* n) {
	if (e->node == n) return true;
	for (Expr* o : e->operands) if (refers_to(o, n)) return true;
	return false;
}

int generate_table(Node* n) {
	Model* m = n->model;
	Table* t = node_table(n);
	if (!m || !t) return E_USAGE;
	std::vector<Node*> parents;	/* the discrete nodes of the table other than n */
	for (Node* x : t->nodes) if (is_discrete(x) && x != n) parents.push_back(x);
	std::vector<double> data(t->data.size());
	std::vector<int> c, full;
	std::map<Node*, int> state;
	std::map<Node*, double> point;
	Lookup look = [&](Node* x, Val& v, int& s) {
		if (state.count(x)) { s = state[x]; state_val(x, s, point[x], v); return (int)E_NONE; }
		if (x->category == CAT_FUNCTION && x->kind == KIND_OTHER) return function_value(x, look, v);
		return (int)E_INVALID_EXPRESSION;
	};
	for (size_t pc = 0; pc < table_size(parents); pc++) {
		config_of(parents, pc, c);
		for (size_t j = 0; j < parents.size(); j++) state[parents[j]] = c[j];
		std::vector<int> mc;
		for (Node* x : m->nodes) {
			if (!state.count(x)) return E_INVALID_EXPRESSION;
			mc.push_back(state[x]);
		}
		Expr* e = m->exprs.empty() ? nullptr : m->exprs[index_of(m->nodes, mc)];
		if (!e) return E_INVALID_EXPRESSION;
		/* the interval parents the expression uses take each combination of their points */
		std::vector<Node*> iv;
		std::vector<std::vector<double>> pts;
		for (Node* x : parents)
			if (x->subtype == SUB_INTERVAL && refers_to(e, x)) { iv.push_back(x); pts.push_back(interval_points(x, state[x], m->samples)); }
		std::vector<size_t> at(iv.size(), 0);
		std::vector<double> sum, col;
		size_t count = 0;
		for (;;) {
			for (size_t j = 0; j < iv.size(); j++) point[iv[j]] = pts[j][at[j]];
			int r = column(n, e, look, col);
			if (r) return r;
			sum.resize(col.size(), 0.0);
			for (size_t s = 0; s < col.size(); s++) sum[s] += col[s];
			count++;
			size_t j = iv.size();
			while (j > 0 && ++at[j - 1] == pts[j - 1].size()) at[--j] = 0;
			if (j == 0) break;
		}
		for (size_t s = 0; s < sum.size(); s++) {
			state[n] = (int)s;
			full.clear();
			for (Node* x : t->nodes) if (is_discrete(x)) full.push_back(state[x]);
			data[index_of(t->nodes, full)] = sum[s] / count;
		}
		state.erase(n);
	}
	t->data = data;
	net_tables_changed(n->home);
	net_log(n->home, "generate table of %s", n->name.c_str());
	return E_NONE;
}

/* ---------- exports: expressions ---------- */
static Expr* leaf(int op) { Expr* e = new Expr; e->op = op; return e; }
API void* h_number_make_expression(double x) { Expr* e = leaf(OP_NUMBER); e->number = x; return ok((void*)e); }
API void* h_boolean_make_expression(int b) { Expr* e = leaf(OP_BOOLEAN); e->boolean = b != 0; return ok((void*)e); }
API void* h_label_make_expression(const char* label) {
	if (!label) return fail(E_USAGE, (void*)nullptr);
	Expr* e = leaf(OP_LABEL);
	e->label = label;
	return ok((void*)e);
}
API void* h_node_make_expression(void* node) {
	if (!node) return fail(E_USAGE, (void*)nullptr);
	Expr* e = leaf(OP_NODE);
	e->node = (Node*)node;
	return ok((void*)e);
}
API void* h_make_composite_expression(int op, void** operands) {
	if (!operands) return fail(E_USAGE, (void*)nullptr);
	std::vector<Expr*> v;
	for (void** o = operands; *o; o++) v.push_back((Expr*)*o);
	if (!arity_ok(op, v.size()) || (op == OP_STATE_INDEX && v[0]->op != OP_NODE)) return fail(E_USAGE, (void*)nullptr);
	Expr* e = leaf(op);
	e->operands = v;
	return ok((void*)e);
}
API int h_expression_is_composite(void* e) { return ok(((Expr*)e)->op < OP_NUMBER ? 1 : 0); }
API int h_expression_get_operator(void* e) { return ok(((Expr*)e)->op); }
API void** h_expression_get_operands(void* p) { Expr* e = (Expr*)p; return ok(e->lists.put("operands", e->operands)); }
API void* h_expression_get_node(void* e) {
	return ((Expr*)e)->op == OP_NODE ? ok((void*)((Expr*)e)->node) : fail(E_USAGE, (void*)nullptr);
}
API double h_expression_get_number(void* e) {
	return ((Expr*)e)->op == OP_NUMBER ? ok(((Expr*)e)->number) : fail(E_USAGE, 0.0);
}
API const char* h_expression_get_label(void* e) {
	return ((Expr*)e)->op == OP_LABEL ? ok(((Expr*)e)->label.c_str()) : fail(E_USAGE, (const char*)nullptr);
}
API int h_expression_get_boolean(void* e) {
	return ((Expr*)e)->op == OP_BOOLEAN ? ok(((Expr*)e)->boolean ? 1 : 0) : fail(E_USAGE, -1);
}
API int h_expression_delete(void* e) { delete (Expr*)e; return ok(); }
API char* h_expression_to_string(void* e) {
	if (!e) return fail(E_USAGE, (char*)nullptr);
	std::string s;
	write((Expr*)e, s);
	return ok(strdup(s.c_str()));
}
API void* h_string_parse_expression(const char* text, void* model, ParseErrorHandler handler, void* data) {
	if (!text || !model) return fail(E_USAGE, (void*)nullptr);
	Parser p{text, 0, ((Model*)model)->node->home};
	try {
		Expr* e = p.comparison();
		p.ws();
		if (text[p.i]) p.error(std::string("unexpected '") + text[p.i] + "'");
		return ok((void*)e);
	} catch (const std::string& msg) {
		for (Expr* e : p.made) { e->operands.clear(); delete e; }
		if (handler) handler(1 + (unsigned)std::count(text, text + std::min(p.i, strlen(text)), '\n'), msg.c_str(), data);
		return fail(E_SYNTAX, (void*)nullptr);
	}
}

/* ---------- exports: models ---------- */
API void* h_node_new_model(void* p, void** nodes) {
	Node* n = (Node*)p;
	bool can = n->category == CAT_UTILITY || n->category == CAT_FUNCTION || (n->category == CAT_CHANCE && is_discrete(n));
	if (!can || !nodes) return fail(E_USAGE, (void*)nullptr);
	std::vector<Node*> v;
	for (void** x = nodes; *x; x++) {
		Node* m = (Node*)*x;
		if (!is_discrete(m) || std::find(n->parents.begin(), n->parents.end(), m) == n->parents.end() ||
			std::find(v.begin(), v.end(), m) != v.end()) return fail(E_USAGE, (void*)nullptr);
		v.push_back(m);
	}
	delete_model(n->model);
	Model* m = new Model;
	m->node = n;
	m->nodes = v;
	m->exprs.assign(table_size(v), nullptr);
	n->model = m;
	net_log(n->home, "new model for %s", n->name.c_str());
	return ok((void*)m);
}
API void* h_node_get_model(void* n) { return ok((void*)((Node*)n)->model); }
API int h_model_delete(void* p) {
	Model* m = (Model*)p;
	net_log(m->node->home, "delete model of %s", m->node->name.c_str());
	delete_model(m);
	return ok();
}
API void** h_model_get_nodes(void* p) { Model* m = (Model*)p; return ok(m->lists.put("nodes", m->nodes)); }
API unsigned h_model_get_size(void* m) { return ok((unsigned)((Model*)m)->exprs.size()); }
API int h_model_set_expression(void* p, unsigned index, void* e) {
	Model* m = (Model*)p;
	if (index >= m->exprs.size()) return fail(E_USAGE);
	delete m->exprs[index];
	m->exprs[index] = (Expr*)e;
	net_log(m->node->home, "set expression %u of the model of %s", index, m->node->name.c_str());
	return ok();
}
API void* h_model_get_expression(void* p, unsigned index) {
	Model* m = (Model*)p;
	return index < m->exprs.size() ? ok((void*)m->exprs[index]) : fail(E_USAGE, (void*)nullptr);
}
API int h_model_set_number_of_samples_per_interval(void* p, unsigned count) {
	Model* m = (Model*)p;
	if (count == 0) return fail(E_USAGE);
	m->samples = count;
	net_log(m->node->home, "set samples per interval of the model of %s to %u", m->node->name.c_str(), count);
	return ok();
}
API int h_model_get_number_of_samples_per_interval(void* m) { return ok((int)((Model*)m)->samples); }

/* ---------- exports: generated tables, function nodes ---------- */
API int h_node_generate_table(void* n) { return fail(generate_table((Node*)n)); }
API int h_domain_generate_tables(void* d) {
	Network* net = (Network*)d;
	for (Node* n : net->nodes)
		if (n->model && node_table(n)) {
			int r = generate_table(n);
			if (r) return fail(r);
		}
	net_log(net, "generate tables");
	return ok();
}

/* the value of x on the propagated state (see the top of this file) */
static int propagated(Node* x, Val& v, int& s) {
	if (x->category == CAT_FUNCTION && x->kind == KIND_OTHER) return function_value(x, propagated, v);
	if (!x->home->compiled) return E_NOT_COMPILED;
	v = Val();
	if (x->kind == KIND_CONTINUOUS) { v.x = x->prop_has_value ? x->prop_value : x->mean; return E_NONE; }
	if (!is_discrete(x) || x->belief.size() != nstates(x)) return E_NO_VALUE;
	double mean = 0;
	for (size_t i = 0; i < nstates(x); i++) {
		if (x->belief[i] > 1 - 1e-12) { s = (int)i; state_val(x, s, mid(x, i), v); return E_NONE; }
		mean += x->belief[i] * mid(x, i);
	}
	if (x->subtype == SUB_LABEL || x->subtype == SUB_BOOLEAN) return E_NO_VALUE;
	v.x = mean;
	return E_NONE;
}

API double h_node_get_value(void* p) {
	Node* n = (Node*)p;
	if (n->category != CAT_FUNCTION || n->kind != KIND_OTHER) return fail(E_USAGE, 0.0);
	Val v;
	int r = function_value(n, propagated, v);
	if (r) return fail(r, 0.0);
	return v.t == V_NUM ? ok(v.x) : fail(E_INVALID_EXPRESSION, 0.0);
}

/* the value of x in the last simulation (analysis.cpp) */
static int sampled(Node* x, Val& v, int& s) {
	if (x->category == CAT_FUNCTION && x->kind == KIND_OTHER) return function_value(x, sampled, v);
	v = Val();
	if (x->kind == KIND_CONTINUOUS) { v.x = x->sampled_value; return x->has_sampled_value ? E_NONE : E_NO_VALUE; }
	if (!is_discrete(x) || x->sampled_state < 0) return E_NO_VALUE;
	s = x->sampled_state;
	state_val(x, s, mid(x, s), v);
	return E_NONE;
}

int sampled_function_value(Node* f, double& value) {
	Val v;
	int r = function_value(f, sampled, v);
	if (!r && v.t != V_NUM) r = E_INVALID_EXPRESSION;
	value = v.x;
	return r;
}

/* ---------- NET text: the model items of a potential (net.cpp) ---------- */
std::string net_model_items(Node* n) {
	Model* m = n->model;
	std::string s = "\tmodel_nodes = (";
	for (size_t i = 0; i < m->nodes.size(); i++) s += (i ? " " : "") + m->nodes[i]->name;
	s += ");\n\tsamples_per_interval = " + std::to_string(m->samples) + ";\n\tmodel_data = (";
	for (size_t i = 0; i < m->exprs.size(); i++) {
		if (i) s += ",\n\t\t";
		if (m->exprs[i]) write(m->exprs[i], s);	/* a missing expression is left empty */
	}
	return s + ");\n";
}

std::string net_model_item(Node* n, const std::string& key, const std::string& text) {
	Parser p{text.c_str(), 0, n->home};
	try {
		if (key == "model_nodes") {
			std::vector<void*> v;
			if (!p.eat("(")) p.error("expected '('");
			while (!p.eat(")")) v.push_back(p.node(p.name()));
			v.push_back(nullptr);
			if (!h_node_new_model(n, v.data())) p.error("bad model nodes for " + n->name);
		} else if (key == "samples_per_interval") {
			char* end;
			double x = strtod(text.c_str(), &end);
			while (isspace((unsigned char)*end)) end++;
			if (!n->model || x < 1 || x != floor(x) || *end) p.error("bad samples_per_interval for " + n->name);
			n->model->samples = (unsigned)x;
		} else if (key == "model_data") {
			void* none = nullptr;
			if (!n->model && !h_node_new_model(n, &none)) p.error(n->name + " can't have a model");
			std::vector<Expr*> v;
			if (!p.eat("(")) p.error("expected '('");
			do {
				p.ws();
				v.push_back(text[p.i] == ',' || text[p.i] == ')' ? nullptr : p.comparison());
			} while (p.eat(","));
			if (!p.eat(")")) p.error("expected ')' or ','");
			if (v.size() != n->model->exprs.size()) p.error("expected " + std::to_string(n->model->exprs.size()) + " expressions for " + n->name);
			for (size_t i = 0; i < v.size(); i++) { delete n->model->exprs[i]; n->model->exprs[i] = v[i]; }
		}
		return "";
	} catch (const std::string& msg) {
		for (Expr* e : p.made) { e->operands.clear(); delete e; }
		return msg;
	}
}
