namespace Zenletia.JLCA.Maps 
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
	
	//The class offers the bridge between the closure atom and the cs's code in class pH__macros_xjo3203. Implements the function's apply method for wincs/objects/com/ms/win32/LOGCOLORSPACE/lcsEndpoints_ciexyzBlue_ciexyzX
    public class com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzBlue_ciexyzX : ClosureAtom
    {
		public com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzBlue_ciexyzX(Environment env): base (env)
        {
        }
		
		//The apply goes through the liList front to end. Closure atoms always returns a frame, and compounds do sometimes. streams are optional, and can be the empty stream if findAll finds no solutions.
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Environment _ = null;
			_ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z113035(_, globals);
        }
		
		//The inner function was the first consequent of _n1. Generated using InnerProcedureStep
		public Flowable z113035(Environment env, Globals globals)
		{
			Sexp iLcsEndpointsCiexyzBlueCiexyzXExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable nextStream = null;
			Frame cframe = PairFrame.nil;
			// Same structure as the lcsCSType rule: a functor check plus a two-argument binding
			// decides between emitting code and returning an empty list.
			if((nextStream = z113037(iLcsEndpointsCiexyzBlueCiexyzXExpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nextStream.getHead());
				return m13038(env, globals);
			}
			// Fallback when the match fails; it always succeeds, so from this rule the caller sees
			// an empty list rather than FALSE.
			if((nextStream = m13040(iLcsEndpointsCiexyzBlueCiexyzXExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nextStream.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		//Generated if the premise has more than 1 function and it is not a matchExp nor the last one. Generated using PremiseStep.
		public Flowable m13040(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;//do nothing, since as many closure atoms as needed have been created earlier (Optimized by LazyJ).
		}
		
		//This inner function is Continuation-Passing Style. Procedure's return is unlimited, so it may require a continuation to return values to the invoker. Its arguments are similar to consequent's arguments. Generated using InnerProcedureStep
		public Flowable m13038(Environment env, Globals globals)
		{
			// Its solutions are all forced first so the effect is complete before the returned
			// expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// This output differs from the lcsCSType rule only in the fixed expression placed
			// second in the argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113039).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		//This inner function represents a procedure that attempts to prove the conclusion of the premise for each of the set of words. Generated using PremiseMethodStep.
		public Flowable z113037(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means no match; the cast to Compound is made
			// only after a non-null result.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null ? m13036(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
		
		//The premise's tell -- Generated using TellStep.
		public Flowable m13036(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An argument list of any length other than two is rejected here, with no partial
			// bindings kept.
			if(exp.Length() == 2)
			{
				// The order of these bindings follows the argument order: the first argument is
				// bound before the second.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
    }
}
