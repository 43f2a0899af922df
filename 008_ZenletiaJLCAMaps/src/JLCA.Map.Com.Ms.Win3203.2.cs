/*
 * Rewrites a dotted member-access expression for a Win32 structure mapping by matching it against
 * clauses in order. apply binds the incoming arguments under the symbol expression, and z15213
 * takes the first value of that binding. z15213 then tries the $dot clause, where z15215 and m5214
 * accept only a $dot form with exactly two operands and bind them as a and b in a fresh frame. On
 * a match, the frame is adjoined to the environment and m5216 registers supp-shfileopstruct
 * through add-win32api before building a %dot call from (-> a) and a constant. Otherwise the
 * catch-all m5218 leads to an empty list result. Every symbol used is a static SymbolAtom field of
 * xxxx.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure that the evaluator calls with an argument list. It keeps the environment it was
	/// created in and extends it with pattern bindings on each call.
	/// </summary>
	public class com_ms_win32_SHFILEOPSTRUCT_wFunc : ClosureAtom
	{
		/// <summary>
		/// The captured env is kept by the base class as this.env, which apply uses as the
		/// environment that the argument match extends.
		/// </summary>
		public com_ms_win32_SHFILEOPSTRUCT_wFunc(Environment env) : base(env) {}
		/// <summary>
		/// Binds the arguments, then hands the resulting environment to the clause dispatcher. The
		/// result is whatever the chosen clause returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;

			// mmpat matches args against the pattern symbol expression (m8) in this.env and
			// returns the extended environment. z15213 depends on expression being bound there.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return z15213(env, globals);
		}
		/// <summary>
		/// Tries two clauses in order, and the first one that yields a frame decides the result.
		/// The $dot clause comes first, so the catch-all is reached only when that form does not
		/// match.
		/// </summary>
		public Flowable z15213(Environment env, Globals globals)
		{
			Flowable b_;
			Frame c_;
			Sexp a;

			// getHead takes only the first value of the stream bound to expression. Every match
			// below works on that single value.
			a = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8        /* expression */).getHead();
			// Each clause starts from the empty frame. A matcher returns either the frame grown by
			// its bindings or theEmptyStream on failure, which is why the tests below compare
			// against theEmptyStream.
			c_ = (Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First clause: the expression must be a $dot form with two operands.
			if ((b_ = z15215(a, c_, env, (globals))) != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoins the frame holding a and b to the environment, so that the lookup of a
				// inside m5216 finds the operand just matched. Calling m5216 before this step
				// would leave a unresolved from this match.
				env = env.adjoin((Frame)b_.getHead());
				return m5216(env, globals);
			}
			 else
				if ((b_ = m5218(a, (Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, (globals))) != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Catch-all clause. m5218 performs no test and returns the frame it is given, so
				// this branch runs whenever that frame differs from theEmptyStream. The adjoined
				// frame carries no bindings.
				env = env.adjoin((Frame)b_.getHead());
				// For any expression that is not a two-operand $dot form, the result is the empty
				// list Compound.nil.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only when both clauses return theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: it ignores expr and env and hands back cframe unchanged as its
		/// success value.
		/// </summary>
		public Flowable m5218(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Body of the $dot clause. It runs a registration step for its side effect first, then
		/// builds and returns the rewritten call. It reads a from env, so the matched frame must
		/// already be adjoined.
		/// </summary>
		public Flowable m5216(Environment env, Globals globals)
		{
			// Looks up add-win32api and calls it with a one-element list holding the value bound
			// to supp-shfileopstruct; the cross with consFunc onto nil builds that list. The
			// return value is discarded, and forceAllSolutions drives the call through all its
			// results now so the registration happens before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113          /* add-win32api */).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647        /* supp-shfileopstruct */).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, (globals)).forceAllSolutions();
			// Builds the result inside out. First, -> is applied to a one-element list containing
			// the value of a. That result is consed onto a one-element list holding the constant
			// xxxxx.z15217, giving a two-element argument list (arrow-result z15217). That list is
			// passed to %dot, and %dot's Flowable is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16        /* %dot */).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32        /* -> */).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26        /* a */).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, (globals)).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z15217).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, (globals));
		}
		/// <summary>
		/// Functor test for the $dot clause. On success it passes the operand list to m5214, which
		/// checks the arity and makes the bindings.
		/// </summary>
		public Flowable z15215(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr is
			// taken as the operands. For example, ($dot x y) gives the operand list (x y).
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30        /* $dot */)) != (Sexp)null)
				return m5214(((Compound)exp).cdr, cframe, env, (globals));
			// Any other functor, or a non-matching expression, fails the clause with
			// theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds exactly two operands. For example, operands (x y) give a frame with a bound to x
		/// and b bound to y. Operands (x) or (x y z) fail the length test, so z15213 falls through
		/// to the catch-all.
		/// </summary>
		public Flowable m5214(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length check guards the two car/cdr steps below, so they never run past the end
			// of the list.
			if (exp.Length() == 2)
			{
				// The first operand is bound to a, and exp then advances to the rest of the list.
				cframe = cframe.addBinding((new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26        /* a */), (Flowable)exp.car)));
				exp = exp.cdr;
				// The second operand is bound to b on the frame already holding a. addBinding
				// returns the grown frame, which is why each result is reassigned to cframe.
				cframe = cframe.addBinding((new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127        /* b */), (Flowable)exp.car)));
				exp = exp.cdr;
				// Success returns the frame itself as the Flowable. z15213 reads it back with
				// getHead and adjoins it.
				return cframe;
			}
			// A wrong operand count reports failure in the same way as a wrong functor.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
{
	/// <summary>
	/// Holds SymbolAtom constants, one per name, each obtained from SymbolTable.getSymbol when the
	/// class is initialized. The closure above uses them as variable names for lookupVariable and
	/// Binding, and as the functor for the $dot test.
	/// </summary>
	public class xxxx
	{
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12931 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-printer-info");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1523 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-outlinetextmetric");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2118 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2120 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12155 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-pfntvcompare");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2200 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-phandler-routine");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12245 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-pixelformatdescriptor");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2524 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-point");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12563 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-polytext");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2680 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-printdlg");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2882 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-printer-defaults");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2950 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-printer-info-1");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3008 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-printer-info-2");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3234 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-printer-info-4");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3280 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-printer-info-5");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3346 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-privilege-set");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13347 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-luid-and-attributes");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3396 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-process-information");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13455 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-propenumproc");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3500 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-propenumprocex");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13511 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3546 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ptimerapcroutine");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13591 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-punctuation");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3630 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rasterizer-status");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3678 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rbhittestinfo");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13727 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rebarbandinfo");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13885 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rebarbandinfo-ie4");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3964 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rebarinfo");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14011 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rect");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4042 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp\\_rect");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14043 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14045 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4046 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14047 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4048 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-optimized-future-1068");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14049 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14053 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4054 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4056 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4086 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rectl");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14141 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-repastespecial");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4180 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-reqresize");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14181 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-nmhdr");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4220 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rgbquad");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4234 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14319 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-scrollinfo");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14395 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14399 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp\\_scrollinfo");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14413 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-security-attributes");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4462 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-selchange");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14463 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-charrange");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14511 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-sendasyncproc");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4556 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-serialkeys");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14643 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-shell32");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4644 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-shellexecuteinfo");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14645 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-appbardata");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4646 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-shfileinfo");
	    /// <summary>
	    /// Names the variable whose value is passed to add-win32api in m5216.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14647 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-shfileopstruct");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4648 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-notifyicondata");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14795 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4796 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4828 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1252 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-overlapped");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11545 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-paintstruct");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11321 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-pagesetupdlg");
	    /// <summary>
	    /// Name under which apply binds the argument list and from which z15213 reads the
	    /// expression to match.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z115 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-winm");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-openfilename");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14055 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
	    /// <summary>
	    /// Names the function that m5216 calls to build the returned expression.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m234 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-win32api-classname");
	    /// <summary>
	    /// Names the registration function that m5216 calls only for its side effect.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-win32api");
	    /// <summary>
	    /// Functor that z15215 requires at the head of the expression.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m30 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
	    /// <summary>
	    /// Name bound to the second operand in m5214.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z127 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
	    /// <summary>
	    /// Name bound to the first operand in m5214; m5216 looks it up after the frame is adjoined.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m26 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
	    /// <summary>
	    /// Names the function that m5216 applies to a, whose result becomes the first argument of
	    /// %dot.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m32 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m236 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1235 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1724 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-paletteentry");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11783 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-panose");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11913 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m444 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-osversioninfo");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12107 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-pfnlvcompare");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1902 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-papcfunc");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11949 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-paraformat");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1245 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-openfilename-i");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2068 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-pbrange");
	}
}
