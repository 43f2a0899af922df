/*
 * Rewrites one argument expression passed to this closure. The expression is bound to m8 by
 * MUtils.mmpat in apply and read back in RewriteExpression. A compound with functor m30 and
 * exactly two arguments has those arguments bound as m26 and z127. TranslateFieldAccess then
 * builds the result from m26 and m1960. Every other expression falls through to Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PARAFORMAT_cbSize : ClosureAtom
	{
		public com_ms_win32_PARAFORMAT_cbSize(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return RewriteExpression(env, globals);
		}
		public Flowable RewriteExpression(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable s = null;
			Frame pframe = PairFrame.nil;
			// A match is any result other than KStream.theEmptyStream. The head of that result is
			// then cast to Frame.
			if((s = MatchFieldAccess(expr, pframe, env, globals)) != KStream.theEmptyStream)
			{
				// m26 must be in the environment before TranslateFieldAccess runs, because it
				// looks that name up.
				env = env.adjoin((Frame)s.getHead());
				return TranslateFieldAccess(env, globals);
			}
			else if((s = MatchAnyExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				// No bindings are added in this branch. Globals.FALSE is returned only when the
				// fallback also gives the empty stream.
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable MatchAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable TranslateFieldAccess(Environment env, Globals globals)
		{
			// All solutions of z113, applied to arguments built from z11949, are forced first for
			// their effects. Its return value is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11949).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m16 receives arguments made with cross and Compound.consFunc from m32's result on
			// m26, followed by m1960.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1960.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFieldAccess(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returning null means no m30 functor match. Only on a match
			// is the argument list, taken as the cdr, passed on for binding.
			if((expr = WfeHelper.wfeFunctorCheckExpression(expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return BindFieldAccessArguments(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable BindFieldAccessArguments(Compound expr, Frame cframe, Environment env, Globals globals)
		{
			// Argument lists of any length other than two, such as zero or three, return
			// KStream.theEmptyStream.
			if(expr.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, expr.car));
				expr = expr.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, expr.car));
				expr = expr.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
