/*
 * Wraps a closure that binds its arguments, reads back the first as an expression and matches it
 * against a compound headed by the functor in m30 with exactly two arguments. On a match the
 * arguments are bound as m26 and z127. The evaluation step then reads m26 back from the adjoined
 * environment, so the matcher must run before it. Otherwise a catch-all matcher yields
 * Compound.nil, and Globals.FALSE is returned only if both give the empty stream.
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
	/// This is a stub for a Java type called : com.ms.win32.PRINTER_DEFAULTS_DesiredAccess
	/// <p />
	/// It's purpose is only to provide a basic compatibility bridge between
	/// Java and .NET.
	/// </summary>
	
	public class com_ms_win32_PRINTER_DEFAULTS_DesiredAccess : ClosureAtom
	{
		public com_ms_win32_PRINTER_DEFAULTS_DesiredAccess(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// The returned environment must bind m8, which z12889 reads as the expression to
			// match.
			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z12889(environment, globals);
		}
		
		public Flowable z12889(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			if ((flowable = z12891(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame is what makes m26 resolvable in m2892, because m26 is
				// bound only by the frame that m2890 builds.
				env = env.adjoin((Frame) flowable.getHead());
				return m2892(env, globals);
			}
			else if ((flowable = m2894(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all: it returns the frame it is given and ignores expr.
		/// </summary>
		public Flowable m2894(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m2892(Environment env, Globals globals)
		{
			// Forced for its effects before the result is built; its value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2882).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m32 gets the single argument (m26's value), then m16 gets two: m32's result and the
			// constant z12893.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12893.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z12891(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means expr is a compound headed by m30; its cdr holds the
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m2890(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m2890(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: for (a b), m26 is bound to a and z127 to b, and the
			// frame holding both is returned. Any other length gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
