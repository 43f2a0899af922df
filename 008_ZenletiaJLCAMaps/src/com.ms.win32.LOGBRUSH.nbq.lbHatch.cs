/*
 * Implements a closure that accepts an expression with the functor z112777 and exactly two
 * arguments, then computes a value from the first one. apply derives the environment, and m12986
 * takes the head of m12756 and tries m12988, then the fallback z112991. On a match, the frame
 * binding z112773 and m12774 is adjoined before z112989 evaluates the body. z112989 reads the
 * bound z112773 back through lookupVariable.
 */
namespace Zenletia.JLCA.Maps
{

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

public class  com_ms_win32_LOGBRUSH_lbHatch : ClosureAtom 
{
 

    public com_ms_win32_LOGBRUSH_lbHatch(Environment env)
        : base(env)
    {
        
    }

     override public Flowable  apply (Compound  args, Flowable exp, Globals globals)
    {
		Environment tmpEnv;
		tmpEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
		return m12986(tmpEnv, globals);

    }


public  Flowable m12986 (Environment env, Globals globals) 
{
 		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable answer;
		Frame cframe = PairFrame.nil;
		
		// Only the head of the matcher's result is used as the frame; any other solutions it
		// carries are ignored.
		if ((answer = m12988(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{ env = env.adjoin((Frame)answer.getHead());

 
		return z112989(env, globals);
} else 		if ((answer = z112991(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{ env = env.adjoin((Frame)answer.getHead());

// Fallback result; Globals.FALSE is returned only when z112991's frame also equals
// KStream.theEmptyStream.
return Compound.nil;
} else return Globals.FALSE;

 }

public  Flowable z112991 (Sexp expr, Frame cframe, Environment env, Globals globals) 
{
 return cframe;
}

  public Flowable z112989 (Environment env, Globals globals) 
 {
 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112969).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions()
;
// z112779 is applied to the value bound to z112773, the first matched argument. Its result and the
// constant m12990 form the two-element argument list given to z112763, and that call's result is
// returned.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12990.cross(Compound.consFunc, Compound.nil)), null, globals)
;
  }


public  Flowable m12988 (Sexp exp, Frame cframe, Environment env, Globals globals) 
{
 // A null return means the head is not the z112777 functor; otherwise the cdr holds the argument
 // list.
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
		return z112987(((Compound)exp).cdr, cframe, env, globals);
		
 return KStream.theEmptyStream;
}
  

public  Flowable z112987 (Compound exp, Frame cframe, Environment env, Globals globals) 
{
 // The length check keeps both car reads in range: for (f x y), x binds to z112773 and y to
 // m12774, with exp stepping to its cdr after each binding.
 if (exp.     Length() == 2)
{

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.     car));
exp = exp.cdr;

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.     car));
exp = exp.cdr;



return cframe;
}
		return KStream.theEmptyStream;
}
  


 
}


 }
