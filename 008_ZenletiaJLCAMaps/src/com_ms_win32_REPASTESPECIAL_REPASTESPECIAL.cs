/*
 * Matches one argument pattern and builds a replacement call from it. apply binds the incoming
 * arguments to m8 through MUtils.mmpat, and m4168 takes the head of m8. m4170 and z14169 then
 * check that this head is a compound with functor m232 and exactly one argument, and bind z127 to
 * that argument. On a match, z14171 runs z113 on z14141 for its effects and then returns the
 * result of a nested chain of looked-up functions. Otherwise the fallback m4172 is tried, giving
 * Compound.nil or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public class com_ms_win32_REPASTESPECIAL_REPASTESPECIAL : ClosureAtom
	{
		public com_ms_win32_REPASTESPECIAL_REPASTESPECIAL(Environment env) : base(env)
		{

		}
	
	
		/// <summary>
		/// The Environment made by mmpat is passed on explicitly, so each later lookup of m8 reads
		/// the bound arguments.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment e1 = null;
			e1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m4168(e1, globals);
		}
			
		public Flowable m4168(Environment env, Globals globals)
		{
			Sexp p3 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable vals = null;
			Frame frame = PairFrame.nil;
			// Branches are tried in order and the first whose result is not KStream.theEmptyStream
			// wins. Its first frame is adjoined so the branch's bindings (z127 here) become
			// visible. The second branch's adjoined environment is not used further.
			if((vals = m4170(p3, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) vals.getHead());
				return z14171(env, globals);
			}
			else if((vals = m4172(p3, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) vals.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback matcher that returns the frame it was given unchanged. It binds nothing and
		/// does not inspect expr.
		/// </summary>
		public Flowable m4172(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The z113 call is forced with forceAllSolutions and its result dropped, so it runs before
		/// the returned value is built. The return value, traced inside out: A = m18(), B =
		/// z117((A)), C = m16((B m4142)), D = z1235((C m236())), and the result is m234((D)).
		/// </summary>
		public Flowable z14171(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14141).cross(
				(InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(
				Compound.nil, null, globals).cross(
				(InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross(
				(InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4142.cross(
				(InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross(
				(InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(
				Compound.nil, null, globals).cross(
				(InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross(
				(InternalFunction) Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when the functor is not m232. On success its cdr,
		/// the argument list, goes to z14169.
		/// </summary>
		public Flowable m4170(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return z14169(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z14169(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: a non-nil list whose cdr is nil. For (m232 x), z127 is
			// bound to x. Both () and (m232 x y) give the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	} 
}
