/*
 * Defines a closure that binds its call arguments under the name m5224, examines the head of that
 * binding and tries two rules in order. The first rule accepts an expression that passes the
 * functor check against m5258 and has exactly two arguments. It binds them to z15255 and z15241,
 * runs z15229 and returns the result of z15231. If the first rule does not match, the fallback
 * rule is tried and yields Compound.nil. If neither matches, the result is Globals.FALSE. Each
 * matcher returns either a Frame or KStream.theEmptyStream, and a successful frame is adjoined to
 * the environment before the rule body runs.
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
	public class com_ms_win32_IMAGEINFO_Unused1 : ClosureAtom
	{
		public com_ms_win32_IMAGEINFO_Unused1(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The rule environment is built from the closure's captured environment, not from the
			// caller's, so the rule bodies see only captured names and the newly bound arguments.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return this.EvaluateRules(env, globals);
		}

		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched against the rules.
			Sexp x0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable temp_flowable = null;
			Frame cframe = PairFrame.nil;
			// A match is detected by reference comparison with KStream.theEmptyStream, so matchers
			// must return that exact instance to signal failure.
			if ((temp_flowable = this.MatchFirstRule(x0, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the returned flowable is cast to Frame, so a matcher's success value
				// must be a Frame.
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
			// Returns the given frame without inspecting expr, so whether this branch runs depends
			// only on that frame differing from KStream.theEmptyStream.
			return (Frame) cframe;
		}

		public Flowable ApplyFirstRule(Environment env, Globals globals)
		{
			// The result of z15229 is forced with forceAllSolutions and then discarded, so only
			// its effects matter, and they happen before the returned call is made.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6146
				).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable
				) null, globals).forceAllSolutions();
			// Returns z15231 applied to two items: the result of m5260 on the value bound to
			// z15255, followed by the constant z16225.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx
				.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction) Compound
				.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction
				) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16225).cross((InternalFunction) Compound
				.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}

		public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means no match; otherwise the checked
			// expression is treated as a Compound and its cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) !=
				 null)
			{
				return this.BindFirstRuleArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindFirstRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			// Example: with arguments (a b), z15255 is bound to a and z15241 to b. One argument or
			// three arguments give KStream.theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return (Frame) cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
