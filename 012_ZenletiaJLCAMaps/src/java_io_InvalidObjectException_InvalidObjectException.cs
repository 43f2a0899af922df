/*
 * A closure atom that matches a call headed by xxxx.z120477 with exactly two arguments and
 * otherwise drops to a fallback matcher. apply binds the arguments under xxxx.m20458 via
 * MUtils.mmpat. Evaluate reads them back, tries MatchConstructorCall and then MatchFallback, and
 * returns Globals.FALSE if neither yields a frame.
 */
namespace Zenletia.JLCA.Maps {
using Zenletia.JLCA;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;






public class java_io_InvalidObjectException_InvalidObjectException : ClosureAtom

{

    public java_io_InvalidObjectException_InvalidObjectException(Environment env) : 
            base(env) {
        }

    public override    Flowable apply(Compound args, Flowable exp, Globals globals){
        Environment env = null;

         
        env = MUtils.mmpat(xxxx.m20458, args, this.env);
        return Evaluate(env, globals);


    }


    public  Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)    {
        return cframe;

    }


    /// <summary>
    /// A null from wfeFunctorCheckExpression means the head is not xxxx.z120477, so the empty
    /// stream is returned. Otherwise the arguments after the functor are checked by
    /// BindTwoArguments.
    /// </summary>
    public  Flowable MatchConstructorCall(Sexp exp, Frame cframe, Environment env, Globals globals)    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120477)) != null)
            return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;

    }


    /// <summary>
    /// For (a b), binds z120471 to a and z120529 to b. Any length other than 2 returns
    /// KStream.theEmptyStream, so this branch is rejected.
    /// </summary>
    public  Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)    {
        if (exp.Length() == 2){
            cframe = cframe.addBinding(new Binding(xxxx.z120471, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(xxxx.z120529, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
            return KStream.theEmptyStream;

    }


    public Flowable Evaluate(Environment env, Globals globals){

        var expr = (env.lookupVariable(xxxx.m20458)).getHead();
        Flowable tmpVar = null;



        if ((object) (tmpVar =  MatchConstructorCall(expr, PairFrame.nil,env,globals)) != (object) KStream.theEmptyStream) {
            env = env.adjoin((Frame) tmpVar.getHead());

            // The value under z120529 passes through m20488 and then m20528. That result is paired
            // after the result of z120527 called with no arguments, and the pair goes through
            // m20526 and finally z120525.
            return env.lookupVariable(xxxx.z120525).apply(env.lookupVariable(xxxx.m20526).apply(env.lookupVariable(xxxx.z120527).apply(Compound.nil, null, globals).cross(Compound.consFunc,  env.lookupVariable(xxxx.m20528).apply(env.lookupVariable(xxxx.m20488).apply(env.lookupVariable(xxxx.z120529).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,  Compound.nil), null, globals).cross(Compound.consFunc,  Compound.nil)), null, globals).cross(Compound.consFunc,  Compound.nil), null, globals);




        }else


            if ((tmpVar =  MatchFallback(expr, PairFrame.nil,env,globals)) != KStream.theEmptyStream)
                {
            env = env.adjoin((Frame) tmpVar.getHead());
        }

        else
            return Globals.FALSE;

        // Returned only after the fallback frame has been adjoined; no function is called on this
        // path.
        return Compound.nil;
    }
}






/************** END CLASS **************/




}
