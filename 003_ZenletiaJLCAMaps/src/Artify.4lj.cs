/*
 * Matches compound expressions against a pattern and filters the matches with runtime tests,
 * producing a stream of variable-binding frames. Entry methods check an expression's functor with
 * WfeHelper and pass its argument list to a chain of per-argument steps. Each step binds one
 * element to a variable in the current frame and tests the frame in an environment adjoined with
 * it. Frames that pass go through flatmap to a numbered GenericInternalFunction continuation that
 * carries the rest of the list. At every step the empty stream means no match, and a singleton
 * Globals.FALSE from a test also rejects the frame.
 */
using System; using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.matcher; using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; using Zenletia.Kablok.Runtime.evaluator;  using System.Collections; 
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
public partial class com_ms_dll_DllLib_copy : ClosureAtom{public Flowable z165175(Environment env, Globals globals)
{ return 
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(xxxx.z164697).apply((Compound)Compound.nil, (Flowable)null, globals).cross( ((InternalFunction) (Compound.consFunc)), Compound.nil)),  (Flowable)null, globals);

}
/// <summary>
/// Binds z164557 to the whole expression and returns the extended frame, which serves as a single
/// match result because a Frame is returned as a Flowable.
/// </summary>
public Flowable m65176(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (xxxx.z164557,  exp));
return cframe;

}
/// <summary>
/// Succeeds only when exp is a compound headed by the functor z164561; its argument list (cdr) then
/// goes to m65172, and anything else gives no match.
/// </summary>
public Flowable z165173(Sexp exp, Frame cframe, Environment env, Globals globals)
{ if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z164561))!=null) return m65172(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;

}
/// <summary>
/// Matches the head with m65152 and, for each resulting frame, hands the tail together with env and
/// globals to continuation 157; an empty argument list gives no match.
/// </summary>
public Flowable m65172(Compound exp, Frame cframe, Environment env, Globals globals)
{ if(exp!=Compound.nil)
return  m65152(exp.car,cframe,env,globals).flatmap((InternalFunction) new GenericInternalFunction(this,157,new Object[]{exp.cdr,env,globals}));
else return KStream.theEmptyStream;
}
/// <summary>
/// Same step shape as m65172, but the head is bound to z164557 and filtered by z165157 before
/// continuation 156 handles the tail.
/// </summary>
public Flowable m65150(Compound exp, Frame cframe, Environment env, Globals globals)
{ if(exp!=Compound.nil)
return  z165157(z165155(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction) new GenericInternalFunction(this,156,new Object[]{exp.cdr,env,globals}));
else return KStream.theEmptyStream;
}
/// <summary>
/// Binds the head to m64558, keeps the frames that pass z165159's test, then continues on the tail
/// with continuation 155.
/// </summary>
public Flowable z165153(Compound exp, Frame cframe, Environment env, Globals globals)
{ if(exp!=Compound.nil)
return  m65162(m65160(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction) new GenericInternalFunction(this,155,new Object[]{exp.cdr,env,globals}));
else return KStream.theEmptyStream;
}
/// <summary>
/// Binds the head to z164703, filters through z165167, then continues with continuation 154.
/// </summary>
public Flowable m65158(Compound exp, Frame cframe, Environment env, Globals globals)
{ if(exp!=Compound.nil)
return  z165167(z165165(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction) new GenericInternalFunction(this,154,new Object[]{exp.cdr,env,globals}));
else return KStream.theEmptyStream;
}
/// <summary>
/// Last step of the chain: it accepts only a list of exactly one element, binds that element to
/// m64708 and returns the filtered frame with no further continuation.
/// </summary>
public Flowable z165163(Compound exp, Frame cframe, Environment env, Globals globals)
{ if(exp!=Compound.nil && exp.cdr==Compound.nil) return  z165171(z165169(exp.car,cframe,env,globals),env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Tests one candidate frame by running m65168 in env adjoined with that frame, so the test can see
/// the new bindings.
/// </summary>
public Flowable z165171(Flowable matchresult, Environment env, Globals globals)
{
// With no frame to test, nothing can pass.
if ( matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;  
{ Flowable result=null; result= m65168(env.adjoin((Frame)matchresult),  globals);
// An empty test result rejects the frame. A single value other than FALSE keeps the original frame
// rather than the test value. A result with several values is flatmapped with continuation 153,
// which receives matchresult.
if ( result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if (result.isSingletonStream())
if ( result != Globals.FALSE) result= matchresult ;
else result=KStream.theEmptyStream;
else result=result.flatmap(( InternalFunction)new GenericInternalFunction(this,153,new Object[]{matchresult}));
return result;}
}
/// <summary>
/// Calls the function bound to z164689 with the list (value of m64708, result of calling z164697
/// with no arguments); crossing with consFunc builds that list over each combination of the
/// argument streams.
/// </summary>
public Flowable m65168(Environment env, Globals globals)
{
return 
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64708).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(xxxx.z164697).apply((Compound)Compound.nil, (Flowable)null, globals).cross( ((InternalFunction) (Compound.consFunc)), Compound.nil)),  (Flowable)null, globals); 
}
/// <summary>
/// Adds a binding of m64708 to exp and returns the frame.
/// </summary>
public Flowable z165169(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (xxxx.m64708,  exp));
return cframe;

}
/// <summary>
/// Same filter as z165171, using test m65164 and continuation 152.
/// </summary>
public Flowable z165167(Flowable matchresult, Environment env, Globals globals)
{
if ( matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;  
{ Flowable result=null; result= m65164(env.adjoin((Frame)matchresult),  globals);
if ( result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if (result.isSingletonStream())
if ( result != Globals.FALSE) result= matchresult ;
else result=KStream.theEmptyStream;
else result=result.flatmap(( InternalFunction)new GenericInternalFunction(this,152,new Object[]{matchresult}));
return result;}
}
/// <summary>
/// Same call shape as m65168, with the value of z164703 as the first argument.
/// </summary>
public Flowable m65164(Environment env, Globals globals)
{
return 
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164703).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(xxxx.z164697).apply((Compound)Compound.nil, (Flowable)null, globals).cross( ((InternalFunction) (Compound.consFunc)), Compound.nil)),  (Flowable)null, globals); 
}
public Flowable z165165(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (xxxx.z164703,  exp));
return cframe;

}
/// <summary>
/// Same filter, using test z165159 and continuation 151.
/// </summary>
public Flowable m65162(Flowable matchresult, Environment env, Globals globals)
{
if ( matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;  
{ Flowable result=null; result= z165159(env.adjoin((Frame)matchresult),  globals);
if ( result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if (result.isSingletonStream())
if ( result != Globals.FALSE) result= matchresult ;
else result=KStream.theEmptyStream;
else result=result.flatmap(( InternalFunction)new GenericInternalFunction(this,151,new Object[]{matchresult}));
return result;}
}
/// <summary>
/// The second argument is nested here: the function bound to m64690 is applied to (result of
/// calling m64788 with no arguments, constant xxxxx.m392), and that result follows the value of
/// m64558 in the call to z164689.
/// </summary>
public Flowable z165159(Environment env, Globals globals)
{
return 
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(xxxx.m64690).apply(env.lookupVariable(xxxx.m64788).apply((Compound)Compound.nil, (Flowable)null, globals).cross( ((InternalFunction) (Compound.consFunc)), ((Sexp)xxxxx.m392).cross( ((InternalFunction) (Compound.consFunc)),  Compound.nil)), (Flowable)null, globals).cross( ((InternalFunction) (Compound.consFunc)), Compound.nil)),  (Flowable)null, globals);
}
public Flowable m65160(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (xxxx.m64558,  exp));
return cframe;

}
/// <summary>
/// Same filter, using test m65154 and continuation 150.
/// </summary>
public Flowable z165157(Flowable matchresult, Environment env, Globals globals)
{
if ( matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;  
{ Flowable result=null; result= m65154(env.adjoin((Frame)matchresult),  globals);
if ( result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if (result.isSingletonStream())
if ( result != Globals.FALSE) result= matchresult ;
else result=KStream.theEmptyStream;
else result=result.flatmap(( InternalFunction)new GenericInternalFunction(this,150,new Object[]{matchresult}));
return result;}
}
/// <summary>
/// Same call as z165175: z164689 applied to (value of z164557, z164697()).
/// </summary>
public Flowable m65154(Environment env, Globals globals)
{
return 
env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(xxxx.z164697).apply((Compound)Compound.nil, (Flowable)null, globals).cross( ((InternalFunction) (Compound.consFunc)), Compound.nil)),  (Flowable)null, globals); 
}
public Flowable z165155(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (xxxx.z164557,  exp));
return cframe;

}
/// <summary>
/// Accepts only expressions headed by m64576 and matches their arguments with z165151.
/// </summary>
public Flowable m65152(Sexp exp, Frame cframe, Environment env, Globals globals)
{ if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m64576))!=null) return z165151(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;

}
/// <summary>
/// Requires exactly two arguments. It binds the first to z164573 and the second to m64556, in that
/// order, and returns the frame; any other count fails.
/// </summary>
public Flowable z165151(Compound exp, Frame cframe, Environment env, Globals globals)
{ if(exp.Length()==2)
{ cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (xxxx.z164573, exp.car));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (xxxx.m64556, exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
/// <summary>
/// Checks for the functor z164583 and passes the argument list to m65148.
/// </summary>
public Flowable z165149(Sexp exp, Frame cframe, Environment env, Globals globals)
{ if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z164583))!=null) return m65148(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;

}
}
}
