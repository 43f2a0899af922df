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
	
	//The class offers the bridge between the closure atom and the cs's code in class pH__macros_xjo3203. Implements the function's apply method for wincs/objects/com/ms/win32/LOGCOLORSPACE
    public class com_ms_win32_LOGCOLORSPACE : ClosureAtom
    {
		/// <summary>
		/// The constructor only passes the environment to the closure atom base; apply later
		/// matches arguments against that stored env, not the caller's.
		/// </summary>
		public com_ms_win32_LOGCOLORSPACE(Environment env): base (env)
        {
        }
		
		//The apply goes through the liList front to end. Closure atoms always returns a frame, and compounds do sometimes. streams are optional, and can be the empty stream if findAll finds no solutions.
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Environment _ = null;
			// The arguments are pattern-matched against the stored env first, so z113015 sees the
			// matched expression bound in the returned environment rather than in the closure's
			// own.
			_ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z113015(_, globals);
        }
		
		//The inner function was the first consequent of _n1. Generated using InnerProcedureStep
		public Flowable z113015(Environment env, Globals globals)
		{
			// Only the head of the bound value is examined; any further elements of the match are
			// ignored by this rule.
			Sexp iLcsColorSpaceExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable nextStream = null;
			Frame cframe = PairFrame.nil;
			// Both premises here return the frame they are given, so this first branch is always
			// taken and the second branch and the FALSE result are not reached.
			if((nextStream = m13016(iLcsColorSpaceExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The frame from the premise is adjoined before the consequent runs, so its
				// bindings are visible to the lookups that build the output.
				env = env.adjoin((Frame) nextStream.getHead());
				return z113017(env, globals);
			}
			if((nextStream = m13020(iLcsColorSpaceExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nextStream.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		//Generated if the premise has more than 1 function and it is not a matchExp nor the last one. Generated using PremiseStep.
		public Flowable m13020(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the incoming frame unchanged, so this premise never yields the empty stream.
			return cframe;//do nothing, since as many closure atoms as needed have been created earlier (Optimized by LazyJ).
		}
		
		//This inner function is Continuation-Passing Style. Procedure's return is unlimited, so it may require a continuation to return values to the invoker. Its arguments are similar to consequent's arguments. Generated using InnerProcedureStep
		public Flowable z113017(Environment env, Globals globals)
		{
			// The first call is run only for its effect; forceAllSolutions drains every solution
			// so the effect happens before the result below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is built inside out: the innermost call takes no arguments, its result is
			// wrapped in a one-element list, passed to the middle call, and that result is paired
			// with a fixed expression to form a two-element argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113019).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		//Generated if the predicate is a matchExpression but not the last one. Generated using PremiseMatchStep.
		public Flowable m13016(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;//do nothing, since as many closure atoms as needed have been created earlier (Optimized by LazyJ).
		}
    }
}
