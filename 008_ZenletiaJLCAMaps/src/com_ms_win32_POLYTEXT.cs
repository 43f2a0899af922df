/*
 * Defines a closure that binds its argument list under m8 and then runs its body without
 * inspecting the bound expression, since both of its matchers return the frame they receive
 * unchanged. The body first runs z113 on z12563 for its effects. It then returns m16 applied to a
 * list built from z117 over the result of calling m18 with no arguments, followed by the constant
 * m2564. The Compound.nil and Globals.FALSE branches are reached only if PairFrame.nil compares
 * equal to KStream.theEmptyStream.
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
	
	public class com_ms_win32_POLYTEXT:ClosureAtom
	{
		public com_ms_win32_POLYTEXT(Environment env)
			:base(env)
		{}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment binds = null;
			
			binds = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2560(binds, globals);
		}
		
		public Flowable  m2560(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// z12561 returns the nil frame it is passed, so on success the adjoined frame adds no
			// new bindings to the environment.
			if ((result = z12561(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return m2562(env, globals);
			}
			else if ((result = z12565(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable  z12565(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable  m2562(Environment env, Globals globals)
		{
			// Calls z113 with z12563's value and forces every solution for its effects before
			// building the result; the returned stream is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12563).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
 // m18 is called with an empty argument list; its result goes through z117 and is then listed with
 // the constant m2564 as m16's arguments.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2564).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Primary matcher: it accepts any expression and returns the given frame untouched.
		/// </summary>
		public Flowable  z12561(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
