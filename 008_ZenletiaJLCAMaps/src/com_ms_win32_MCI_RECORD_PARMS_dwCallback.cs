/*
 * Matches the first argument against a fixed pattern and, on a match, builds its result by calling
 * functions looked up from the environment. apply binds the argument list, evaluate takes the head
 * of that binding, and matchPattern with bindArguments accepts only a compound with functor
 * z112777 and exactly two arguments. On success evaluateBody runs z112761, then returns z112763
 * applied to z112779's result on the first argument together with the constant z114781.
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

	public class com_ms_win32_MCI_RECORD_PARMS_dwCallback:ClosureAtom
	{
		public com_ms_win32_MCI_RECORD_PARMS_dwCallback(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment locEnv = null;
			// MUtils.mmpat binds the whole argument list to m12756 in a local environment built
			// from the closure's captured env.
			locEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, (Environment) env);
			return this.evaluate(locEnv, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp inExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable framePackage = null;
			Frame outputFrame = PairFrame.nil;
			// Success is tested by reference against the KStream.theEmptyStream sentinel, which
			// matchPattern and bindArguments return on failure.
			if (!ReferenceEquals(framePackage = this.matchPattern(inExpr, (Frame) outputFrame, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) framePackage.getHead());
				return this.evaluateBody(env, globals);
			}
			else if (!ReferenceEquals(framePackage = this.matchDefault(inExpr, (Frame) PairFrame.nil, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) framePackage.getHead());
				return (Flowable) Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable evaluateBody(Environment env, Globals globals)
		{
			// The result of z112761 is discarded; forceAllSolutions drives it to completion so its
			// effects happen before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115683).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Built inside out: z112773, the first matched argument, is crossed with
			// Compound.consFunc over Compound.nil to form z112779's argument list, and that result
			// is crossed onto a list holding z114781 for z112763.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has functor z112777; otherwise its
			// cdr, the arguments after the functor, goes to bindArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return this.bindArguments(((Compound) (object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b), exp is (a b), so z112773 binds a and m12774 binds b; (f a) or (f a b c)
			// returns the empty stream.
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
