/*
 * Rewrites one matched form. apply binds the arguments to the xxxx.m8 pattern, and m2850 tests
 * whether the head of that binding has functor xxxx.m30 followed by exactly two operands. If so,
 * the operands go into a new frame and z12853 computes the result. If not, the fallback branch
 * yields Compound.nil, and Globals.FALSE only if that fallback also fails.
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
	public class com_ms_win32_PRINTDLG_nMinPage : ClosureAtom
	{
		public com_ms_win32_PRINTDLG_nMinPage (Environment env) : base (env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment tenv = null;
			// The environment returned by MUtils.mmpat, built from args and xxxx.m8 over the
			// captured env, is the only one m2850 uses.
			tenv = MUtils.mmpat (xxxx.m8, args, env);
			return m2850 (tenv, globals);
		}

		public Flowable m2850 (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable (xxxx.m8).getHead ();
			Flowable tempR16_2853 = null;
			Frame cframe = PairFrame.nil;
			// m2852 signals failure with KStream.theEmptyStream, compared by reference; on success
			// its frame's head extends env before z12853 runs.
			if ((object)(tempR16_2853 = m2852 (expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) (object) tempR16_2853.getHead ());
				return z12853 (env, globals);
			}
			else if ((object)(tempR16_2853 = z12855 (expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) (object) tempR16_2853.getHead ());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable z12855 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z12853 (Environment env, Globals globals)
		{
			// Runs the xxxx.z113 binding on a one-element list of the xxxx.m2680 value, forcing
			// all solutions and discarding them.
			env.lookupVariable (xxxx.z113).apply (env.lookupVariable (xxxx.m2680).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions ();
			// Returns xxxx.m16 applied to two elements: xxxx.m32 applied to the first operand, and
			// the constant xxxxx.m2854.
			return env.lookupVariable (xxxx.m16).apply (env.lookupVariable (xxxx.m32).apply (env.lookupVariable (xxxx.m26).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross ((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.m2854).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}

		public Flowable m2852 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) xxxx.m30)) != null)
				return z12851 (((Compound) (object) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z12851 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: for operands (x y) the frame binds m26 to x and z127 to y; any other count
			// returns the empty stream.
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
