/*
 * Callable closure that recognises a two-argument form with functor m30 and rewrites it through
 * m32 and m16. apply binds the arguments under m8. m3734 passes the head of that value to m3736,
 * which checks the functor and hands the argument list to z13735 to bind m26 and z127. If that
 * fails, m3738 is tried, and FALSE comes back only when both matchers yield the empty stream. The
 * body z13737 depends on the adjoined frame because it looks up m26.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_REBARBANDINFO_cbSize : ClosureAtom
	{
		public com_ms_win32_REBARBANDINFO_cbSize(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			localEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m3734(localEnv, globals);
		}
		public Flowable m3734(Environment env, Globals globals)
		{
			Sexp mcd;
			Flowable mcaView;
			Frame pframe = PairFrame.nil;
		
			mcd = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead(); 
			if((object)(mcaView = m3736(mcd, pframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Adjoining the match frame is what lets z13737 find m26; running the body with
				// the unadjusted env would not see that binding.
				env = env.adjoin((Frame)(object)mcaView.getHead());
				return z13737(env, globals);
			} else if((object)(mcaView = m3738(mcd, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)mcaView.getHead());
				return Compound.nil; 
			} else return Globals.FALSE;
		}
		public Flowable m3738(Sexp expr, Frame cframe, Environment env, Globals globals) 
			
				=> cframe;
		public Flowable z13737(Environment env, Globals globals)
		{
		
			// Forced call to z113 with z13727's value, evaluated before the result is built; its
			// value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
		
			// m16 receives two items: first m32 applied to a one-element list holding the first
			// matched argument (m26), then the constant m1960.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1960).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable m3736(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp lacks the m30 functor, and the empty stream then sends m3734
			// on to its fallback.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z13735(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable z13735(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The form must have exactly two arguments. For (F a b), m26 is bound to a and z127 to
			// b, advancing one cdr at a time; any other count fails with the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
