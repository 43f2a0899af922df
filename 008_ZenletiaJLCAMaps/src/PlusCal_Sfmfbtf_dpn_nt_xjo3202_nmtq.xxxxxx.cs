/*
 * Implements a closure that binds its arguments under m5224 and tries two rules in order against
 * the head of that value. The first rule needs a form that passes the functor check against m5258
 * and has exactly two arguments, which are bound to z15255 and z15241. Its body forces z15229 for
 * effect, then returns z15231 applied to the m5260 result for z15255 and the constant z16235. If
 * the first rule does not match, the fallback frame leads to Compound.nil. If neither rule
 * matches, the result is Globals.FALSE. A matcher succeeds by returning a Frame, which is adjoined
 * to the environment so that the rule body can look up the bound names.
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
	public class com_ms_win32_IMAGEINFO_Unused2 : ClosureAtom
	{
		public com_ms_win32_IMAGEINFO_Unused2(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Arguments are bound into an environment derived from this.env, the environment
			// captured at construction.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
			return this.EvaluateRules(env, globals);
		}

		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			Sexp x0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable temp_flowable = null;
			Frame cframe = PairFrame.nil;
			// Failure is signalled only by the exact KStream.theEmptyStream instance, compared by
			// reference.
			if ((temp_flowable = this.MatchFirstRule(x0, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame's bindings become visible to ApplyFirstRule through the
				// adjoined environment.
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
			// Ignores expr entirely. The outcome rests only on the frame passed in.
			return (Frame) cframe;
		}

		public Flowable ApplyFirstRule(Environment env, Globals globals)
		{
			// The call to z15229 is fully evaluated for its effects and its value is dropped. It
			// runs before the returned expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6146
				).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable
				) null, globals).forceAllSolutions();
			// The list given to z15231 is the m5260 result for z15255 consed onto the constant
			// z16235.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx
				.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction) Compound
				.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction
				) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16235).cross((InternalFunction) Compound
				.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}

		public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null when the head does not match m5258.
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
			// Exactly two arguments are required. For example, (a b) binds z15255 to a and z15241
			// to b, and any other length yields the empty stream.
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
