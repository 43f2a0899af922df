/*
 * Three closures that each match an input expression and, on a match, build a result by calling
 * closures looked up by name. apply binds the incoming argument list under m12756 with
 * MUtils.mmpat, and Evaluate takes the head of that binding as the expression to match.
 * MatchFunctor checks the functor with WfeHelper.wfeFunctorCheckExpression, and BindArguments
 * turns the arguments into a frame, or KStream.theEmptyStream when the count is wrong. The lParam
 * and mask classes share functor z112777 and the two-argument shape, differing only in the
 * constant used in EvaluateBody; LVITEM_T takes one argument under z112789.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Matches a two-argument expression under functor z112777, then calls z112763 with the result
	/// of z112779 on the first argument, followed by the constant m3946.
	/// </summary>
	public class com_ms_win32_LVITEM_T_lParam : ClosureAtom {
	public 	 com_ms_win32_LVITEM_T_lParam (Environment env) : base (env){}
	
	
	
	/// <summary>
	/// The exp parameter is not read. The whole input arrives through args, which mmpat matches
	/// against m12756 in this closure's captured environment.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals) 
	{
		Environment env = null;
			env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
		return this.Evaluate(env, globals);
	}

	public  Flowable Evaluate (Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable rslt = null;
		Frame	cframe = PairFrame.nil;
		// Any result other than KStream.theEmptyStream counts as a match. Its head is cast to
		// Frame and adjoined, so EvaluateBody can look up the bound names. If the default also
		// fails, the result is Globals.FALSE.
		if((rslt = this.MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) rslt.getHead());
			return this.EvaluateBody(env, globals);
		}
		else if((rslt = this.MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) rslt.getHead());
			return Compound.nil;
		}
		else	return Globals.FALSE;
	}
	
	
	/// <summary>
	/// Returns the frame it is given, which Evaluate passes as PairFrame.nil. Evaluate compares
	/// that frame with KStream.theEmptyStream to decide whether to return Compound.nil.
	/// </summary>
	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
	return cframe;
}
	
	public  Flowable EvaluateBody (Environment env, Globals globals)
	{
		// Applies z112761 to a one-element list holding z114277 and forces all its solutions. The
		// result is discarded, so this call is kept only for its effect, and it runs before the
		// returned call is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114277).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Each argument list is built by consing with Compound.consFunc onto Compound.nil. The
		// outer call therefore gets two elements: z112779 applied to the value bound to z112773,
		// then m3946.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m3946.cross(Compound.consFunc,Compound.nil)),null,globals);
	}
	
	
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
	return this.BindArguments(((Compound) exp).cdr,cframe,env,globals);
	else
	return KStream.theEmptyStream;
}
/// <summary>
/// Requires exactly two arguments. For (a b), z112773 is bound to a and m12774 to b, and each
/// addBinding returns the extended frame. One or three arguments give KStream.theEmptyStream.
/// </summary>
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length()==2)
	{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
			exp = exp.cdr;
			return cframe;
	}
	else	return KStream.theEmptyStream;
}
	}
	/// <summary>
	/// Matches a one-argument expression under functor z112789, then builds a nested chain of calls
	/// to closures looked up by name.
	/// </summary>
	public class com_ms_win32_LVITEM_T_LVITEM_T : ClosureAtom {
	public 	 com_ms_win32_LVITEM_T_LVITEM_T (Environment env) : base (env){}
	
	
	
	public override Flowable apply (Compound args, Flowable exp, Globals globals) 
	{
		Environment env = null;
			env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
		return this.Evaluate(env, globals);
	}

	public  Flowable Evaluate (Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable rslt = null;
		Frame	cframe = PairFrame.nil;
		if((rslt = this.MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) rslt.getHead());
			return this.EvaluateBody(env, globals);
		}
		else if((rslt = this.MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) rslt.getHead());
			return Compound.nil;
		}
		else	return Globals.FALSE;
	}
	
	
	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
	return cframe;
}
	
	public  Flowable EvaluateBody (Environment env, Globals globals)
	{
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114277).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Read from the inside out: z112765 is called with no arguments, and m12764 is applied to
		// its result. z112763 then takes that value plus m14278. m12792 takes z112763's result
		// plus z112793 called with no arguments. Finally, z112791 gets m12792's result as a
		// one-element list.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14278.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
	}
	
	
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
	return this.BindArguments(((Compound) exp).cdr,cframe,env,globals);
	else
	return KStream.theEmptyStream;
}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals){
// Accepts exactly one argument, meaning a non-nil list whose cdr is nil. For (a), m12774 is bound
// to a, while () and (a b) both return KStream.theEmptyStream.
if(exp != Compound.nil && exp.cdr == Compound.nil)
	{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
			return cframe;
	}
	else	return KStream.theEmptyStream;
}
	}
	/// <summary>
	/// Matches exactly as the lParam class does, with functor z112777 and two arguments, so any
	/// expression one accepts the other accepts too. EvaluateBody here passes m5606 where lParam
	/// passes m3946.
	/// </summary>
	public class com_ms_win32_LVITEM_T_mask : ClosureAtom {
	public 	 com_ms_win32_LVITEM_T_mask (Environment env) : base (env){}
	
	
	
	public override Flowable apply (Compound args, Flowable exp, Globals globals) 
	{
		Environment env = null;
			env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
		return this.Evaluate(env, globals);
	}

	public  Flowable Evaluate (Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable rslt = null;
		Frame	cframe = PairFrame.nil;
		if((rslt = this.MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) rslt.getHead());
			return this.EvaluateBody(env, globals);
		}
		else if((rslt = this.MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) rslt.getHead());
			return Compound.nil;
		}
		else	return Globals.FALSE;
	}
	
	
	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){
	return cframe;
}
	
	public  Flowable EvaluateBody (Environment env, Globals globals)
	{
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114277).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Same call shape as in lParam: z112763 receives z112779 applied to the value bound to
		// z112773, then the constant m5606.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m5606.cross(Compound.consFunc,Compound.nil)),null,globals);
	}
	
	
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
	return this.BindArguments(((Compound) exp).cdr,cframe,env,globals);
	else
	return KStream.theEmptyStream;
}
/// <summary>
/// For (a b), z112773 takes a and m12774 takes b. Any other argument count yields
/// KStream.theEmptyStream.
/// </summary>
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length()==2)
	{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
			exp = exp.cdr;
			return cframe;
	}
	else	return KStream.theEmptyStream;
}
	}
}
