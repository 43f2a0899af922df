/*
 * Rewrites a two-argument constructor-call expression into a nested call built from functions held
 * in the closure's environment. apply binds the incoming arguments, and evaluateRules tries the
 * constructor-call rule, then the default rule, adjoining the matching rule's frame to the
 * environment before building its result; Globals.FALSE is returned if neither matches.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps.AwtColor;
//Klass atom
namespace Zenletia.JLCA.Maps
{
public class java_awt_color_CMMException_CMMException:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public java_awt_color_CMMException_CMMException(Environment env):base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals){
    Environment env=null;
    // The arguments are bound under xxxx.z181419 in an environment derived from this.env, the one
    // captured at construction, so the rules can reach both the argument and the closure's
    // functions.
    env=MUtils.mmpat(xxxx.z181419,args,this.env);
    return evaluateRules(env,globals);
    }
    public Flowable evaluateRules(Environment env, Globals globals){ 
        Sexp obj=env.lookupVariable(xxxx.z181419).getHead();
        Flowable result=null;
        Frame cframe=PairFrame.nil;
        // A rule matches when its result is anything other than KStream.theEmptyStream, the value
        // the matchers return to reject.
        if((result=matchConstructorCall(obj,cframe, env,globals))!=KStream.theEmptyStream)
        {
        env=env.adjoin((Frame) result.getHead());
        // Built from the inside out: z181445 gets a one-element list holding the second bound
        // argument, m81444 wraps that, z181443 is called with no arguments, and the two results
        // form the list passed to m81442, whose result goes to z181441.
        return env.lookupVariable(xxxx.z181441).apply(env.lookupVariable(xxxx.m81442).apply(env.lookupVariable(xxxx.z181443).apply(Compound.nil,null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m81444).apply(env.lookupVariable(xxxx.z181445).apply(env.lookupVariable(xxxx.z181437).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,Compound.nil)),null, globals).cross(Compound.consFunc,Compound.nil),null, globals);
        }
        else if((result=matchDefaultRule(obj,PairFrame.nil, env,globals))!=KStream.theEmptyStream)
        {
        env=env.adjoin((Frame) result.getHead());
        return Compound.nil;
        }
        else
        return Globals.FALSE;
        }
/// <summary>
/// Ignores expr and returns the frame it is given, which evaluateRules passes as PairFrame.nil.
/// </summary>
public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env,Globals globals)
{ return cframe;
}
public Flowable matchConstructorCall(Sexp exp, Frame cframe, Environment env,Globals globals)
{
	// Only expressions that wfeFunctorCheckExpression accepts for the functor m81440 go on; their
	// argument list, the cdr, is then checked.
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) xxxx.m81440))!=null) return bindConstructorArguments(((Compound) exp).cdr,cframe, env,globals);
	return KStream.theEmptyStream;
}
public Flowable bindConstructorArguments(Compound exp, Frame cframe, Environment env,Globals globals)
{
// A list (a b) binds a to m81436 and then b to z181437; a list of one or three elements yields the
// empty stream, so evaluateRules moves on to the default rule.
if(exp.Length()==2) { cframe=cframe.addBinding(new Binding(xxxx.m81436,(Flowable) exp.car)); exp=exp.cdr; cframe=cframe.addBinding(new Binding(xxxx.z181437,(Flowable) exp.car)); exp=exp.cdr;  return cframe; }return KStream.theEmptyStream;
}
}
}
