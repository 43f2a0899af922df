/*
 * Provides a closure whose first rule accepts any expression: MatchFirstRule does no check and
 * returns the frame it is given. EvaluateRules passes PairFrame.nil to both matchers, so the
 * branch taken depends only on that frame versus KStream.theEmptyStream. The fallback yields
 * Compound.nil, and Globals.FALSE follows only when both matchers return the empty stream. The
 * first rule runs z15229 on m6244 for its effects, then calls z15231.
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
	public class com_ms_win32_IMAGELISTDRAWPARAMS : ClosureAtom
	{
		public com_ms_win32_IMAGELISTDRAWPARAMS(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The argument list is bound under m5224 on top of the captured environment this.env.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return this.EvaluateRules(env, globals);
		}

		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			Sexp x0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable temp_flowable = null;
			Frame cframe = PairFrame.nil;
			// PairFrame.nil is passed directly here. No pattern test takes place, because
			// MatchFirstRule returns its frame argument unchanged.
			if ((temp_flowable = this.MatchFirstRule(x0, PairFrame.nil, env, globals)) != KStream.theEmptyStream
				)
			{
				// Only the head frame of the match result is adjoined. No bindings are added by
				// the matcher, so the body sees just the names from mmpat and this.env.
				env = env.adjoin((Frame) temp_flowable.getHead());
				return this.ApplyFirstRule(env, globals);
			}
			else if ((temp_flowable = this.MatchFallbackRule(x0, PairFrame.nil, env, globals)) != KStream.
				theEmptyStream)
			{
				env = env.adjoin((Frame) temp_flowable.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchFallbackRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Frame) cframe;
		}

		public Flowable ApplyFirstRule(Environment env, Globals globals)
		{
			// The value of z15229 applied to m6244 is forced by forceAllSolutions and discarded,
			// so its effects occur before the returned call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244
				).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable
				) null, globals).forceAllSolutions();
			// z15233 is called with no arguments (Compound.nil). Its result goes to m5232, and
			// z15231 then receives that value followed by the constant z16245.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx
				.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply((Compound) Compound.
				nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable
				) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc
				, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16245).cross((InternalFunction) Compound.consFunc, (Flowable
				) Compound.nil)), (Flowable) null, globals);
		}

		public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the given frame without examining exp, so this rule matches any input.
			return (Frame) cframe;
		}
	}
}
