/*
 * Rewrites a matched expression into a call built from functions held in the environment. apply
 * binds the arguments under m8 through MUtils.mmpat, and Evaluate examines the head of that
 * binding. MatchFieldAccess checks the functor against m30, and BindOperands builds a frame. That
 * frame is adjoined to the environment before Rewrite reads the operand back under m26. Otherwise
 * the MatchAny branch yields Compound.nil, and Globals.FALSE comes back only when both matches
 * give the empty stream.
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
	public class com_ms_win32_OPENFILENAME_lpstrFileTitle : ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_lpstrFileTitle(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment binding = null;
			binding = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return this.Evaluate(binding, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The branches run in order, so a field-access match wins over the fallback. A match
			// result that is reference-equal to KStream.theEmptyStream means no match.
			if ((result = this.MatchFieldAccess(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return this.Rewrite(env, globals);
			}
			else if ((result = this.MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Both z113 calls are forced with forceAllSolutions and their results are dropped, so
			// they finish before the final call is built. Each argument is a value consed onto
			// Compound.nil, which forms a one-element list.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// With operands (a b), m26 holds a, so m32 is applied to (a) and m16 receives the list
			// (that result, z1113).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1113).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
			if (functor != null)
			{
				return this.BindOperands(((Compound) functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands match. One or three give the empty stream, which sends Evaluate
			// to its fallback.
			if (exp.Length() == 2)
			{
				// The first operand binds under m26 and the second under z127, each cast to
				// Flowable.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
