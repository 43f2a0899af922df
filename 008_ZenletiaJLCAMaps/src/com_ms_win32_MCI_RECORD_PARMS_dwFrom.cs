/*
 * Matches the head of its argument list against a compound with functor z112777 and exactly two
 * arguments, binding them in a new frame. evaluate first tries matchPattern, whose success adjoins
 * the bindings and runs evaluateBody. Otherwise it falls to matchDefault. evaluateBody runs
 * z112761 for its effects, then returns z112763 applied to z112779's result on the first argument
 * paired with the constant z114879.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	public class com_ms_win32_MCI_RECORD_PARMS_dwFrom:ClosureAtom
	{
		public com_ms_win32_MCI_RECORD_PARMS_dwFrom(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment locEnv = null;
			locEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, (Environment) env);
			return this.evaluate(locEnv, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			// Only the head of the m12756 binding is matched, so arguments after the first are
			// never examined.
			Sexp inExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable framePackage = null;
			Frame outputFrame = PairFrame.nil;
			if (!ReferenceEquals(framePackage = this.matchPattern(inExpr, (Frame) outputFrame, env, globals), KStream.theEmptyStream))
			{
				// The matched bindings are adjoined as a new frame so evaluateBody can look up
				// z112773.
				env = env.adjoin((Frame) (object) framePackage.getHead());
				return this.evaluateBody(env, globals);
			}
			else if (!ReferenceEquals(framePackage = this.matchDefault(inExpr, (Frame) PairFrame.nil, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) framePackage.getHead());
				return (Flowable) Compound.nil;
			}
			// Reached only when both matchPattern and matchDefault return the empty stream
			// sentinel.
			return Globals.FALSE;
		}
		/// <summary>
		/// Hands back the frame it receives, PairFrame.nil from evaluate, so evaluate returns
		/// Compound.nil rather than FALSE unless that frame is the sentinel itself.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable evaluateBody(Environment env, Globals globals)
		{
			// forceAllSolutions evaluates z112761 fully and drops its result, ordering its effects
			// before the call that builds the return value.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115683).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The first matched argument goes through z112779, and that result is crossed with the
			// constant z114879 into z112763's argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114879).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return this.bindArguments(((Compound) (object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Arity rule: exactly two arguments after the functor, e.g. (f a b) binds z112773 to a
			// and m12774 to b; any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
