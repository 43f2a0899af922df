/*
 * Translates a call shaped as a functor with exactly three arguments into a nested call built from
 * the bound functions. apply matches the arguments under key m64544 and passes the resulting
 * environment to z164555. z164555 takes the bound head and gives it to m64560. m64560 checks the
 * functor, then z164559 binds the three arguments to m64556, z164557 and m64558. When that frame
 * is joined to the environment, the nested call is evaluated; otherwise the result falls back to
 * nil, or to FALSE if both branches fail.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_dll_ArrayWithOffset_ArrayWithOffset : ClosureAtom
	{
		public com_ms_dll_ArrayWithOffset_ArrayWithOffset(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
			return  z164555(matchEnv, globals);
		}
		
		public Flowable z164555(Environment env, Globals globals)
		{ 
			Sexp exprRightPart = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
			Flowable flow = null;
			Frame cframe = PairFrame.nil;
			// cframe is PairFrame.nil here, so the bindings added by z164559 start from an empty
			// frame.
			if ((flow = m64560(exprRightPart, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)flow.getHead());
				// The nested call reads as m64562(z164563(m64564(), z164565(m64566(z164557),
				// m64566(m64558)))). Each cross with consFunc puts a value at the front of the
				// list that follows it. The keys z164557 and m64558 are the same ones z164559
				// binds.
				return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64562).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64564).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
			}
			else 
				if ((flow = z164567(exprRightPart, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)flow.getHead());
				return  Compound.nil;
			}
			else 
				return  Globals.FALSE;
				
		}
		
		/// <summary>
		/// Returns the frame it receives without inspecting expr.
		/// </summary>
		public Flowable z164567(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m64560(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// If the functor check against z164561 gives a non-null result, only the remaining
			// elements after the functor (its cdr) go on to be bound.
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null) 
				return  z164559(((Compound)exp).cdr, cframe, env, globals);
			else 
				return  KStream.theEmptyStream;
				
		}
		
		public Flowable z164559(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An argument list of any length other than three yields the empty stream, so the
			// caller moves on to its fallback branch.
			if (exp.Length() == 3) 
			{
				// The order of the arguments decides the keys: for (a b c), m64556 gets a, z164557
				// gets b and m64558 gets c.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp.car));
				exp = exp.cdr;
				return  cframe;
			}
			else 
				return  KStream.theEmptyStream;
				
		}
	}
}
