/*
 * Rewrites an expression whose functor is m5258 and which has exactly two arguments, binding the
 * first to z15255 and the second to z15241. evaluate adjoins that frame to the environment, so
 * applyRule can read z15255 back through lookupVariable. When the match fails, matchFallback
 * passes the empty frame through and evaluate returns Compound.nil or Globals.FALSE.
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
	
public class com_ms_win32_ICONMETRICS_cbSize : ClosureAtom 
{
	public com_ms_win32_ICONMETRICS_cbSize(Environment env) : base(env) {}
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
	public Flowable applyRule(Environment env, Globals globals)
	{
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16077).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6078).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).forceAllSolutions();
		// After the two eager z15229 calls, returns z15231 applied to a two-element list: first
		// m5260 applied to the bound first argument z15255, then the constant m1960.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).cross((InternalFunction) Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m1960).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null, globals);
	}
	public Flowable matchRule(Sexp exp,Frame cframe,Environment env, Globals globals)
	{
		// The functor check runs before any binding, so an expression with a different functor
		// never reaches bindArguments.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return bindArguments(((Compound)exp).cdr,cframe,env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable bindArguments(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		// Length counts list elements. For (F x y) the cdr is (x y) with length 2, which binds
		// z15255 = x and z15241 = y. One or three arguments return the empty stream.
		if (exp.Length() == 2)
		{						
			// cframe is reassigned from the value addBinding returns, so the second binding is
			// added to the frame that already holds the first.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Flowable)exp.car));
			exp = exp.cdr;				
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable)exp.car));
			exp = exp.cdr;																					
			return cframe;
		}			
		return KStream.theEmptyStream;
	}
}
}
