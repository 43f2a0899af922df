/*
 * Implements a one-argument closure that pattern-matches its argument in two clauses and evaluates
 * the first that succeeds. The first clause runs through m14032 and z114031. It accepts only a
 * compound headed by a fixed functor with exactly two arguments and binds those arguments in a
 * frame. That frame is adjoined to the environment before z114033 evaluates the result. An
 * argument the first clause rejects is tried against the second clause, which returns Compound.nil
 * when it matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using TestPath = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LVFINDINFO_flags : ClosureAtom
	{
		public com_ms_win32_LVFINDINFO_flags(Environment env) : base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			var callEnv = MUtils.mmpat (TestPath.xxxx.m12756, args, env);
			return m14030 (callEnv, globals);
		}

		public Flowable m14030(Environment env, Globals globals)
		{
			var argument = env.lookupVariable (TestPath.xxxx.m12756).getHead ();
			Flowable match = null;
			var emptyFrame = PairFrame.nil;
			// For example, an argument with the expected functor and the two arguments a and b
			// matches here. The resulting frame binds z112773 to a and m12774 to b.
			if ((match = m14032 (argument , emptyFrame , env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)match.getHead ());
				return z114033 (env, globals);
			}
			else if ((match = m14034 (argument , PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)match.getHead ());
					return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable m14034 (Sexp expr, Frame cframe , 
			Environment env, Globals globals)
		{
			// Returns the frame it is given, so this fallback clause binds nothing and places no
			// condition on the argument.
			return cframe;
		}

		public Flowable z114033 (Environment env, Globals globals)
		{
			// This call runs only for its effect. Forcing all solutions completes it before the
			// returned expression is evaluated.
			env.lookupVariable(TestPath.xxxx.z112761).apply(
				env.lookupVariable(TestPath.xxxx.z114023).cross(
					Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

			// Applies z112779 to the value bound to z112773, then passes that result followed by
			// the constant z13689 as a two-item list to z112763.
			return env.lookupVariable(TestPath.xxxx.z112763).apply(
				env.lookupVariable(TestPath.xxxx.z112779).apply(
					env.lookupVariable(TestPath.xxxx.z112773).cross(
						Compound.consFunc, Compound.nil),null,globals).cross(
					Compound.consFunc,TestPath.xxxxx.z13689.cross(
						Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m14032 (Sexp exp, Frame cframe , 
			Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless the expression is headed by the
			// expected functor. On success, its cdr, the arguments after the functor, is
			// destructured.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , TestPath.xxxx.z112777)) != null)
				return z114031 (((Compound) exp).cdr , cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z114031 (Compound exp, Frame cframe , 
			Environment env, Globals globals)
		{
			// Arity is checked before any binding, so a functor applied to one or three arguments
			// fails here and the caller moves on to the fallback clause.
			if (exp.Length () == 2)
			{
				cframe = cframe.addBinding (new Binding (TestPath.xxxx.z112773, 
					(Flowable) exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (TestPath.xxxx.m12774, 
					(Flowable) exp.car));

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
