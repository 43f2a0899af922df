/*
 * Computes a result from the single argument bound under xxxx.m8 when it is an expression whose
 * functor passes the xxxx.m30 check and which has exactly two operands. apply matches the
 * arguments, then m2442 tests the shape through m2444 and z12443, which bind the operands as
 * xxxx.m26 and xxxx.z127. A match adjoins these bindings before z12445 runs. A mismatch falls back
 * to z12447, which settles on Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	// name <= (com_ms_win32_PIXELFORMATDESCRIPTOR_dwFlags ?x)
	public class com_ms_win32_PIXELFORMATDESCRIPTOR_dwFlags : ClosureAtom
	{
		public    com_ms_win32_PIXELFORMATDESCRIPTOR_dwFlags (Environment env) : base (env) {}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			env1 = MUtils.mmpat (xxxx.m8, args, env);
			return m2442 (env1, globals);
		}
		public Flowable m2442 (Environment env, Globals globals)
		{
			// Only the first solution bound to xxxx.m8 is inspected.
			Sexp x = env.lookupVariable (xxxx.m8).getHead ();
			Frame cframe = PairFrame.nil;
			Flowable cflow;
			if ((cflow = m2444 (x, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) cflow.getHead ());
				return z12445 (env, globals);
			}
			else if ((cflow = z12447 (x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) cflow.getHead ());
				return Compound.nil;				
			}
			else
				return Globals.FALSE;
		}
		public Flowable z12447 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z12445 (Environment env, Globals globals)
		{
			// The result here is discarded; forceAllSolutions makes the xxxx.z113 call run through
			// every solution before the returned value is built.
			env.lookupVariable (xxxx.z113).apply(env.lookupVariable (xxxx.z12245).cross (Compound.consFunc, Compound.nil), null, globals).forceAllSolutions ();
			// The first operand goes through xxxx.m32, and that result is paired with xxxxx.m2446
			// as the argument to xxxx.m16, whose Flowable is returned.
			return env.lookupVariable (xxxx.m16).apply(env.lookupVariable (xxxx.m32).apply(env.lookupVariable (xxxx.m26).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, ((Sexp) xxxxx.m2446).cross (Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m2444 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the functor did not match, and
			// the empty stream tells m2442 to take its fallback branch.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)xxxx.m30)) != null)
				return z12443 (((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z12443 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An argument such as (f a b) has cdr (a b), so a binds to xxxx.m26 and b to
			// xxxx.z127; any other operand count returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding (xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
