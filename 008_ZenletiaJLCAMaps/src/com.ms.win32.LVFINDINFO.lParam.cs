/*
 * Implements a one-argument closure that tries two match clauses on its argument in turn. The
 * first clause, through z114041 and m14040, requires a compound with a fixed functor and exactly
 * two arguments, which it binds into a frame. That frame is adjoined to the environment, and
 * m14042 computes the result from the first bound value and the constant m3946. An argument this
 * clause rejects reaches the second clause, which returns Compound.nil when it matches.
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
	public class com_ms_win32_LVFINDINFO_lParam : ClosureAtom
	{
		public com_ms_win32_LVFINDINFO_lParam(Environment env) : base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// The call arguments are stored under this key in an environment built on the captured
			// one, and z114039 reads them back from it.
			var callEnv = MUtils.mmpat (TestPath.xxxx.m12756, args, env);
			return z114039 (callEnv, globals);
		}

		public Flowable z114039(Environment env, Globals globals)
		{
			var argument = env.lookupVariable (TestPath.xxxx.m12756).getHead ();
			Flowable match = null;
			var emptyFrame = PairFrame.nil;
			// A match result other than KStream.theEmptyStream carries its frame as head. The body
			// can see that frame's bindings only after it is adjoined.
			if ((match = z114041 (argument , emptyFrame , env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)match.getHead ());
				return m14042 (env, globals);
			}
			else if ((match = z114043 (argument , PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)match.getHead ());
					return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable z114043 (Sexp expr, Frame cframe , 
			Environment env, Globals globals)
		{
			// Hands back the incoming frame untouched, so any argument satisfies this clause.
			return cframe;
		}

		public Flowable m14042 (Environment env, Globals globals)
		{
			// The result is discarded; forceAllSolutions makes this call run to completion before
			// the returned expression is built.
			env.lookupVariable(TestPath.xxxx.z112761).apply(
				env.lookupVariable(TestPath.xxxx.z114023).cross(
					Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

			// The result of z112779 on the value bound to z112773 comes first in the argument list
			// for z112763, and the constant m3946 comes second.
			return env.lookupVariable(TestPath.xxxx.z112763).apply(
				env.lookupVariable(TestPath.xxxx.z112779).apply(
					env.lookupVariable(TestPath.xxxx.z112773).cross(
						Compound.consFunc, Compound.nil),null,globals).cross(
					Compound.consFunc,TestPath.xxxxx.m3946.cross(
						Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z114041 (Sexp exp, Frame cframe , 
			Environment env, Globals globals)
		{
			// A null from the functor check means the argument lacks the required functor, and the
			// clause then fails with the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , TestPath.xxxx.z112777)) != null)
				return m14040 (((Compound) exp).cdr , cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m14040 (Compound exp, Frame cframe , 
			Environment env, Globals globals)
		{
			// Exactly two arguments are required. With (F a b), z112773 is bound to a and m12774
			// to b, while (F a) returns the empty stream.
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
