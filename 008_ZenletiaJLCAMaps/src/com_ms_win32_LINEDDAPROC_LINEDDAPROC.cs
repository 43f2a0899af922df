/*
 * Acts as a callable closure atom: apply matches its argument list into the captured environment,
 * and matchRules inspects the head of the value bound there. When that head is a compound with the
 * expected functor and exactly one argument, matchCall and bindArgument yield a frame. That frame
 * is adjoined to the environment, and translateCall builds the result from functions looked up in
 * it. Otherwise matchAny is tried and gives Compound.nil, and Globals.FALSE signals that neither
 * rule matched.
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

public class com_ms_win32_LINEDDAPROC_LINEDDAPROC : ClosureAtom
{
	public com_ms_win32_LINEDDAPROC_LINEDDAPROC(Environment env)
        : base(env)
	{
    }

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		// Matching starts from this.env, the environment captured at construction, not from any
		// caller environment; matchRules later looks up the same key m12756 in the result.
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
		
		
		
		
		
		return matchRules(env, globals);
	}
	
	
	
	
	public Flowable matchRules(Environment env, Globals globals)
	{
		// Only the first element of the value bound to m12756 is examined, and any further
		// elements are ignored.
		Sexp __wfeParmAnd = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable wfeOrResult;
		Frame aFrame;
		
		// Rules are tried in order, the specific call shape first and the catch-all second, so
		// reordering them would let matchAny shadow translateCall. A rule counts as matched when
		// its result is anything other than the empty stream.
		if ((wfeOrResult = matchCall(__wfeParmAnd, aFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			// Only the first solution frame is taken, and it is adjoined before translateCall; the
			// single element bound in bindArgument, the constructor reference, is not read there
			// (the sibling callback maps leave it out of the new support object alike).
			env = env.adjoin((Frame) wfeOrResult.getHead());
            return translateCall(env, globals);
		}
		else if ((wfeOrResult = matchAny(__wfeParmAnd, aFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) wfeOrResult.getHead());
		    return Compound.nil;
		}
                                                        
		return Globals.FALSE;
	}

    public Flowable  matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        
        // No test is applied here: the frame passed in is returned unchanged, so this rule accepts
        // any expression.
        return cframe;
    }


	
	
	
	public Flowable translateCall(Environment env, Globals globals)	
	{
		// This first step runs only for its effect. The function under z112761 is applied to a
		// list holding m12822's value, and forceAllSolutions evaluates every solution; the result
		// itself is discarded.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12822).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
        // The returned expression is built inside out. Each cross with consFunc and Compound.nil
        // forms a one-element argument list, so an inner call is evaluated before the function
        // that receives it is applied.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12852).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112823).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
	}
	
	
	public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)	
	{
		// A null result means exp lacks the functor z112789, and this rule then fails with the
		// empty stream.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
			return bindArgument(((Compound) exp).cdr, cframe, env, globals);
		else 
			return KStream.theEmptyStream;
	}

	public Flowable bindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly one argument is accepted: (f a) binds a, while (f) or (f a b) yield the empty
		// stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
}
}
