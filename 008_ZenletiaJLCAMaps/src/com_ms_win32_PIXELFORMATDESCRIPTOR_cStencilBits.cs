/*
 * Handles one mapped field through the same match-then-build path as its sibling closures, and
 * only the constant xxxxx.m2426 is specific to it. The arguments are bound under xxxx.m8. A form
 * headed by xxxx.m30 with two operands has its operands bound to xxxx.m26 and xxxx.z127. z12425
 * then applies m16 to m32's result for m26 together with xxxxx.m2426.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
	
	public class com_ms_win32_PIXELFORMATDESCRIPTOR_cStencilBits:ClosureAtom
	{
		public com_ms_win32_PIXELFORMATDESCRIPTOR_cStencilBits(Environment env):base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// The matched environment replaces env for the rest of the call chain, so m2422 sees
			// the xxxx.m8 binding.
			matchEnv = MUtils.mmpat(xxxx.m8, args, env);
			return m2422(matchEnv, globals);
		}
		
		public Flowable m2422(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = m2424(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return z12425(env, globals);
			}
			else if ((result = z12427(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			// Globals.FALSE is returned only if the fallback z12427 also yields the empty stream.
			return Globals.FALSE;
		}
		
		public Flowable z12427(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z12425(Environment env, Globals globals)
		{
			// The z113 call is run to completion with forceAllSolutions before the result is
			// built, and its own value is not used.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) xxxxx.m2426).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m2424(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the operands after the functor, which is the cdr, are passed on to z12423 for
			// counting and binding.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
			{
				return z12423(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z12423(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Bindings are added in order, so the first operand goes to m26 and the second to
			// z127.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
