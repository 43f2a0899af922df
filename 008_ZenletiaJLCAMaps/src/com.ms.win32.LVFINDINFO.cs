/*
 * Implements a callable closure that takes one argument, matches it against two clauses in order
 * and evaluates the first clause that succeeds. apply binds the incoming arguments into the
 * closure's environment, and m14020 reads the first of them back and tests it. The frame from a
 * successful match is adjoined to the environment before that clause's body runs.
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
	public class com_ms_win32_LVFINDINFO : ClosureAtom
	{
		public com_ms_win32_LVFINDINFO(Environment env) : base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// mmpat extends the captured environment with the call arguments under this key, which
			// m14020 then reads through the same key.
			var callEnv = MUtils.mmpat (TestPath.xxxx.m12756, args, env);
			return m14020 (callEnv, globals);
		}

		public Flowable m14020(Environment env, Globals globals)
		{
			// Only the head of the bound argument list is matched, so any further arguments are
			// ignored.
			var argument = env.lookupVariable (TestPath.xxxx.m12756).getHead ();
			Flowable match = null;
			// A clause fails by returning KStream.theEmptyStream. Any other result holds the
			// matched frame as its head.
			if ((match = z114021 (argument , PairFrame.nil , env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)match.getHead ());
				return m14022 (env, globals);
			}
			else if ((match = z114025 (argument , PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)match.getHead ());
					return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable z114025 (Sexp expr, Frame cframe , 
			Environment env, Globals globals)
		{
			// Returns the given frame unchanged, so this clause binds nothing and sets no
			// condition on the argument.
			return cframe;
		}

		public Flowable m14022 (Environment env, Globals globals)
		{
			// This call runs only for its effect. forceAllSolutions drives its whole result
			// stream, so it finishes before the returned expression is built.
			env.lookupVariable(TestPath.xxxx.z112761).apply(
				env.lookupVariable(TestPath.xxxx.z114023).cross(
					Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

			// The returned call receives a two-item argument list. The first item is m12764
			// applied to z112765's result on no arguments; the second is the constant m14024.
			return env.lookupVariable(TestPath.xxxx.z112763).apply(
				env.lookupVariable(TestPath.xxxx.m12764).apply(
					env.lookupVariable(TestPath.xxxx.z112765).apply(
						Compound.nil,null,globals).cross(
						Compound.consFunc, Compound.nil),null,globals).cross(
					Compound.consFunc,TestPath.xxxxx.m14024.cross(
						Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z114021 (Sexp expr, Frame cframe , 
			Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
