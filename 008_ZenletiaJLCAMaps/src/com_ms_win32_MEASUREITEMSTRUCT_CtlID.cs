/*
 * Follows the same dispatch as a one-argument functor rule, except that the functor z112777 must
 * carry exactly two arguments, which are bound to z112773 and m12774. On a match, ApplyMatchRule
 * first runs z112761 on m16638 for its effects. It then returns z112763 applied to z112779's
 * result on the bound z112773 value, with the constant z116649 second. A failed match yields
 * Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MEASUREITEMSTRUCT_CtlID: ClosureAtom
    {
    		
    		
    	public com_ms_win32_MEASUREITEMSTRUCT_CtlID(Environment env):base(env)
    	{
    	}
    	
    	public override Flowable apply(Compound args, Flowable exp, Globals globals) 
    	{
    		var envirlocal__0 = env;
    		envirlocal__0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    		return EvaluateRules(envirlocal__0, globals);
    	}
    	public Flowable EvaluateRules(Environment env, Globals globals)
    	{
    		// Only the head of the bound value is matched.
    		var tlocal__0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    		Flowable solutionlocal__1 = null;
    		Frame cframelocal__6 = PairFrame.nil;
    		if((solutionlocal__1 = MatchFunctor(tlocal__0, cframelocal__6, env, globals)) != KStream.theEmptyStream)
    		{
    			// Adjoining the frame exposes z112773 and m12774 to ApplyMatchRule.
    			env = env.adjoin((Frame)solutionlocal__1.getHead());
    			return ApplyMatchRule(env, globals);
    		}
    		else 
    		if((solutionlocal__1 = MatchDefault(tlocal__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame)solutionlocal__1.getHead());
    			// A failed functor match yields an empty compound rather than FALSE.
    			return Compound.nil;
    		}
    		else
    		return Globals.FALSE;
    	}
    	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    	{
    		return cframe;
    	}
    	public Flowable ApplyMatchRule(Environment env, Globals globals)
    	{
    		
    		
    		
    		
    		
    		
    		
    		// This call is made only for its effects, and its result is dropped after
    		// forceAllSolutions.
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16638
    		).cross
    		(Compound.consFunc,Compound.nil
    		),null,
    		globals).forceAllSolutions();
    		
    		// The bound z112773 value is the single argument to z112779. That result, with z116649
    		// second, forms the two arguments of z112763.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773
    		).cross
    		(Compound.consFunc,Compound.nil),null,
    		globals).cross
    		(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116649
    		.cross
    		(Compound.consFunc,Compound.nil)),null,
    		globals);
    		
    	}
    	public Flowable MatchFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
    	{
    		// A null result means exp lacks the functor z112777; otherwise its cdr holds the
    		// arguments.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(
    		exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777
    		))!=null)
    		return MatchArguments(((Compound)exp).cdr,cframe,env,globals);else
    		return KStream.theEmptyStream;
    	}
    	public Flowable MatchArguments(Compound exp,Frame cframe, Environment env, Globals globals)
    	{
    		// Exactly two arguments are required: (a b) binds z112773 to a and m12774 to b, while
    		// (a) or (a b c) give the empty stream.
    		if(exp.Length()==2) {
    			cframe = cframe.addBinding(
    			new Binding
    			(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773
    			,(Flowable)exp.car));
    			// Steps to the second argument before binding it.
    			exp = exp.cdr;
    			cframe = cframe.addBinding(
    			new Binding
    			(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774
    			,(Flowable)exp.car));
    			exp = exp.cdr;
    			return cframe;
    		} else return KStream.theEmptyStream;
    	}
    }
}
