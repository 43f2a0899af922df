/*
 * Matches one argument pattern and builds a replacement call from it. apply binds the arguments to
 * m8, and m4148 tests whether the head of m8 is a compound with functor m30 and exactly two
 * arguments. The first argument is bound to m26 and the second to z127. On a match, z14151 runs
 * z113 on z14141 for its effects and returns m16 applied to m32 of the bound m26, paired with the
 * constant m4152. Otherwise the fallback z14153 decides between Compound.nil and Globals.FALSE.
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

	public class com_ms_win32_REPASTESPECIAL_dwAspect : ClosureAtom
	{
		public com_ms_win32_REPASTESPECIAL_dwAspect(Environment env) : base(env)
		{

		}
	
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment e1 = null;
			e1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m4148(e1, globals);
		}
			
		public Flowable m4148(Environment env, Globals globals)
		{
			Sexp p3 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable vals = null;
			Frame frame = PairFrame.nil;
			// The first branch whose result is not KStream.theEmptyStream wins, and the head of
			// that result is adjoined as a frame. In the fallback branch the adjoined environment
			// is not read again.
			if((vals = m4150(p3, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) vals.getHead());
				return z14151(env, globals);
			}
			else if((vals = z14153(p3, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		/// Fallback that returns its input frame untouched, with no bindings and no look at expr.
		/// </summary>
		public Flowable z14153(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z14151(Environment env, Globals globals)
		{
			// z113 is forced to completion first and its result dropped. Then, traced inside out:
			// A = m32((m26)) using the m26 bound by z14149, and the result is m16((A m4152)).
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14141).cross(
				(InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(
				(InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross(
				(InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4152.cross(
				(InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m4150(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			// A null result means the functor is not m30, so the branch yields the empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z14149(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z14149(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2. For (m30 a b), m26 is bound to a and z127 to b, in that
			// order. Any other count gives the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	} 
}
