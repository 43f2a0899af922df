/*
 * Implements four rule closures, chosen by the id given at construction. apply matches the
 * argument list against the chosen closure's pattern and binds the matched parts in a frame. It
 * then evaluates the rule body in the captured environment adjoined with that frame. The pattern
 * with two leading arguments and a tail produces its matches as a lazy stream: CollectSegments
 * builds it and call label 0 resumes it. Call label 1 runs the body for each solution, and
 * DefineFlatmapRule re-enters through ifmethod. When nothing matches, the call marker decides
 * whether the result is the empty stream, the marker itself, or an exception.
 */
namespace Zenletia.JLCA.LogicRules 
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public class RuleClosure3 : ClosureAtom
    {
        
        /// <summary>
        /// Continuation targets for the ifinternalfunction built in DefineFlatmapRule. Label 1793
        /// reads Type unchanged, and label 1794 sets Type to the result of calling CalcType with no
        /// arguments. Any other label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 1793:
                    result = env.lookupVariable(SymbolCatalog.Type);
                    break;
                case 1794:
                    result = env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.CalcType).apply(Compound.nil, null, globals));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects which of the four rule bodies apply runs.
        /// </summary>
        private int closureid = 0;
        
        public RuleClosure3(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// exp acts as the call marker: CallXOperator asks for every solution as a stream, and any
        /// other value takes only the first.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable args_result = null;
            switch (this.closureid)
            {
                case 3:
                    // Id 3 needs exactly one argument, bound as ArrayRef. For example, (a)
                    // matches, while () and (a b) give the empty stream.
                    args_result = this.BindSingleArgument(args, this.env, globals);
                    if (args_result != KStream.theEmptyStream)
                    {
                        result = this.EvaluateEmptyCall(this.env.adjoin(((Frame)args_result.getHead())), globals);
                    }
                    
                    break;
                case 2:
                    args_result = this.BindTwoArguments(args, this.env, globals);
                    if (args_result != KStream.theEmptyStream)
                    {
                        // Outside a CallXOperator call, only the head frame of the match stream is
                        // used.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = this.DefineAppendRule(this.env.adjoin(((Frame)args_result.getHead())), globals);
                        }
                        else
                        {
                            // Runs DefineAppendRule once per matching frame through call label 1.
                            // globals travels in the state array because call receives no Globals
                            // parameter.
                            Flowable args_result_on_which_to_invoke_flatmap = args_result;
                            RuleClosure3 this_ = this;
                            int cref_to_flatmap = 1;
                            object[] state_for_flatmap = new object[] {globals};
                            result = args_result_on_which_to_invoke_flatmap.flatmap(new GenericInternalFunction(this_, cref_to_flatmap, state_for_flatmap));
                        }
                        
                    }
                    
                    break;
                case 1:
                    // Ids 1 and 0 accept only an empty argument list. The empty PairFrame is still
                    // adjoined, so the body runs in an extended environment just as the other
                    // rules do.
                    if (args == Compound.nil)
                    {
                        args_result = PairFrame.nil;
                        result = this.DefineLengthRule(this.env.adjoin(((Frame)args_result.getHead())), globals);
                    }
                    else
                    {
                        args_result = KStream.theEmptyStream;
                    }
                    
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        args_result = PairFrame.nil;
                        result = this.DefineFlatmapRule(this.env.adjoin(((Frame)args_result.getHead())), globals);
                    }
                    else
                    {
                        args_result = KStream.theEmptyStream;
                    }
                    
                    break;
            }
            // Failed match: CallXOperator calls get no solutions, and a symbol marker is returned
            // unchanged. Any other marker, including null, raises UnknownErrorException with the
            // marker's text or "Out of the language".
            if (args_result == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
                
            }
            
            return result;
        }

        /// <summary>
        /// On success this returns the frame itself, which apply then reads through getHead.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame found_frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                if (exp.cdr == Compound.nil)
                {
                    found_frame = found_frame.addBinding(new Binding(SymbolCatalog.ArrayRef, exp.car));
                    return found_frame;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Calls whatever Segment is bound to, with no arguments and a null marker, and returns
        /// that result.
        /// </summary>
        public Flowable EvaluateEmptyCall(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Binds the first argument as ArrayRef and the second as Magnitude1, then hands the rest
        /// to CollectSegments. With two arguments the rest is empty and CollectSegments fails too,
        /// so at least three are needed.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame found_frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                found_frame = found_frame.addBinding(new Binding(SymbolCatalog.ArrayRef, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            if (exp != Compound.nil)
            {
                found_frame = found_frame.addBinding(new Binding(SymbolCatalog.Magnitude1, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            return this.CollectSegments(exp, exp, found_frame, env, globals);
        }
        
        /// <summary>
        /// Splits the list into RestMagnitudes, a segment from iseg up to exp, and a final lone
        /// element bound as ExtraDims. Trace for (x y z): seg starts empty, and (x y z) and (y z)
        /// fail BindTailElement while seg grows to (x), then (x y). At (z), ExtraDims=z succeeds,
        /// and that frame is interleaved with a promise that resumes at the next position.
        /// </summary>
        public Flowable CollectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without RestMagnitudes is kept so the resumed search can bind its own new
            // segment instead of the one already returned.
            Frame cframe_before = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.RestMagnitudes, seg));
            // setEnd runs after exp advances, so within the loop seg covers exactly the elements
            // passed over.
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
            {
                if ((result = this.BindTailElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable result_on_which_to_invoke_interleave = result;
                    RuleClosure3 this_ = this;
                    int cref_to_interleave = 0;
                    // State for call label 0, which resumes from exp.cdr with the same iseg, so
                    // any later split gets a longer segment.
                    object[] state_for_interleave = new object[] {exp, iseg, cframe_before, env, globals};
                    return result_on_which_to_invoke_interleave.interleave(new GenericPromise(this_, cref_to_interleave, state_for_interleave));
                }
                
            }
            
            // Reached only with exp nil, where BindTailElement returns the empty stream.
            return this.BindTailElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Resumes the GenericPromise (label 0) and GenericInternalFunction (label 1) created here.
        /// Each case casts the state array in the order it was built.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = CollectSegments((((Compound)state[0]).cdr), ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 1:
                    // Uses the closure's captured env extended with the frame of the solution
                    // being mapped. The extended environment is kept in the static
                    // InternalFunction.addjoinresult before use.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    result = DefineAppendRule(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Succeeds only when exactly one element remains, binding it as ExtraDims. nil, or two or
        /// more elements, give the empty stream.
        /// </summary>
        public Flowable BindTailElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (exp.cdr == Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.ExtraDims, exp.car));
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First defines NewIndex by calling GetNewVar on IString and a DollarInteger term, forcing
        /// it so the binding exists before the second definition reads it. Result is then DollarFor
        /// applied to four terms. The first declares NewIndex's Name with two Zero values under the
        /// DollarArrayModifier modifiers. The second is DollarLessThan of NewIndex and Magnitude1,
        /// and the third is DollarPosIncrement of NewIndex. The fourth is a block assigning, at
        /// ArrayRef indexed by NewIndex, a DollarNewArray of AType over RestMagnitudes appended
        /// with NExtraDimensions.
        /// </summary>
        public Flowable DefineAppendRule(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.NewIndex, env.lookupVariable(SymbolCatalog.GetNewVar).apply(InteropConstants.IString.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarInteger).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.DollarFor).apply(env.lookupVariable(SymbolCatalog.DollarInits).apply(env.lookupVariable(SymbolCatalog.DollarFieldsDecl).apply(env.lookupVariable(SymbolCatalog.DollarModifiers).apply(env.lookupVariable(SymbolCatalog.DollarArrayModifier).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarInteger).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarFieldDecl).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Name, Compound.nil), env.lookupVariable(SymbolCatalog.NewIndex)).cross(Compound.consFunc, InteropConstants.Zero.cross(Compound.consFunc, InteropConstants.Zero.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarLessThan).apply(env.lookupVariable(SymbolCatalog.NewIndex).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Magnitude1).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarDollarUpdate).apply(env.lookupVariable(SymbolCatalog.DollarPosIncrement).apply(env.lookupVariable(SymbolCatalog.NewIndex).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarBlock).apply(env.lookupVariable(SymbolCatalog.DollarAssign).apply(env.lookupVariable(SymbolCatalog.DollarArrayAccess).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewIndex).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarNewArray).apply(env.lookupVariable(SymbolCatalog.AType).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RestMagnitudes).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NExtraDimensions).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals))).forceAllSolutions();
            // Result is read back from env, where the second definition bound it.
            return env.lookupVariable(SymbolCatalog.Result);
        }
        
        /// <summary>
        /// Applies DollarArray to AType and to the Plus of Magnitudes' SegmentLength with
        /// NExtraDimensions. All of these come from the captured environment, since this rule binds
        /// no arguments.
        /// </summary>
        public Flowable DefineLengthRule(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.DollarArray).apply(env.lookupVariable(SymbolCatalog.AType).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Magnitudes).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NExtraDimensions).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Tests Type with NullPredicate and flatmaps each outcome through ifinternalfunction,
        /// which carries labels 1794 and 1793 back into ifmethod with the same env.
        /// </summary>
        public Flowable DefineFlatmapRule(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1794, 1793, this, env, globals));
        }
    }
}
