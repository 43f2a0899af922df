using System;
using Zenletia.Kablok.Runtime.evaluator;       
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
    public class MatchClosure2 : ClosureAtom
    {
        /// <summary>
        /// This method calculates the label part of the first if function.
        /// </summary>
        /// <param name="label">The label value</param>
        /// <param name="env">The environment to apply the evaluation rules.</param>
        /// <param name="globals">The globals to apply the evaluation rules.</param>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable retval = null;
            // Both labels append the same Dot and ClassKeyword items after a name built from
            // LeftSide. In 1701, the callable returned for AppendNames is applied with no
            // arguments before appending. In 1702, the CompleteName result is used directly. Any
            // other label returns null.
            switch(label)
            {
                case 1701:
                    retval = (Flowable)(env.lookupVariable(SymbolCatalog.StringAppend).apply(Kablok.Runtime.matcher.MUtils.theexecuting((Compound)new Compound(SymbolCatalog.AppendNames,Compound.nil),env.lookupVariable(SymbolCatalog.LeftSide)).apply(Compound.nil,null,globals).cross(Compound.consFunc,InteropConstants.Dot.cross(Compound.consFunc,InteropConstants.ClassKeyword.cross(Compound.consFunc,Compound.nil))),null,globals));
                    break;

                case 1702:
                    retval = (Flowable)(env.lookupVariable(SymbolCatalog.StringAppend).apply(Kablok.Runtime.matcher.MUtils.theexecuting((Compound)new Compound(SymbolCatalog.CompleteName,Compound.nil),env.lookupVariable(SymbolCatalog.LeftSide)).cross(Compound.consFunc,InteropConstants.Dot.cross(Compound.consFunc,InteropConstants.ClassKeyword.cross(Compound.consFunc,Compound.nil))),null,globals));
                    break;

            }
            return retval;        
        }

        
        /// <summary>
        /// Binds the single argument as the classification.
        /// </summary>
        /// <param name="exp">The expression to evaluate.</param>
        /// <param name="env">The environment to apply the evaluation rules.</param>
        /// <param name="globals">The globals to apply the evaluation rules.</param>
        public Flowable MatchClassificationArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            
            // Exactly one argument is accepted. A nil list or two or more arguments give the empty
            // stream, which apply treats as a failed match.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Classification, (Flowable)exp.car));
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        

        
        /// <param name="env">The environment to apply the evaluation rules.</param>
        /// <param name="globals">The globals to apply the evaluation rules.</param>
        public Flowable SetContextClassification(Environment env, Globals globals)
        
            
            {                
                // Copies the Classification bound by MatchClassificationArgument into
                // ContextClassification.
                return (Flowable) (env.setVariable(SymbolCatalog.ContextClassification, env.lookupVariable(SymbolCatalog.Classification)));
            }
            

        
        /// <param name="env">The environment to apply the evaluation rules.</param>
        /// <param name="globals">The globals to apply the evaluation rules.</param>
        public Flowable BuildDollarDotCall(Environment env, Globals globals)
        
            
            {                
                
            // LeftSide is passed to DollarDot followed by ClassKeyword, as a two-element argument
            // list.
            return (Flowable) ((Flowable)(env.lookupVariable(SymbolCatalog.DollarDot).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc,InteropConstants.ClassKeyword.cross(Compound.consFunc,Compound.nil)),null,globals)));
            }
            

        /// <summary>
        /// Returns TRUE only when the head of LeftSide is a primitive type or an array. MatchAny
        /// always succeeds, so every other expression yields FALSE. The first frame of a match is
        /// adjoined to the local env only, because reassigning the parameter has no effect on the
        /// caller.
        /// </summary>
        public Flowable CheckLeftSideType(Environment env, Globals globals)
        
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
            Flowable out7 = null;
            
            Frame cframe3 = PairFrame.nil;
            
            {
                
                // The primitive-or-array test must run before MatchAny. MatchAny never fails, so
                // testing it first would always give FALSE.
                if ((out7 = MatchTypeOrArray((Sexp) expr, (Frame) cframe3, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)out7.getHead()));
                    return Globals.TRUE;
                    
                    
                }
                
                
                if ((out7 = MatchAny((Sexp) expr, (Frame) cframe3, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)out7.getHead()));
                    return Globals.FALSE;
                    
                    
                }
                
                return Globals.FALSE;
                
            }
        }
/// <summary>
/// The parallel sub evaluation method using flatmap method.
/// </summary>

        public Flowable ClassifyLeftSide(Environment env, Globals globals)
        
        {
                // The flatmap goes to ifmethod with label 1702 or 1701, depending on the result of
                // CheckLeftSideType.
                return (Flowable) CheckLeftSideType( env, globals).flatmap(
                new ifinternalfunction(1702,1701,this,env,globals));
        }
        
        
        /// <summary>
        /// Matches any expression and adds no bindings, so the frame it receives is returned as it
        /// is.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        
        {
            
            
            return (Flowable) (cframe);
        }
/// <summary>
/// Binds the single argument as the name.
/// </summary>
/// <param name="exp">The Expression</param>
/// <param name="env">The environment to apply the evaluation rules.</param>
/// <param name="globals">The globals to apply the evaluation rules.</param>
        public Flowable MatchNameArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // Exactly one argument is accepted, as in MatchClassificationArgument. A nil list or
            // extra arguments make the match fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }

