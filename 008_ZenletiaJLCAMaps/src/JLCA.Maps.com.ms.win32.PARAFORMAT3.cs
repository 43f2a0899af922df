/*
 * Rewrites the expression that apply binds to m8 through MUtils.mmpat. MatchTypeReference applies
 * no test, so RewriteExpression goes to TranslateType unless the frame it returns equals
 * KStream.theEmptyStream. TranslateType first forces all solutions of z113. It then returns m16
 * applied to arguments built from z117's result and m1950.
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
	public class com_ms_win32_PARAFORMAT : ClosureAtom
	{
		public com_ms_win32_PARAFORMAT(Environment env) : base(env)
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
			// The frame passed in is PairFrame.nil, so a match adds no bindings to the
			// environment.
			if((s = MatchTypeReference(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				return TranslateType(env, globals);
			}
			else if((s = MatchAnyExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)s.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		public Flowable MatchAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable TranslateType(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11949).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The inner value comes from m18 applied to Compound.nil, then from z117 applied to
			// that. Its result is joined with m1950 by cross and Compound.consFunc to form m16's
			// arguments. No expression parts are read here.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1950.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Ignores expr and returns cframe unchanged, without adding any bindings.
		/// </summary>
		public Flowable MatchTypeReference(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
}
