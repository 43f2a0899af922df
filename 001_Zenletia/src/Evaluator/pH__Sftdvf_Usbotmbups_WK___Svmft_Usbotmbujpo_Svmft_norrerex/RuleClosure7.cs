/*
 * Implements a closure with four rules over parsed expression lists, and the id given at
 * construction picks which one runs. One rule returns its arguments. One passes a single block
 * form to the arrow function. One records each AddHandler statement and drops it from the code.
 * One compares the target language with Vb7Target and either returns the code or hands it to the
 * AddHandler collector. apply runs the chosen rule's matcher, which yields a stream of binding
 * frames, and then evaluates the rule's body in the closure environment extended by a frame.
 * Matchers are chained through continuation objects that carry a numeric label and saved state,
 * and call maps each label back to the next matcher or body here; ifmethod does the same for the
 * two branches of the language check.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
    public class RuleClosure7 : ClosureAtom
    {        
        /// <summary>
        /// Runs one branch of the language check started in CollectBody: label 3545 yields the
        /// bound Code unchanged, and 3546 hands Code to CollectAddHandlersInfoVb7. Any other label
        /// leaves flow null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable flow=null;
            switch (label)
            {
                case    3545:   
                    flow=env.lookupVariable(SymbolCatalog.Code);
                    break;

                case    3546:   
                    // The bound statements become the argument list of CollectAddHandlersInfoVb7,
                    // and its result stream is this branch's result.
                    flow=env.lookupVariable(SymbolCatalog.CollectAddHandlersInfoVb7).apply(env.lookupVariable(SymbolCatalog.Code).cross((InternalFunction) Compound.appendFunc, Compound.nil), null, globals);
                    break;

                
            }
            return flow;
        }

        /// <summary>
        /// Rule 3 pattern: takes the whole argument list with no shape check and binds it to Code,
        /// so it never fails; an empty list binds Code to an empty segment.
        /// </summary>
        public Flowable MatchCollectArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.BindCollectCode(exp, exp, cframe, env, globals) ;
        } 

        public Flowable BindCollectCode(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.Code, new SegmentAtom(exp, Compound.nil)));
        }    
        public Flowable CollectBody(Environment env, Globals globals)
        {
            // Calls IsEqual on the list (TargetLanguage Vb7Target) and flatmaps each comparison
            // result into ifmethod, with 3546 and 3545 as the two branch labels.
            return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.Vb7Target).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3546, 3545, this, env, globals));
        }
        public Flowable MatchAddHandlerArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.MatchAddHandlerSegment(exp, exp, cframe, env, globals) ;
        } 

        /// <summary>
        /// Tries the AddHandler call at each position of the list, left to right. For (a b C c),
        /// where C is the call, Slot1 is empty while a is tried, (a) at b, and (a b) when C
        /// matches, and then Slot2 becomes (c).
        /// </summary>
        public Flowable MatchAddHandlerSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame from before Slot1 is bound is kept, so later positions can rebind Slot1
            // from scratch instead of on top of this binding.
            Frame sframe = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // Slot1 is bound to seg itself, so each setEnd in the loop changes the segment held by
            // this frame, always ending just before the position being tried.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, seg));
            for(
            ; exp!=Compound.nil
            ; exp = exp.cdr,seg.setEnd(exp))
            if((result=this.MatchAddHandlerCall(exp,cframe,env,globals))!=KStream.theEmptyStream)
            return result.interleave(new GenericPromise(this, 7, exp, iseg, sframe, env, globals));
            // Reached only when no position matched. exp is nil here, so this returns the empty
            // stream.
            return this.MatchAddHandlerCall(exp,cframe,env,globals);
        }  

        public Flowable MatchAddHandlerCall(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil){
                // Once the call form matches, label 6 binds whatever follows it in the list to
                // Slot2.
                return this.MatchCallForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }else
                return KStream.theEmptyStream;
        }  

        public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindRestSegment(exp, exp, cframe, env, globals) ;
        } 

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 takes the rest of the list, which may be empty.
            return cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
        }    
        /// <summary>
        /// The full shape matched from here is (CallOperator (IdOperator AddHandlerKeyword)
        /// (ParamOperator E (CallOperator (IdOperator AddressOfKeyword) (ParamOperator (DotOperator
        /// (IdOperator MeKeyword) M))))), binding E to EventKeyword and M to MethodName.
        /// </summary>
        public Flowable MatchCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression fails the match. Otherwise the returned
            // form is cast to Compound and its argument list is matched.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallOperator))!=null)
            return this.MatchCallArgs(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil){
                // Label 5 continues with the remaining arguments, which must be a single param
                // form.
                return this.MatchAddHandlerId(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }else
                return KStream.theEmptyStream;
        }  

        public Flowable MatchCallParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element is required; nil or a longer list fails.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return this.MatchParamForm(exp.car,cframe,env,globals);
            else
            return KStream.theEmptyStream;
        }    
        public Flowable MatchParamForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamOperator))!=null)
            return this.MatchParamArgs(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil){
                // The first argument of the param form is bound to EventKeyword whatever its
                // shape.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.EventKeyword, exp.car));
                exp=exp.cdr;
            }else
                return KStream.theEmptyStream;
            // After it, exactly one element must remain, the AddressOf call.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return this.MatchAddressOfCall(exp.car,cframe,env,globals);
            else
            return KStream.theEmptyStream;
        }    
        public Flowable MatchAddressOfCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallOperator))!=null)
            return this.MatchAddressOfArgs(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchAddressOfArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil){
                // Label 4 requires the rest of the AddressOf call to be a single param form.
                return this.MatchAddressOfId(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }else
                return KStream.theEmptyStream;
        }  

        public Flowable MatchAddressOfParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return this.MatchAddressOfParamForm(exp.car,cframe,env,globals);
            else
            return KStream.theEmptyStream;
        }    
        public Flowable MatchAddressOfParamForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamOperator))!=null)
            return this.MatchAddressOfParamArgs(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchAddressOfParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The param must hold exactly one expression, the dot form.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return this.MatchDotForm(exp.car,cframe,env,globals);
            else
            return KStream.theEmptyStream;
        }    
        public Flowable MatchDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotOperator))!=null)
            return this.MatchDotArgs(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil){
                // The dot form must start with the Me id; label 3 then binds the one remaining
                // element as MethodName.
                return this.MatchMeId(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }else
                return KStream.theEmptyStream;
        }  

        public Flowable BindMethodName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame is returned as the single solution; a dot form with zero or several
            // elements after Me fails.
            if(exp != Compound.nil && exp.cdr == Compound.nil){
                cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodName, exp.car));
                return cframe;
            }else
                return KStream.theEmptyStream;
        }    
        public Flowable MatchMeId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator))!=null)
            return this.MatchMeName(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchMeName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for an id with exactly one element that is equalp to MeKeyword, and
            // adds no binding. The AddressOf and AddHandler id checks below work the same way.
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.MeKeyword))
                return cframe;
            else
            return KStream.theEmptyStream;
        }    
        /// <summary>
        /// First argument of the inner call: an id whose only element is AddressOfKeyword.
        /// </summary>
        public Flowable MatchAddressOfId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator))!=null)
            return this.MatchAddressOfName(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchAddressOfName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.AddressOfKeyword))
                return cframe;
            else
            return KStream.theEmptyStream;
        }    
        /// <summary>
        /// First argument of the outer call: an id whose only element is AddHandlerKeyword.
        /// </summary>
        public Flowable MatchAddHandlerId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdOperator))!=null)
            return this.MatchAddHandlerName(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchAddHandlerName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.AddHandlerKeyword))
                return cframe;
            else
            return KStream.theEmptyStream;
        }    

        /// <summary>
        /// Runs once per frame of a matched AddHandler statement and grows the recorded list by one
        /// pair for each statement.
        /// </summary>
        public Flowable AddHandlerBody(Environment env, Globals globals)
        {
            // AddHandlersInfo is set to the result of Segment applied to its old contents followed
            // by an Epair of MethodName and EventKeyword.
            env.setVariable(SymbolCatalog.AddHandlersInfo, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AddHandlersInfo).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.MethodName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.EventKeyword).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            // Slot1 followed by Slot2 is the statements before and after the matched call, so the
            // AddHandler statement itself is left out of what CollectAddHandlersInfoVb7 receives.
            return env.lookupVariable(SymbolCatalog.CollectAddHandlersInfoVb7).apply(env.lookupVariable(SymbolCatalog.Slot1).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross((InternalFunction) Compound.appendFunc, Compound.nil)), null, globals);
        }    
        /// <summary>
        /// Rule 1 pattern: binds the whole argument list to Code and cannot fail, so CodeBody gives
        /// the arguments back as a segment.
        /// </summary>
        public Flowable MatchCodeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.BindCode(exp, exp, cframe, env, globals) ;
        } 

        public Flowable BindCode(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.Code, new SegmentAtom(exp, Compound.nil)));;
        }    
        public Flowable CodeBody(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Code);
        }    
        /// <summary>
        /// Rule 0 pattern: exactly one argument, which must be a form whose functor is BlockMarker.
        /// </summary>
        public Flowable MatchBlockArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return this.MatchBlock(exp.car,cframe,env,globals);
            else
            return KStream.theEmptyStream;
        }    
        public Flowable MatchBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result= null;
            result=this.MatchBlockForm(exp,cframe,env,globals);
            // Label 0 binds the whole block form, not only its statements, to Block in each frame
            // the form match yields.
            return result.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
        }    
        public Flowable BindBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Block, exp));
            return cframe;
        }    
        public Flowable MatchBlockForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.BlockMarker))!=null)
            return this.MatchBlockStatements(((Compound)exp).cdr,cframe,env,globals); else
            return KStream.theEmptyStream;
        }

        public Flowable MatchBlockStatements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindStatements(exp, exp, cframe, env, globals) ;
        } 

        public Flowable BindStatements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Statement gets the block's arguments as a segment, so once the functor check passes
            // this step cannot fail.
            return cframe.addBinding(new Binding(SymbolCatalog.Statement, new SegmentAtom(exp, Compound.nil)));;
        }    
        public Flowable BlockBody(Environment env, Globals globals)
        {
            // Passes the bound block as the single argument of ArrowSymbol.
            return env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.Block).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
        }    
           
        /// <summary>
        /// Labels 0 and 3 to 6 receive a frame as arg and resume matching with state holding the
        /// remaining expression, environment and globals. Label 7 resumes the segment scan. Labels
        /// 1, 2, 8 and 9 take a frame from arg.getHead, extend the closure environment with it and
        /// run the body of rules 0, 1, 2 and 3.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable flow=null;
                switch (label)
                {

                    case    0:      
                        flow=this.BindBlock((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                        break;

                    case    1:      
                        // env here is the closure's captured environment from the base class, not
                        // a parameter; for these labels state[0] holds only globals.
                        InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                        flow=this.BlockBody(InternalFunction.addjoinresult,(Globals)state[0]);
                        break;

                    case    2:      
                        InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                        flow=this.CodeBody(InternalFunction.addjoinresult,(Globals)state[0]);
                        break;

                    case    3:      
                        flow=this.BindMethodName((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                        break;

                    case    4:      
                        flow=this.MatchAddressOfParam((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                        break;

                    case    5:      
                        flow=this.MatchCallParam((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                        break;

                    case    6:      
                        flow=this.BindRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                        break;

                    case    7:      
                        // state holds the position that matched, the segment start and the frame
                        // saved before Slot1, so the scan restarts one element past that position.
                        flow=this.MatchAddHandlerSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                        break;

                    case    8:      
                        InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                        flow=this.AddHandlerBody(InternalFunction.addjoinresult,(Globals)state[0]);
                        break;

                    case    9:      
                        InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                        flow=this.CollectBody(InternalFunction.addjoinresult,(Globals)state[0]);
                        break;

                }
            return flow;
        }

            /// <summary>
            /// Selects which of the four rules apply runs; set only by the constructor.
            /// </summary>
            private int closureid=0;

            /// <summary>
            /// Only env is kept, by the base class; globals is not stored, and apply and call
            /// receive it on each call.
            /// </summary>
            public RuleClosure7(int cid,Environment env, Globals globals) : base(env)
            {
                this.closureid=cid;
            }

            /// <summary>
            /// When exp is anything but CallXOperator, only the head frame of the match is used and
            /// the body runs once. With CallXOperator every frame is flatmapped through a
            /// continuation (labels 9, 8, 2, 1), so all solutions come back as a stream.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                Flowable flow=  null;
                Flowable match=  null;
                switch (this.closureid)
                {
                    case    3:
                        match=MatchCollectArgs(args,env,globals);
                        if(match!=KStream.theEmptyStream)
                        if(exp!=SymbolCatalog.CallXOperator)
                        { flow = this.CollectBody(env.adjoin((Frame)match.getHead()),globals); }
                        else
                        { 
							flow = match.flatmap(new GenericInternalFunction(this, 9, globals));
                        }
                        break;

                    case    2:
                        match=MatchAddHandlerArgs(args,env,globals);
                        if(match!=KStream.theEmptyStream)
                        if(exp!=SymbolCatalog.CallXOperator)
                        { flow = AddHandlerBody(env.adjoin((Frame)match.getHead()),globals); }
                        else
                        { 
							flow = match.flatmap(new GenericInternalFunction(this, 8, globals));
                        }
                        break;

                    case    1:
                        match=MatchCodeArgs(args,env,globals);
                        if(match!=KStream.theEmptyStream)
                        if(exp!=SymbolCatalog.CallXOperator)
                        { flow = this.CodeBody(env.adjoin((Frame)match.getHead()),globals); }
                        else
                        { 
							flow = match.flatmap(new GenericInternalFunction(this, 2, globals));
                        }
                        break;

                    case    0:
                        match=MatchBlockArgs(args,env,globals);
                        if(match!=KStream.theEmptyStream)
                        if(exp!=SymbolCatalog.CallXOperator)
                        { flow = this.BlockBody(env.adjoin((Frame)match.getHead()),globals); }
                        else
                        { 
							flow = match.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                        break;

                }
                // With no match, CallXOperator gets the empty stream and a SymbolAtom exp is
                // returned as the result. Anything else raises UnknownErrorException with exp's
                // text, or "Out of the language" when exp is null.
                if(match==KStream.theEmptyStream)
                if (exp==SymbolCatalog.CallXOperator) 
                {flow= KStream.theEmptyStream;}
                else if (exp is SymbolAtom) 
                {flow= exp;} 
                else 
                {throw new UnknownErrorException( (exp==null)?"Out of the language":exp.ToString() );}
                return flow;
            }

    }
}
