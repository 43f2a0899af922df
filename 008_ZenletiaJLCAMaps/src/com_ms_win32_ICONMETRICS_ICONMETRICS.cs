/*
 * Rewrites an expression whose functor is m5244 and which carries exactly one argument. matchRule
 * checks the functor, bindArguments binds that argument to z15241 in an empty frame, evaluate
 * adjoins the frame to the environment, and applyRule builds the replacement from nested calls. If
 * the functor check or the argument count fails, matchRule returns the empty stream and evaluate
 * tries matchFallback, which passes its input frame through unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	
public class com_ms_win32_ICONMETRICS_ICONMETRICS : ClosureAtom 
{
	public com_ms_win32_ICONMETRICS_ICONMETRICS(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp,Globals globals)
	{
		Environment evalEnv = null;
		evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
		return evaluate(evalEnv,globals);
	}		 
	public Flowable evaluate(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
		Flowable cframe = null;
		Frame adjoinframe =  (Frame)PairFrame.nil;
		// adjoinframe starts as the empty PairFrame, so the bindings made by this rule are the
		// only ones in the adjoined frame.
		if ((cframe = matchRule(expr,adjoinframe,env,globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((cframe).getHead());
			return applyRule(env,globals);
		}
		else if ((cframe = matchFallback(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((cframe).getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	public Flowable matchFallback(Sexp expr,Frame cframe,Environment env, Globals globals)
	{
		return (cframe);
	}
	/// <summary>
	/// applyRule runs the same two eager z15229 calls and the same inner z15231 expression as the
	/// com_ms_win32_ICONMETRICS closure, then wraps that value further.
	/// </summary>
	public Flowable applyRule(Environment env, Globals globals)
	{
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16077).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6078).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).forceAllSolutions();
		// The expression is built from the inside out. The z15231 result on (m5232(z15233()),
		// z16079) is paired with m5248() into a two-element list for z15247, and that result
		// becomes the single argument of m5246.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply((Compound) Compound.nil,null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).cross((InternalFunction) Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16079).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null, globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply((Compound) Compound.nil,null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals);
	}
	public Flowable matchRule(Sexp exp,Frame cframe,Environment env, Globals globals)
	{
		// On success the checker returns a compound whose cdr is the argument list after the
		// functor. A null result means the functor did not match.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null) return bindArguments(((Compound)exp).cdr,cframe,env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable bindArguments(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		// Accepts exactly one argument. For (F a) the cdr is (a), which gives z15241 = a. (F)
		// fails the nil test and (F a b) fails the cdr test, and both return the empty stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{						
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable)exp.car));			
			return cframe;
		}			
		return KStream.theEmptyStream;
	}
}
}
