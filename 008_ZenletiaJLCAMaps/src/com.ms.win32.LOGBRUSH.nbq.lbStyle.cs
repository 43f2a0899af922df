/*
 * Implements a closure with the same two-argument rule as the lbHatch closure, differing only in
 * the constant placed in its result. apply builds the environment, and m12996 takes the head of
 * m12756 and tries m12998 before the fallback z113001. When the functor z112777 matches with two
 * arguments, the frame is adjoined and z112999 computes the value. Otherwise the fallback clause
 * decides between Compound.nil and Globals.FALSE.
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

public class  com_ms_win32_LOGBRUSH_lbStyle : ClosureAtom 
{

    public com_ms_win32_LOGBRUSH_lbStyle(Environment env)
        : base(env)
    {
        
    }

     override public Flowable  apply (Compound  args, Flowable exp, Globals globals)
    {
		Environment tmpEnv;
		tmpEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
		return m12996(tmpEnv, globals);

    }


public  Flowable m12996 (Environment env, Globals globals) 
{
 		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable answer;
		Frame cframe = PairFrame.nil;
		
		// Success is tested by reference inequality with KStream.theEmptyStream, and the head of
		// the returned value is cast to Frame for adjoin.
		if ((answer = m12998(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{ env = env.adjoin((Frame)answer.getHead());

 
		return z112999(env, globals);
} else 		if ((answer = z113001(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{ env = env.adjoin((Frame)answer.getHead());

return Compound.nil;
} else return Globals.FALSE;

 }

public  Flowable z113001 (Sexp expr, Frame cframe, Environment env, Globals globals) 
{
 return cframe;
}

  public Flowable z112999 (Environment env, Globals globals) 
 {
 
// Runs z112761 on the value of z112969 for its effects, forcing all solutions; the result is
// dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112969).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions()
;
// Returns z112763 applied to two arguments. The first is z112779 called on the value matched as
// z112773. The second is the constant m13000.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13000.cross(Compound.consFunc, Compound.nil)), null, globals)
;
  }


public  Flowable m12998 (Sexp exp, Frame cframe, Environment env, Globals globals) 
{
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
		return z112997(((Compound)exp).cdr, cframe, env, globals);
		
 return KStream.theEmptyStream;
}
  

public  Flowable z112997 (Compound exp, Frame cframe, Environment env, Globals globals) 
{
 // Anything but exactly two arguments fails with the empty stream; with (a b), a binds to z112773
 // and b to m12774.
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
