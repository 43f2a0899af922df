/*
 * Defines a closure that binds its argument list under m8 and takes its main path only when that
 * expression has functor m30 with exactly two arguments. Those arguments are bound to m26 and z127
 * in a new frame, which is adjoined to the environment before the body runs. The body runs z113 on
 * z12563 for its effects, then returns m16 over m32(m26) and the constant m2574. If the main
 * matcher fails, the pass-through fallback gives Compound.nil, or Globals.FALSE if it also returns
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
	
	public class com_ms_win32_POLYTEXT_lpstr:ClosureAtom
	{
		public com_ms_win32_POLYTEXT_lpstr(Environment env)
			:base(env)
		{}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment binds = null;
			
			// The m8 pattern is matched against the call's arguments within the captured env, and
			// the resulting environment is what the dispatcher reads.
			binds = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2570(binds, globals);
		}
		
		public Flowable  m2570(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// A result other than the empty stream carries the match frame at its head; adjoining
			// it makes m26 and z127 visible to z12573.
			if ((result = m2572(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return z12573(env, globals);
			}
			else if ((result = z12575(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher that returns the frame it received without checking the expression.
		/// </summary>
		public Flowable  z12575(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable  z12573(Environment env, Globals globals)
		{
			// z113 runs on z12563's value with all solutions forced so its effects happen before
			// the return value is built; the stream it returns is not used.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12563).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
 // Only m26 from the match frame feeds the result: m32 is applied to it, and that value is listed
 // with the constant m2574 as the arguments to m16.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2574).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  m2572(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless the functor is m30, and only then are
			// the arguments (the cdr) examined.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z12571(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z12571(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: for (p q), m26 is bound to p and z127 to q; any
			// other count returns the empty stream, so the fallback is tried.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
