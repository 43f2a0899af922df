/*
 * Matches the argument against a form headed by the functor xxxx.m30 that has exactly two
 * operands, then builds a result from the matched operand. apply binds the arguments under
 * xxxx.m8. m2402 takes the head of that binding, and m2404 with z12403 collect the operand
 * bindings into a frame. On a match the frame is adjoined to the environment and z12405 builds the
 * result. Otherwise the fallback z12407 decides between Compound.nil and Globals.FALSE.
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
	
	public class com_ms_win32_PIXELFORMATDESCRIPTOR_cRedBits:ClosureAtom
	{
		public com_ms_win32_PIXELFORMATDESCRIPTOR_cRedBits(Environment env):base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// All later lookups in m2402 read from the environment that mmpat returns, not from
			// the closure's own env.
			matchEnv = MUtils.mmpat(xxxx.m8, args, env);
			return m2402(matchEnv, globals);
		}
		
		public Flowable m2402(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// A result other than KStream.theEmptyStream has the operand frame at its head, and
			// adjoining it lets z12405 look up xxxx.m26.
			if ((result = m2404(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return z12405(env, globals);
			}
			else if ((result = z12407(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable z12407(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z12405(Environment env, Globals globals)
		{
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The z113 call on the line above is forced only for its effect, and its result is
			// dropped. The return value is m16 applied to a two-element list: m32 applied to
			// xxxx.m26's value, then this class's constant xxxxx.m2406.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) xxxxx.m2406).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m2404(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
			{
				return z12403(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z12403(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (op a b) the cdr (a b) has length 2, so m26 binds a and z127 binds b. Both (op
			// a) and (op a b c) yield the empty stream.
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
