/*
 * Implements a closure whose behavior is set by the id given to its constructor: apply dispatches
 * on closureid to one of four argument patterns, each of which builds a binding frame from the
 * call arguments. A pattern yields either a frame or KStream.theEmptyStream. On a frame, the
 * closure's environment is extended with it and an action body runs there, looking bound names up
 * by symbol. For ids 0 to 2, when the caller passes MigrationSymbols.CallXOperator, the body is
 * deferred through flatmap, and the GenericInternalFunction it builds calls back into call with a
 * label naming the step to run. A failed match falls back to an empty stream, the expression
 * itself when it is a symbol, or an UnknownErrorException.
 */
namespace Zenletia.JLCA.ClosureAtoms
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;

    public class QueryClosure5 : ClosureAtom
    {
        
        
        /// <summary>
        /// Used by id 3: applies the procedure bound to CrsSupportGetSupportClassName to a
        /// one-element list holding the value bound to RsSupport, and returns that stream unforced.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals)
        {
            return
                env.lookupVariable(MigrationSymbols.CrsSupportGetSupportClassName).apply(env.lookupVariable(MigrationSymbols.RsSupport).cross(Compound.consFunc, Compound.nil), null, globals);
         }
        /// <summary>
        /// Used by id 2: nil or two or more arguments give the empty stream before any binding is
        /// tried; the lone argument is then matched by BindFunctorExpression starting from an empty
        /// frame.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if((exp != Compound.nil) &&  (exp.cdr == Compound.nil))
                return BindFunctorExpression(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr,
            // the operands after the Epair functor, goes on to be bound; null gives the empty
            // stream.
            if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) return BindFirstTwoArgs(((Compound)exp).cdr, cframe, env, globals); else  return  KStream.theEmptyStream;
        }
        public Flowable BindFirstTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required: (7 "x") binds Num to 7 and Message to "x", while
            // one or three operands give the empty stream. The frame itself is returned as the
            // Flowable, so callers read it back with getHead.
            if(exp.Length() == 2)
            {
                // The result of addBinding is kept so the Message binding builds on the frame
                // holding Num.
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Num, exp.car));
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Message, exp.car));
                return cframe;
            }else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Used by id 2 and label 3; it differs from ApplyQueryAndForce only in passing the literal
        /// DefaultInOrOutFlag instead of a bound InOrOutFlag.
        /// </summary>
        public Flowable ApplyAndForceSolutions(Environment env, Globals globals)
        {
            // Builds the list (RsSupport value, Num value, default flag), applies LogAddSupport to
            // it, wraps that result in a one-element list and applies the procedure theexecuting
            // returns for an AddLogInstruction compound under StatementsControl; forceAllSolutions
            // drives it for its effect and its value is dropped.
            MUtils.theexecuting(new Compound(MigrationSymbols.AddLogInstruction, Compound.nil), env.lookupVariable(MigrationSymbols.StatementsControl)).
                                  apply(env.lookupVariable(MigrationSymbols.LogAddSupport).apply(env.lookupVariable(MigrationSymbols.RsSupport).cross (Compound.consFunc,
                                                                                 env.lookupVariable(MigrationSymbols.Num).cross(Compound.consFunc,
                                                     (((Sexp)Literals.DefaultInOrOutFlag).cross(Compound.consFunc, Compound.nil)))), 
                                            null, globals).cross(Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
            // TempBlock is applied to no arguments only after the logging stream has been forced,
            // and its stream is the result.
            return env.lookupVariable(MigrationSymbols.TempBlock).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Used by id 1, whose arguments have the shape (Epair num message) flag: for ((Epair 5 m)
        /// in) the first argument binds Num=5 and Message=m, then label 1 binds the tail (in) for
        /// each resulting frame, giving InOrOutFlag=in. Nil arguments give the empty stream.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp,Environment env, Globals globals)
        { 
            Frame cframe = PairFrame.nil;
            if(exp != Compound.nil)
            {
                Flowable eframe =  BindFunctorFrame(exp.car, cframe, env, globals);
                // The state array holds the tail, env and globals in the order call casts them
                // under label 1, so the two must stay in step.
                return eframe.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }else
                return KStream.theEmptyStream;
        }

        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The tail must hold exactly one element: (in) binds InOrOutFlag to in, while () or
            // (in out) give the empty stream.
            if((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.InOrOutFlag, exp.car));
                return cframe;
            }else   
                return KStream.theEmptyStream;
        }
        public Flowable BindFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same Epair check as BindFunctorExpression, routing the operands to BindPairFrame.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)  return BindPairFrame(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same two-operand rule and Num/Message bindings as BindFirstTwoArgs.
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Num, exp.car));
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Message, exp.car));
                return cframe;
            }else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Used by id 1 and label 2; same logging sequence as ApplyAndForceSolutions, but the third
        /// list element is the bound InOrOutFlag value, so the frame must carry that binding.
        /// </summary>
        public Flowable ApplyQueryAndForce(Environment env, Globals globals)
        {
            MUtils.theexecuting(new Compound(MigrationSymbols.AddLogInstruction, Compound.nil), env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.LogAddSupport).apply(env.lookupVariable(MigrationSymbols.RsSupport).cross (Compound.consFunc, env.lookupVariable(MigrationSymbols.Num).cross(Compound.consFunc,
                                                    env.lookupVariable(MigrationSymbols.InOrOutFlag).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.TempBlock).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Used by id 0: any argument list, nil included, is accepted and bound, starting from an
        /// empty frame.
        /// </summary>
        public Flowable EvaluateWithEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The whole argument list becomes one SegmentAtom with nil as its second part, so (a b
            // c) is bound to Anything as a single segment.
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Anything, new SegmentAtom(exp, Compound.nil))) ;
        }
        /// <summary>
        /// Used by id 0 and label 0: forces WriteDebug applied to the one-element list
        /// (DebugMessage) for its effect, then returns TempBlock applied to no arguments.
        /// </summary>
        public Flowable ForceAllSolutionsOnly(Environment env, Globals globals)
        {
            env.lookupVariable(MigrationSymbols.WriteDebug).apply(((Sexp)Literals.DebugMessage).cross(Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.TempBlock).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects built in this class: label
        /// picks the step and state is the object array given when each was built.
        /// </summary>
        public  override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable res = null;
            
            switch(label)
            {
                case 0:
                    // Here arg is a stream whose head is the frame; the captured env is extended
                    // with it and stored in the shared InternalFunction.addjoinresult before the
                    // body reads it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = ForceAllSolutionsOnly(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    // Label 1 receives the frame itself as arg, and state holds the tail,
                    // environment and globals from EvaluateSequence.
                    res = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                
                    res = ApplyQueryAndForce(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                
                    res = ApplyAndForceSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return res;
        }
        /// <summary>
        /// Selects which argument pattern apply uses; set only by the constructor.
        /// </summary>
        private int closureid = 0;
      
       
        /// <summary>
        /// The environment goes to the base ClosureAtom, which supplies the env read in apply and
        /// call.
        /// </summary>
        public QueryClosure5(int cid, Environment env, Globals globals):base(env){closureid = cid;}
        
        
        
        /// <summary>
        /// exp is compared by reference with CallXOperator to choose between running the body now
        /// and returning a deferred flatmap.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable match = null;
            Flowable solution = null;
            switch(closureid)
            {
                // Id 3 takes no arguments, so any argument makes the match fail; its body runs
                // directly even under CallXOperator.
                case 3:
                    if(args == Compound.nil)
                    {
                        solution = PairFrame.nil;
                        match = EvaluateQuery(env.adjoin((Frame)solution.getHead()), globals);
                    }
                    else
                        solution = KStream.theEmptyStream;
                    break;
                case 2:
                    solution = EvaluateSingle(args, env, globals);
                    // Without CallXOperator only the first frame's environment runs the body,
                    // eagerly; with it, label 3 runs the body for each frame as the stream is
                    // consumed.
                    if(solution != KStream.theEmptyStream)
                        if((object)exp != (object)MigrationSymbols.CallXOperator)
                            match = ApplyAndForceSolutions(env.adjoin((Frame)solution.getHead()), globals);
                        else
                            match = solution.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                    break;
                case 1:
                    solution = EvaluateSequence(args,env, globals);
                    if(solution != KStream.theEmptyStream)
                        if((object)exp != (object)MigrationSymbols.CallXOperator)
                            match = ApplyQueryAndForce(env.adjoin((Frame)solution.getHead()), globals);
                        else
                            match = solution.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                    break;
                case 0:
                    solution = EvaluateWithEmptyFrame(args, env, globals);
                    if(solution != KStream.theEmptyStream)
                        if((object)exp != (object)MigrationSymbols.CallXOperator)
                            match = ForceAllSolutionsOnly(env.adjoin((Frame)solution.getHead()), globals);
                        else
                            match = solution.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                    break;
            }
            // On a failed match, CallXOperator gets the empty stream, a symbol expression is
            // returned unchanged, and anything else raises UnknownErrorException carrying its
            // text, or "Out of the language" when exp is null.
            if(solution == KStream.theEmptyStream)
            {
                if ((object) exp == (object) MigrationSymbols.CallXOperator)
                    match = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        match = exp;
                    else
                        throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
            }
            return match;
        }
    }
}
