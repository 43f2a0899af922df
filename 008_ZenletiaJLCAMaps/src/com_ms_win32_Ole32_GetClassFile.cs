/*
 * Rewrites an invocation expression by matching it against a pattern and calling closures from its
 * environment. apply binds the arguments under xxxx.z118155, and evaluateRules tries the
 * invocation pattern first and a catch-all second. Matching works in layers: the outer functor,
 * then a two-part method reference, then one final argument. Each layer adds bindings to a frame
 * that starts as PairFrame.nil. That frame is adjoined onto the environment before
 * rewriteInvocation reads the bound names.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_Ole32_GetClassFile: ClosureAtom 
{
 public com_ms_win32_Ole32_GetClassFile(Environment env) : base(env) { } 
 public override Flowable apply(Compound args, Flowable exp, Globals globals) 
{
 Environment vars = null;
vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
 return evaluateRules(vars,globals);
}

public Flowable evaluateRules(Environment env,Globals globals) 
{
 Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();Flowable frame;Frame cframe = PairFrame.nil ;

// Only the first frame of a non-empty match stream is adjoined, and the invocation rule is tried
// before the catch-all.
if((frame = matchInvocation(expr,cframe,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)frame.getHead());
		return rewriteInvocation(env,globals) ;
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

/// <summary>
/// Calls the closures m18160 and m21538 for their effects, forcing all their solutions and
/// discarding them. m18160, m21538 and m21524 are not among the names the matcher binds.
/// </summary>
public Flowable rewriteInvocation(Environment env,Globals globals) 
{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil)
													,null
													,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil)
													,null
													,globals).forceAllSolutions();
			// From the inside out: m18164 is called with no arguments, z118163 on that result, and
			// m18162 on that result plus the constant xxxxx.z122099. Separately, m18178 is applied
			// to the bound z121549 and m18192 to that result. z118191 then receives the list of
			// the m18162 and m18192 results.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil
																																					,null
																																					,globals).cross(Compound.consFunc,Compound.nil)
																													,null
																													,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122099.cross(Compound.consFunc,Compound.nil))
													,null
													,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(Compound.consFunc,Compound.nil)
																																					,null
																																					,globals).cross(Compound.consFunc,Compound.nil)
																													,null
																													,globals).cross(Compound.consFunc,Compound.nil))
													,null
													,globals);
}

public Flowable matchInvocation(Sexp exp,Frame cframe,Environment env,Globals globals) 
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null ) return matchInvocationArguments(((Compound)exp).cdr,cframe, env,globals);
 else return KStream.theEmptyStream;
}

public Flowable matchInvocationArguments(Compound exp,Frame cframe,Environment env,Globals globals) 
{
 // An invocation with no arguments does not match. Example: (m18188 (m18176 A B) C) binds m18172
 // to A, z118173 to B and z121549 to C, while adding a further argument D makes the match fail.
 if (exp != Compound.nil){
  Flowable frame = 
 matchMethodReference(exp.car,cframe,env,globals) 
;
com_ms_win32_Ole32_GetClassFile self = this;
// Each method-reference frame goes through call with label 0 to bindSingleArgument, carrying the
// remaining arguments as state.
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
 // Requires exactly two elements, bound in order to m18172 and z118173.
 if (exp.Length() == 2) {  cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car)); exp = (Compound)exp.cdr;
  cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car)); exp = (Compound)exp.cdr; return cframe; }
else return KStream.theEmptyStream;
}

/// <summary>
/// state holds the remaining arguments, environment and globals in the order
/// matchInvocationArguments passes them, and arg is the frame. Any label other than 0 returns null.
/// </summary>
public override Flowable call(int label, object[] state,Sexp arg) 
{   Flowable returnf = null;switch(label) { case 0:returnf = bindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break; } return returnf; }
 }
}
