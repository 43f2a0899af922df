/*
 * Wraps a closure that binds its arguments, reads the first as an expression and, because its
 * first matcher accepts any expression, goes on to a two-step evaluation in the extended
 * environment. That evaluation first forces all solutions of z113 applied to m2882 for their
 * effects. It then returns m16 applied to z117's result over m18's output together with the
 * constant z12883. Globals.FALSE is returned only if both matchers yield the empty stream.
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
	
	/// <summary>
	/// This is a stub for a Java type called : com.ms.win32.PRINTER_DEFAULTS
	/// <p />
	/// It's purpose is only to provide a basic compatibility bridge between
	/// Java and .NET.
	/// </summary>
	
	public class com_ms_win32_PRINTER_DEFAULTS : ClosureAtom
	{
		public com_ms_win32_PRINTER_DEFAULTS(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// m8 must be bound in the returned environment, since z12879 reads the expression from
			// its head.
			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z12879(environment, globals);
		}
		
		public Flowable z12879(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			// Both matchers here return the empty frame they receive without inspecting expr, so
			// the match binds no variables.
			if ((flowable = m2880(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return z12881(env, globals);
			}
			else if ((flowable = m2884(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable m2884(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z12881(Environment env, Globals globals)
		{
			// The result is discarded; only the forced evaluation matters, and it runs before the
			// returned chain.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2882).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Argument lists are cross chains ending in Compound.nil: z117 receives (m18()), and
			// m16 receives (z117's result, z12883).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12883.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m2880(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
