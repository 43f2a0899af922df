/*
 * Matches an invocation with functor m18188 whose first argument is a two-part m18176 method
 * reference and whose second and last argument is one more expression. On a match it returns the
 * value of m21628 from the environment. apply binds the arguments under xxxx.z118155, and
 * evaluateRules tries that pattern first and a catch-all second. Bindings are built in a frame
 * starting at PairFrame.nil and adjoined onto the environment.
 */
using Zenletia.Kablok.Runtime.utils; 
using Zenletia.Kablok.Runtime.evaluator; 
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Zenletia.Kablok.Runtime.parser.sexpressions; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
using Zenletia.Kablok.Runtime.matcher; 
namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_Ole32_GetHGlobalFromILockBytes : ClosureAtom { 
		public com_ms_win32_Ole32_GetHGlobalFromILockBytes(Environment env) : base(env) {} 
		public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
			Environment vars = null;
			vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return evaluateRules(vars,globals);
} 

public Flowable evaluateRules(Environment env,Globals globals) {
 Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();Flowable frame;Frame cframe = PairFrame.nil ;

if((frame = matchInvocation(expr,cframe,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)frame.getHead());
		// The result is the value of m21628, looked up after the match bindings are adjoined, and
		// no closure is called.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21628) ;
}

else if((frame = matchAnything(expr,cframe,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)frame.getHead());
		return Compound.nil ;
}

		return Globals.FALSE;
}

public Flowable matchAnything(Sexp expr,Frame cframe,Environment env,Globals globals) 
{
  return cframe ;
}

public Flowable matchInvocation(Sexp exp,Frame cframe,Environment env,Globals globals) 
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null ) return matchInvocationArguments(((Compound)exp).cdr,cframe, env,globals);
 else return KStream.theEmptyStream;
}

public Flowable matchInvocationArguments(Compound exp,Frame cframe,Environment env,Globals globals) 
{
 // An empty argument list fails. Otherwise the first argument must be a method reference and
 // exactly one more argument must follow, as in (m18188 (m18176 A B) C).
 if (exp != Compound.nil){
  Flowable frame = 
 matchMethodReference(exp.car,cframe,env,globals) 
;
com_ms_win32_Ole32_GetHGlobalFromILockBytes self = this;
// flatmap passes each method-reference frame to bindSingleArgument through call with label 0.
return frame.flatmap( new GenericInternalFunction(self,0,exp.cdr,env,globals) );
}
 else return KStream.theEmptyStream;
}

public Flowable bindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals) 
{
 if (exp != Compound.nil && exp.cdr == Compound.nil) {
  cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549,exp.car)); return cframe; }
else return KStream.theEmptyStream;
}

public Flowable matchMethodReference(Sexp exp,Frame cframe,Environment env,Globals globals) 
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null ) return bindMethodReference(((Compound)exp).cdr,cframe, env,globals);
 else return KStream.theEmptyStream;
}

public Flowable bindMethodReference(Compound exp,Frame cframe,Environment env,Globals globals) 
{
 // Only two-element references match, and their parts bind to m18172 and z118173 in order.
 if (exp.Length() == 2) {  cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car)); exp = (Compound)exp.cdr;
  cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car)); exp = (Compound)exp.cdr; return cframe; }
else return KStream.theEmptyStream;
}

/// <summary>
/// state carries the remaining arguments, environment and globals as matchInvocationArguments
/// passed them, and other labels return null.
/// </summary>
public override Flowable call(int label, object[] state,Sexp arg) 
{   Flowable returnf = null;switch(label) { case 0:returnf = bindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break; } return returnf; }
 }
}
