/*
 * Pattern-matching closure that chooses one of four rule bodies by its closure id, tries that
 * body's pattern on the argument list, and evaluates a result expression in an environment
 * extended with the bindings the match produced. Each Match method returns a Frame on success, or
 * the shared KStream.theEmptyStream as a failure sentinel; apply tells the two apart by reference.
 * On a successful match, apply adjoins the frame to the captured env and calls the paired Evaluate
 * method, which reads the bound values back through lookupVariable. When nothing matches, the
 * outcome depends on the expression passed to apply.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    /// <summary>
    /// Holds one closure id and dispatches every apply and internal call through it, so one class
    /// serves several rule bodies.
    /// </summary>
    public class BootstrapStreamTwelve : ClosureAtom
    {
        /// <summary>
        /// Pattern for id 3: a head element followed by exactly one segment, e.g. (g &lt;x a b&gt;)
        /// binds the grouped symbol to g and the rest symbol to the segment (a b).
        /// </summary>
        public  Flowable MatchGroupedRest(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // The head is bound before the tail is checked, but a failed check returns the
                // empty stream and this frame is discarded.
                newframe = (Frame) (newframe.addBinding(new Binding(SymbolAtoms.GroupedAttributesSymbol, (Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one element must remain after the head; both a bare head and extra elements
            // fail.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchRestSegment((Sexp)exp.car, newframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom continues the match; any other expression fails.
        /// </summary>
        public  Flowable MatchRestSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentTail(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An empty segment fails; a non-empty one has its first element dropped before binding, so
        /// &lt;x a b&gt; leaves (a b).
        /// </summary>
        public  Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestAttributes(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The rest binding wraps the remaining list in a new SegmentAtom with a nil tail; the
        /// returned value is the extended frame itself.
        /// </summary>
        public  Flowable BindRestAttributes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestAttributesSymbol, new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Builds the two-element list (grouped rest) and applies the group-class function to it,
        /// so all three symbols must be resolvable in env.
        /// </summary>
        public  Flowable EvaluateGroupedRest(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.GroupClassAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.GroupedAttributesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestAttributesSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Pattern for id 2: exactly two elements, where the second is an empty segment; the first
        /// becomes the grouped value.
        /// </summary>
        public  Flowable MatchGroupedEmpty(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                newframe = (Frame) (newframe.addBinding(new Binding(SymbolAtoms.GroupedAttributesSymbol, (Flowable)exp.car)));
                exp = exp.cdr;
                // A second element that is a non-segment, or a non-empty segment, both fail.
                if (!(exp.car is SegmentAtom) || !((SegmentAtom)exp.car).isEmpty())
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return newframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The grouped value is returned unchanged, so (g &lt;&gt;) evaluates to g.
        /// </summary>
        public  Flowable EvaluateGroupedEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.GroupedAttributesSymbol);
        }
        
        /// <summary>
        /// Pattern for id 1: a single empty segment. It binds nothing, so the returned frame is the
        /// empty PairFrame.nil.
        /// </summary>
        public  Flowable MatchSingleEmpty(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            // Both an empty argument list and a list longer than one fail here.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                if (!(exp.car is SegmentAtom) || !((SegmentAtom)exp.car).isEmpty())
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return newframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Nests three calls: the id-declaration function on a one-element list of the
        /// attribute-name constant, then the dot function on that result and the keyword constant,
        /// then the segment function on a one-element list holding the dot result.
        /// </summary>
        public  Flowable EvaluateSingleEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdDeclSymbol).apply(AnalysisConstants.ShowInToolboxAttributeName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AnalysisConstants.NoKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Pattern for id 0: exactly two elements, and each must be an empty segment; no variables
        /// are bound.
        /// </summary>
        public  Flowable MatchDoubleEmpty(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                if (!(exp.car is SegmentAtom) || !((SegmentAtom)exp.car).isEmpty())
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    // The second element gets the same test as the first, so (<> <>) matches but
                    // (<> <a>) fails.
                    if (!(exp.car is SegmentAtom) || !((SegmentAtom)exp.car).isEmpty())
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return newframe;
                    }
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces the same expression as the single-empty case, so the two patterns evaluate
        /// identically.
        /// </summary>
        public  Flowable EvaluateDoubleEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdDeclSymbol).apply(AnalysisConstants.ShowInToolboxAttributeName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AnalysisConstants.NoKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Selects the switch case in apply; it is set only by the constructor.
        /// </summary>
        private int closureid = 0;
        
        public BootstrapStreamTwelve(int cid, Environment env, Globals globals): base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// newEnvironment starts null and is set only by the case for the matching id.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newEnvironment = null;
            switch (closureid)
            {
                
                case (3): 
                    newEnvironment =  MatchGroupedRest(args, env, globals);
                    if (!ReferenceEquals(newEnvironment, KStream.theEmptyStream))
                    {
                        // When exp is not the call operator symbol, only the head frame of the
                        // match is adjoined and evaluated directly.
                        if (!ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = EvaluateGroupedRest(env.adjoin((Frame)newEnvironment.getHead()), globals);
                        }
                        else
                        {
                            // With the call operator symbol, the match result is flatmapped
                            // through label 0 of call, and globals travels in the state array.
                            result = newEnvironment.flatmap(new GenericInternalFunction(this, 0, new System.Object[] { globals }));
                        }
                    }
                    break;
                
                case (2): 
                    newEnvironment =  MatchGroupedEmpty(args, env, globals);
                    if (!ReferenceEquals(newEnvironment, KStream.theEmptyStream))
                    {
                        result = EvaluateGroupedEmpty(env.adjoin((Frame)newEnvironment.getHead()), globals);
                    }
                    break;
                
                case (1): 
                    newEnvironment =  MatchSingleEmpty(args, env, globals);
                    if (!ReferenceEquals(newEnvironment, KStream.theEmptyStream))
                    {
                        result = EvaluateSingleEmpty(env.adjoin((Frame)newEnvironment.getHead()), globals);
                    }
                    break;
                
                case (0): 
                    newEnvironment =  MatchDoubleEmpty(args, env, globals);
                    if (!ReferenceEquals(newEnvironment, KStream.theEmptyStream))
                    {
                        result = EvaluateDoubleEmpty(env.adjoin((Frame)newEnvironment.getHead()), globals);
                    }
                    break;
                
            }
            // Failure fallback: the call operator symbol yields the empty stream, so callers can
            // still flatmap over the result.
            if (ReferenceEquals(newEnvironment, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                        // A symbol expression is returned as is, so (g <a>) under id 2 with exp
                        // bound to a symbol gives that symbol back.
                        if (exp is SymbolAtom)
                        {
                            result = exp;
                        }
                        else
                        {
                            // Any other expression throws, and its text becomes the message; a
                            // null exp gets a fixed message instead.
                            throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
                        }
                    }
            }
            return result;
        }
        
        /// <summary>
        /// Entry point for GenericInternalFunction; label 0 is the only label handled, and any
        /// other label returns null.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable call_result = null;
            int current_ir_block = label;
            switch (current_ir_block)
            {
                
                case (0): 
                            // The adjoined environment is first stored in the static
                            // InternalFunction.addjoinresult and then read back from there, so
                            // this step shares state with any other code using that field.
                            InternalFunction.addjoinresult =  env.adjoin((Frame)arg.getHead());
                            call_result = EvaluateGroupedRest(InternalFunction.addjoinresult, (Globals)state[0]);
                            break;
                
            }
            return call_result;
        }
    }
}
