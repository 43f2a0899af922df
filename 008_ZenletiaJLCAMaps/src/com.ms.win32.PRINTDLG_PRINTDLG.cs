/*
 * Wraps a closure whose apply binds the incoming arguments, reads back the first of them as an
 * expression and picks one of two clauses by matching it. The first clause accepts a compound
 * headed by the functor held in m232 with exactly one argument. It binds that argument as z127 and
 * then evaluates a fixed chain of calls looked up in the extended environment. Otherwise the
 * catch-all clause yields Compound.nil, and Globals.FALSE is returned only when both matchers give
 * the empty stream.
 */
namespace Zenletia.JLCA.Maps
{

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// This is a stub for a Java type called : com.ms.win32.PRINTDLG
	/// <p />
	/// It's purpose is only to provide a basic compatibility bridge between
	/// Java and .NET.
	/// </summary>
	
	public class com_ms_win32_PRINTDLG_PRINTDLG : ClosureAtom
	{
		public com_ms_win32_PRINTDLG_PRINTDLG(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// The environment returned by MUtils.mmpat must bind m8, since m2870 reads the
			// expression to match from that variable's head.
			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2870(environment, globals);
		}
		
		public Flowable m2870(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, each starting from the empty PairFrame.nil, and a failed
			// match returns the empty stream rather than a partial frame.
			if ((flowable = m2872(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matcher's first solution is a Frame; adjoining it makes z127 visible to
				// z12873 through lookupVariable.
				env = env.adjoin((Frame) flowable.getHead());
				return z12873(env, globals);
			}
			else if ((flowable = m2874(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: it returns the frame it is given unchanged whatever the expression,
		/// so it fails only if that frame is itself the empty stream.
		/// </summary>
		public Flowable m2874(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z12873(Environment env, Globals globals)
		{
			// Evaluated before the result chain with all solutions forced; its value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Innermost first: m18 is called with no arguments and its result goes alone to z117.
			// z117's result and the constant z12681 form the two arguments of m16. That result and
			// m236's no-argument result go to z1235, whose result is the sole argument of m234.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12681.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable m2872(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a Compound whose cdr is the argument list after the
			// functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return z12871(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z12871(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: for (x), z127 is bound to x, while () or (x y) give
			// the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