/// <param name="env">The environment to apply the evaluation rules.</param>
/// <param name="globals">The globals to apply the evaluation rules.</param>
        public Flowable CorrectGeneralName(Environment env, Globals globals)
        {
            // The bound Name is passed to GeneralNameCorrection as its only argument, wrapped in a
            // one-element list.
            return (Flowable)(env.lookupVariable(SymbolCatalog.GeneralNameCorrection).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc,Compound.nil),null,globals));
        }
        
        /// <summary>
        /// The primitive-type result comes first. The array match is wrapped in a promise with
        /// label 0, so it runs only when the interleaved stream is forced, through call and then
        /// DelayedMatchArray. cframe2 holds the frame as it was passed in.
        /// </summary>
        public Flowable MatchTypeOrArray(Sexp exp, Frame cframe, Environment env, Globals globals)
        
        {                
                Frame cframe2 = cframe;
                Flowable out1 = null;
                
                out1 = MatchPrimitiveType((Sexp) exp, (Frame) cframe, env, globals);
                return
            out1.interleave(new GenericPromise(this,0
                ,new object[] { exp,cframe2,env,globals }
            ));
        }
        
        public Flowable DelayedMatchArray(Sexp exp, Frame cframe, Environment env, Globals globals)
        
        {
            
             return MatchArrayFunctor((Sexp)exp,(Frame)cframe,env,globals);
        }
        
        
/// <param name="exp">The Expression</param>
/// <param name="cframe">The Frame to evaluate.</param>
/// <param name="env">The environment to apply the evaluation rules.</param>
/// <param name="globals">The globals to apply the evaluation rules.</param>
        public Flowable MatchPrimitiveType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // When exp is a primitive type, the match succeeds without adding bindings, so cframe
            // is returned unchanged.
            if (!AMHelper.isType(SymbolCatalog.VjPrimitiveType, exp, env, globals))
                return KStream.theEmptyStream;
            
            return cframe;
        }
        
        
        /// <summary>
        /// The functor check returns null unless exp has the DollarArray functor. Otherwise exp is
        /// replaced by the checked expression, and its arguments, without the functor, are passed
        /// on.
        /// </summary>
        public Flowable MatchArrayFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarArray)) != null)
                return MatchArrayArguments(((Compound)exp).cdr ,cframe, env, globals);
            
            return KStream.theEmptyStream;
        }
        
/// <param name="exp">The Expression</param>
/// <param name="cframe">The Frame to evaluate.</param>
/// <param name="env">The environment to apply the evaluation rules.</param>
/// <param name="globals">The globals to apply the evaluation rules.</param>
        public Flowable MatchArrayArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An array needs exactly two arguments: the element type, bound to AType, and the
            // dimensions, bound to Dimensions. Any other count gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.AType, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Dimensions, (Flowable)exp.car));
                exp = exp.cdr;					
                
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <param name="label">Label to apply in the operation.</param>
        /// <param name="state">Array of objects.</param>
        /// <param name="arg">Sexp object.</param>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            
            Flowable retval = null;
            switch(label)
            {
                // Label 0 is the only label used here. It is the deferred array match queued by
                // MatchTypeOrArray. Any other label returns null.
                case 0: retval = (Flowable)this.DelayedMatchArray((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
            }
            return retval;
        }

        /// <summary>
        /// Selects the branch in apply. A value outside 0 to 3 makes apply return null.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// The closure constructor.
        /// </summary>
        /// <param name="cid">Closure id.</param>
        /// <param name="env">The Environment.</param>
        /// <param name="globals">The Globals.</param>
        public MatchClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }// end-constructor
        
        /// <summary>
        /// The IfAble closure apply method.
        /// </summary>
        /// <param name="args">The Compound operator arguments.</param>
        /// <param name="exp">The required expression.</param>
        /// <param name="globals">The Globals.</param>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable f = null;
            // Dispatches on the id given at construction. Ids 0 and 3 need exactly one argument;
            // ids 1 and 2 need none. Any other id leaves both f and retval null, so null is
            // returned.
            switch(this.closureid)
            {
                case 0:	f =  MatchNameArgument(args, env, globals);

							if (f != KStream.theEmptyStream)
								retval = CorrectGeneralName(env.adjoin((Frame) f.getHead()), globals);
							break;
						
                // Any argument makes the match fail, and control falls through to the empty-stream
                // handling below.
                case 1:	if (args == Compound.nil)
							{
								f = PairFrame.nil ;
								
								retval = ClassifyLeftSide(env.adjoin((Frame) f.getHead()), globals);
							}
							else
								f = KStream.theEmptyStream;
							break;

                case 2: if (args == Compound.nil)
							{
								f = PairFrame.nil ;
								
								retval = BuildDollarDotCall(env.adjoin((Frame) f.getHead()), globals);
							}
							else
								f = KStream.theEmptyStream;
							break;
						
                case 3:	f = MatchClassificationArgument(args, env, globals);

							if (f != KStream.theEmptyStream)
								retval = SetContextClassification(env.adjoin((Frame) f.getHead()), globals);
							break;						

            }

            // Reached when the arguments did not match. If exp is CallXOperator the result is the
            // empty stream. If exp is any other SymbolAtom, it is returned as it stands. For null
            // or any other value an UnknownErrorException is thrown.
            if (f == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                    retval = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    retval = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                
            }

            return retval;
        }           
    }
}
