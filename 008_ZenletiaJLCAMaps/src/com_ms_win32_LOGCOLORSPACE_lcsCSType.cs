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
	
	//The class offers the bridge between the closure atom and the cs's code in class pH__macros_xjo3203. Implements the function's apply method for wincs/objects/com/ms/win32/LOGCOLORSPACE/lcsCSType
    public class com_ms_win32_LOGCOLORSPACE_lcsCSType : ClosureAtom
    {
		public com_ms_win32_LOGCOLORSPACE_lcsCSType(Environment env): base (env)
        {
        }
		
		//The apply goes through the liList front to end. Closure atoms always returns a frame, and compounds do sometimes. streams are optional, and can be the empty stream if findAll finds no solutions.
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Environment _ = null;
			// As in the other rules, the match result replaces the closure's env for everything
			// that follows.
			_ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z113025(_, globals);
        }
		
		//Consequent function implementation. Generated using ConsequentStep.
		public Flowable z113025(Environment env, Globals globals)
		{
			Sexp iLcsCSTypeExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable nextStream = null;
			Frame cframe = PairFrame.nil;
			// This premise is the only real check: it fails with the empty stream unless the
			// expression has the expected functor and exactly two arguments.
			if((nextStream = z113027(iLcsCSTypeExpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nextStream.getHead());
				return m13028(env, globals);
			}
			// Reached only when the functor check fails; since m13030 returns its frame, this
			// fallback succeeds and yields an empty list instead of FALSE.
			if((nextStream = m13030(iLcsCSTypeExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nextStream.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		//Generated if the premise has more than 1 function and it is not a matchExp nor the last one. Generated using PremiseStep.
		public Flowable m13030(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;//do nothing, since as many closure atoms as needed have been created earlier (Optimized by LazyJ).
		}
		
		//This inner function is Continuation-Passing Style. Procedure's return is unlimited, so it may require a continuation to return values to the invoker. Its arguments are similar to consequent's arguments. Generated using InnerProcedureStep
		public Flowable m13028(Environment env, Globals globals)
		{
			// Drained for its effect before the result is built, so that effect always precedes
			// the output.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the output from the value bound by m13026, wrapped as a one-element list,
			// followed by a fixed expression, giving a two-element argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113029).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		//This inner function represents a procedure that attempts to prove the conclusion of the premise for each of the set of words. Generated using PremiseMethodStep.
		public Flowable z113027(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null on mismatch; only on a match is the remaining
			// argument list handed to m13026, and the cast to Compound relies on that.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null ? m13026(((Compound) exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
		
		//The premise's tell -- Generated using TellStep.
		public Flowable m13026(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; a list of any other length, including an empty
			// one, gives the empty stream and so falls through to the fallback premise.
			if(exp.Length() == 2)
			{
				// The first argument is bound to the name the consequent later reads; the second
				// is bound under a separate name that the consequent does not read.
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
