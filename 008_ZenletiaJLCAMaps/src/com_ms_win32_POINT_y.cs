/*
 * Defines a closure that binds its argument list under m8 and rewrites it only when the bound
 * expression has functor m30 with exactly two arguments. On a match, the first argument is bound
 * to m26 and the second to z127 in a fresh frame, and that frame is adjoined to the environment.
 * Then z113 is run on m2524 for its effects, and the result of m16 over m32(m26) and the constant
 * m2554 is returned. Otherwise a fallback matcher is tried, which yields Compound.nil, or
 * Globals.FALSE if it also returns the empty stream.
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
	
	public class com_ms_win32_POINT_y:ClosureAtom
	{
		public com_ms_win32_POINT_y(Environment env)
			:base(env)
		{}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment binds = null;
			
			// mmpat matches the incoming argument list against the m8 pattern over the closure's
			// captured env; every later lookup reads from the environment it returns.
			binds = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2550(binds, globals);
		}
		
		public Flowable  m2550(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Matchers signal failure by returning KStream.theEmptyStream; any other result holds
			// the match frame at its head, which is adjoined so the body can read the bound names.
			if ((result = m2552(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return z12553(env, globals);
			}
			else if ((result = z12555(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher that checks nothing and hands back the frame it was given, so the
		/// second branch depends only on that frame not being the empty stream.
		/// </summary>
		public Flowable  z12555(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable  z12553(Environment env, Globals globals)
		{
			// Applies z113 to a list built from m2524's value and forces all its solutions so it
			// runs fully before the return value is built; its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2554).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  m2552(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an expression whose functor is m30 gets through; a null from the check means no
			// match and yields the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z12551(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z12551(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: for (a b), m26 is bound to a and z127 to b,
			// while one or three arguments fail with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
