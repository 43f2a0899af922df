/*
 * Three closure atoms that each take an argument list, bind it in their captured environment and
 * choose a branch based on its shape. In every class, apply hands the arguments to MUtils.mmpat
 * under xxxx.m20458, and Evaluate then reads that binding's head back as the expression to match.
 * Evaluate tries its matcher methods in a fixed order. Each matcher returns either a Frame of
 * bindings or KStream.theEmptyStream, and the first non-empty result is adjoined to the
 * environment before the branch body looks up and calls functions from it. If no matcher gives a
 * frame, Evaluate returns Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps {


using Zenletia.JLCA;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;







    public class java_io_IOException : ClosureAtom
    {
        public java_io_IOException(Environment env) : 
            base(env) {
        }
        /// <summary>
        /// The call environment is derived from the captured this.env with args bound under
        /// xxxx.m20458. Evaluate looks that name up, so this binding must happen before Evaluate
        /// runs.
        /// </summary>
        public override    Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment env = null;


            env = MUtils.mmpat(xxxx.m20458, args, this.env);
            return Evaluate(env, globals);
        }

       /// <summary>
       /// Accepts any expression and returns the frame it was given, PairFrame.nil from Evaluate,
       /// without adding bindings.
       /// </summary>
       public  Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)    {
            return cframe;
        }


        public  Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)    {
            return cframe;
        }


        public Flowable Evaluate(Environment env, Globals globals){

            var expr = (env.lookupVariable(xxxx.m20458)).getHead();
            Flowable tmpVar = null;



            // MatchAny is tried first. On a match, the function bound to xxxx.m20462 is called
            // with a one-element argument list built by crossing xxxxx.z121711 with
            // Compound.consFunc onto Compound.nil.
            if ((object) (tmpVar = MatchAny(expr, PairFrame.nil,env,globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) tmpVar.getHead());

                return env.lookupVariable(xxxx.m20462).apply(((Sexp)xxxxx.z121711).cross(Compound.consFunc, Compound.nil), null, globals);


            }else


            if ((tmpVar = MatchFallback(expr, PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) tmpVar.getHead());
            }

            else
                return Globals.FALSE;

            // Reached when the fallback branch has adjoined its frame; that branch calls nothing
            // and yields the empty list.
            return Compound.nil;

        }




    }


    public class java_io_IOException_IOException : ClosureAtom
    {
        public java_io_IOException_IOException(Environment env) : 
            base(env) {
        }

        public override    Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment env = null;

            env = MUtils.mmpat(xxxx.m20458, args, this.env);
            return Evaluate(env, globals);


        }


        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is headed by xxxx.z120477. On success,
        /// the cdr of the returned compound, the arguments after the functor, goes to
        /// BindOneArgument.
        /// </summary>
        public  Flowable MatchOneArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)    {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120477)) != null)
                return BindOneArgument(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }


        /// <summary>
        /// Accepts exactly one argument: for (a), exp is non-nil and exp.cdr is nil, so z120471 is
        /// bound to a. Both () and (a b) give the empty stream.
        /// </summary>
        public  Flowable BindOneArgument(Compound exp, Frame cframe, Environment env, Globals globals)    {
            if (exp != Compound.nil && exp.cdr == Compound.nil){
                cframe = cframe.addBinding(new Binding(xxxx.z120471, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;

        }


        public  Flowable MatchTwoArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)    {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120477)) != null)
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }


        /// <summary>
        /// Length() must be exactly 2. For (a b), z120471 is bound to a and z120529 to b in that
        /// order, and the extended frame is returned.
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





            // Branch order sets precedence: the two-argument form, then the one-argument form,
            // then MatchAny, which takes whatever is left.
            if ((object) (tmpVar = MatchTwoArgumentCall(expr, PairFrame.nil,env,globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) tmpVar.getHead());

                // Reading inside out: the value bound to z120529 is passed to m20488, and that
                // result to m20528. The m20528 result is paired after the result of calling
                // z120527 with no arguments. That list goes to m20526, whose result is the single
                // argument to z120525.
                return env.lookupVariable(xxxx.z120525).apply(env.lookupVariable(xxxx.m20526).apply(env.lookupVariable(xxxx.z120527).apply(Compound.nil, null, globals).cross(Compound.consFunc,  env.lookupVariable(xxxx.m20528).apply(env.lookupVariable(xxxx.m20488).apply(env.lookupVariable(xxxx.z120529).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,  Compound.nil), null, globals).cross(Compound.consFunc,  Compound.nil)), null, globals).cross(Compound.consFunc,  Compound.nil), null, globals);




            }else



            if ((object) (tmpVar = MatchOneArgumentCall(expr, PairFrame.nil,env,globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) tmpVar.getHead());

                // Same chain as the two-argument branch, except m20528 is called with Compound.nil
                // instead of a value derived from z120529.
                return env.lookupVariable(xxxx.z120525).apply(env.lookupVariable(xxxx.m20526).apply(env.lookupVariable(xxxx.z120527).apply(Compound.nil, null, globals).cross(Compound.consFunc,  env.lookupVariable(xxxx.m20528).apply(Compound.nil, null, globals).cross(Compound.consFunc,  Compound.nil)), null, globals).cross(Compound.consFunc,  Compound.nil), null, globals);




            }else



            if ((object) (tmpVar =  MatchAny(expr, PairFrame.nil,env,globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) tmpVar.getHead());
            }

            else
                return Globals.FALSE;

            // Returned after MatchAny's frame has been adjoined; this branch performs no call.
            return Compound.nil;

        }


        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals){
            return cframe;
        }


    }


    public class java_io_LineNumberInputStream : ClosureAtom
    {
        public java_io_LineNumberInputStream(Environment env) : 
            base(env) {
        }


        public override    Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment env = null;



            env = MUtils.mmpat(xxxx.m20458, args, this.env);
            return Evaluate(env, globals);


        }

        public  Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)    {
            return cframe;

        }

        public  Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)    {
            return cframe;

        }


        /// <summary>
        /// Same dispatch shape as the first class: MatchAny first, then MatchFallback, then
        /// Globals.FALSE.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals){

            var expr = (env.lookupVariable(xxxx.m20458)).getHead();
            Flowable tmpVar = null;



            if ((object) (tmpVar =  MatchAny(expr, PairFrame.nil,env,globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) tmpVar.getHead());

                // On a match, the function bound to xxxx.m20462 receives a one-element list
                // holding xxxxx.z120463.
                return env.lookupVariable(xxxx.m20462).apply(((Sexp)xxxxx.z120463).cross(Compound.consFunc, Compound.nil), null, globals);



            }else


            if ((object) (tmpVar =  MatchFallback(expr, PairFrame.nil,env,globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) tmpVar.getHead());
            }

            else
                return Globals.FALSE;

            // Result of the fallback branch, which only adjoins its frame.
            return Compound.nil;
        }






    }


/************** END CLASS **************/



}
