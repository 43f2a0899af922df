/*
 * Matches one argument pattern and builds a replacement call from it. apply binds the arguments to
 * m8, and m4158 checks whether the head of m8 is an m30 compound with exactly two arguments. If
 * so, m26 is bound to the first argument and z127 to the second. z14161 then forces z113 on z14141
 * for its effects and returns m16 applied to m32 of m26, together with the constant m4162. When
 * the pattern does not match, the fallback z14163 leads to Compound.nil or Globals.FALSE.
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

	public class com_ms_win32_REPASTESPECIAL_dwParam : ClosureAtom
	{
		public com_ms_win32_REPASTESPECIAL_dwParam(Environment env) : base(env)
		{

		}
	
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment e1 = null;
			e1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m4158(e1, globals);
		}
			
		public Flowable m4158(Environment env, Globals globals)
		{
			Sexp p3 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable vals = null;
			Frame frame = PairFrame.nil;
			// Order matters: the functor match is tried before the fallback. Each branch's first
			// frame is adjoined to env before its result is built.
			if((vals = m4160(p3, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) vals.getHead());
				return z14161(env, globals);
			}
			else if((vals = z14163(p3, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		/// Fallback matcher that passes its frame through unchanged and ignores expr.
		/// </summary>
		public Flowable z14163(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z14161(Environment env, Globals globals)
		{
			// The forceAllSolutions call makes z113 run fully before the return value is built,
			// and that result is thrown away. The return traces as A = m32((m26)) and then m16((A
			// m4162)).
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14141).cross(
				(InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(
				(InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross(
				(InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4162.cross(
				(InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m4160(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			// m30 is the functor required here. When the check returns null, the empty stream
			// makes m4158 try the fallback.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z14159(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z14159(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For (m30 a b), m26 is bound to a and then z127 to b.
			// Any other length gives the empty stream.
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
