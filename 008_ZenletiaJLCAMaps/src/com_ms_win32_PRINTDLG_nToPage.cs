/*
 * Rewrites one matched form. apply binds the arguments to the xxxx.m8 pattern, and m2860 checks
 * the head of that binding for functor xxxx.m30 with exactly two operands. A match binds both
 * operands in a frame and lets z12863 build the result. A non-match falls back to Compound.nil, or
 * to Globals.FALSE when the fallback fails too.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PRINTDLG_nToPage : ClosureAtom
	{
		public com_ms_win32_PRINTDLG_nToPage (Environment env) : base (env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment tenv = null;
			// MUtils.mmpat matches args against xxxx.m8 using the closure's captured env, and
			// m2860 works only from the environment this produces.
			tenv = MUtils.mmpat (xxxx.m8, args, env);
			return m2860 (tenv, globals);
		}

		public Flowable m2860 (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable (xxxx.m8).getHead ();
			Flowable tempR16_2863 = null;
			Frame cframe = PairFrame.nil;
			// A reference comparison with KStream.theEmptyStream detects failure; a successful
			// match returns a frame whose head is adjoined to env.
			if ((object)(tempR16_2863 = m2862 (expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) (object) tempR16_2863.getHead ());
				return z12863 (env, globals);
			}
			else if ((object)(tempR16_2863 = z12865 (expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) (object) tempR16_2863.getHead ());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable z12865 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z12863 (Environment env, Globals globals)
		{
			// Evaluates the xxxx.z113 binding on a one-element list containing the xxxx.m2680
			// value and forces every solution; nothing is kept from it.
			env.lookupVariable (xxxx.z113).apply (env.lookupVariable (xxxx.m2680).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions ();
			// The returned value is xxxx.m16 applied to the list of xxxx.m32 applied to the first
			// operand, followed by the constant xxxxx.m2864.
			return env.lookupVariable (xxxx.m16).apply (env.lookupVariable (xxxx.m32).apply (env.lookupVariable (xxxx.m26).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross ((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.m2864).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}

		public Flowable m2862 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) xxxx.m30)) != null)
				return z12861 (((Compound) (object) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z12861 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: (p q) yields m26=p and z127=q, while one or three operands yield the empty
			// stream.
			if (exp.Length () == 2)
			{
				cframe = cframe.addBinding (new Binding (xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
