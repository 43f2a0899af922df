/*
 * Implements a callable closure that reads the first of its arguments, passes it to
 * WfeHelper.wfeFunctorCheckExpression against one fixed symbol, and checks that exactly one
 * argument follows. If both checks pass, it builds its result from a fixed chain of calls to
 * functions looked up in the environment. apply binds the arguments into a new environment, and
 * Evaluate reads them back and tries MatchFunctor and then MatchDefault. The matched frame is
 * adjoined to the environment before Transform runs. Every helper Transform calls is fetched from
 * that environment.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	public class com_ms_win32_MEMORYSTATUS_MEMORYSTATUS:ClosureAtom
	{
		public com_ms_win32_MEMORYSTATUS_MEMORYSTATUS(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Ignores exp; MUtils.mmpat binds args under m12756 against the captured env and returns
		/// the environment that Evaluate reads from.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return Evaluate(newEnv, globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the bound argument list is matched, and any later arguments are not
			// examined.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// There are three outcomes: a functor match runs Transform, otherwise a MatchDefault
			// frame gives Compound.nil, and if both give KStream.theEmptyStream the result is
			// Globals.FALSE.
			if ((result = MatchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame must come before Transform so that names bound during
				// matching are visible to its lookups.
				env = env.adjoin((Frame) (System.Object) result.getHead());
				return Transform(env, globals);
			}
			else if ((result = MatchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (System.Object) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression without looking at it and returns the frame it was given
		/// unchanged.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Transform(Environment env, Globals globals)
		{
			// This call's result is forced with forceAllSolutions and then dropped, so it runs
			// only for its effects before the returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16806).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Reading from the inside out, z112765 is called with no arguments and m12764 is
			// applied to its result. z112763 then gets that plus the constant z116807, m12792 gets
			// that plus the result of z112793 called with no arguments, and z112791 is applied to
			// the whole. Each argument list is assembled with cross over Compound.consFunc ending
			// in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116807).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns the expression to match, or null; on null the empty stream goes
			// back and Evaluate falls back to MatchDefault.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
			{
				return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: for (x) the frame gains m12774 = x, while () or (x
			// y) give the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
