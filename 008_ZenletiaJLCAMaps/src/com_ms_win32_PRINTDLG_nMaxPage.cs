/*
 * Rewrites one matched form. apply binds the arguments to the xxxx.m8 pattern, and m2840 checks
 * whether the head of that binding has functor xxxx.m30 with exactly two operands. On a match, the
 * operands are bound into a frame and z12843 builds the result. Otherwise the fallback yields
 * Compound.nil or, if that also fails, Globals.FALSE.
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
	public class com_ms_win32_PRINTDLG_nMaxPage : ClosureAtom
	{
		public com_ms_win32_PRINTDLG_nMaxPage (Environment env) : base (env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment tenv = null;
			// MUtils.mmpat matches args against xxxx.m8 inside the closure's captured env; m2840
			// reads only the environment it returns.
			tenv = MUtils.mmpat (xxxx.m8, args, env);
			return m2840 (tenv, globals);
		}

		public Flowable m2840 (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable (xxxx.m8).getHead ();
			Flowable tempR16_2843 = null;
			Frame cframe = PairFrame.nil;
			// A failed match is signalled by returning the shared empty stream, tested by
			// reference; on success the returned frame's head is adjoined to env.
			if ((object)(tempR16_2843 = m2842 (expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) (object) tempR16_2843.getHead ());
				return z12843 (env, globals);
			}
			else if ((object)(tempR16_2843 = z12845 (expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) (object) tempR16_2843.getHead ());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable z12845 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z12843 (Environment env, Globals globals)
		{
			// Applies the xxxx.z113 binding to a one-element list holding the xxxx.m2680 value and
			// forces every solution; the result is discarded.
			env.lookupVariable (xxxx.z113).apply (env.lookupVariable (xxxx.m2680).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions ();
			// The result is xxxx.m16 applied to a two-element list: xxxx.m32 applied to the first
			// operand, then the constant xxxxx.m2844.
			return env.lookupVariable (xxxx.m16).apply (env.lookupVariable (xxxx.m32).apply (env.lookupVariable (xxxx.m26).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross ((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.m2844).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}

		public Flowable m2842 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) xxxx.m30)) != null)
				return z12841 (((Compound) (object) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z12841 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: operands (a b) give the frame {m26=a, z127=b}, while (a) or (a b c) give
			// the empty stream.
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
