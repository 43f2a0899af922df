/*
 * Produces a fixed result for any matched expression, after running one call chain only for its
 * effects. apply binds the arguments into the closure's environment, and evaluateRules tries the
 * first rule, whose matcher places no condition on the expression. The default rule and the
 * Globals.FALSE branch are reached only when that matcher's result equals the empty stream.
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
public class java_awt_color_CMMException:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public java_awt_color_CMMException(Environment env):base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals){
    Environment env=null;
    env=MUtils.mmpat(xxxx.z181419,args,this.env);
    return evaluateRules(env,globals);
    }
    public Flowable evaluateRules(Environment env, Globals globals){ 
        Sexp obj=env.lookupVariable(xxxx.z181419).getHead();
        Flowable result=null;
        Frame cframe=PairFrame.nil;
        if((result=matchFirstRule(obj,PairFrame.nil, env,globals))!=KStream.theEmptyStream)
        {
        env=env.adjoin((Frame) result.getHead());
        return applyFirstRule(env, globals);
        }
        else if((result=matchDefaultRule(obj,PairFrame.nil, env,globals))!=KStream.theEmptyStream)
        {
        env=env.adjoin((Frame) result.getHead());
        return Compound.nil;
        }
        else
        return Globals.FALSE;
        }
public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env,Globals globals)
{ return cframe;
}
public Flowable applyFirstRule(Environment env, Globals globals){ 
        // The result of this chain is discarded; forceAllSolutions runs it to completion before
        // the return value is built. Its innermost list holds the m81426 value and the constants
        // z181427 and m14476.
        env.lookupVariable(xxxx.m81424).apply(env.lookupVariable(xxxx.z181425).apply(env.lookupVariable(xxxx.m81426).cross(Compound.consFunc,((Sexp) xxxxx.z181427).cross(Compound.consFunc,((Sexp) xxxxx.m14476).cross(Compound.consFunc,Compound.nil))),null, globals).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
        // The returned value is m81428 applied to a two-element list: z181429's result on the
        // constant m132, then the constant z114477.
        return env.lookupVariable(xxxx.m81428).apply(env.lookupVariable(xxxx.z181429).apply(((Sexp) xxxxx.m132).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,((Sexp) xxxxx.z114477).cross(Compound.consFunc,Compound.nil)),null, globals);
        }
/// <summary>
/// Returns the given frame unchanged, so the first rule adds no bindings.
/// </summary>
public Flowable matchFirstRule(Sexp expr, Frame cframe, Environment env,Globals globals)
{ return cframe;
}
}
}
