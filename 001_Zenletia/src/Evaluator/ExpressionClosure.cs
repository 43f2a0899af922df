/*
 * Rewrites an argument list by finding one element that is a compound headed by AddSymbol or
 * SubtractSymbol (directly or inside a typed expression) and rebuilding the list around it through
 * operators looked up in the environment. apply picks one of four copies of the same matching
 * pipeline by closureid; the copies differ only in the outermost operator symbol and in the
 * continuation labels they hand to GenericInternalFunction and GenericPromise. Matching yields
 * lazy streams of Frames: the split points of the list are tried left to right, later ones
 * deferred through interleave with a promise, and each match binds Slot1Symbol, FunctionTwoSymbol,
 * Slot3Symbol and Slot2Symbol. Deferred steps come back through call, whose label switch routes to
 * the right method with the values captured in the state array. The Apply*OnEnvironment methods
 * read those four bindings back from the closure environment adjoined with a matching frame.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.Evaluator
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// Keeps its environment in the base ClosureAtom, read below as env, and has two entry points:
    /// apply, which starts a match and rewrite, and call, which maps each label passed to the
    /// GenericInternalFunction and GenericPromise objects built with this back to a method of this
    /// class.
    /// </summary>
    public class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Picks the variant that apply runs: 3 ends the rewrite in DotSymbol, 2 in CastSymbol, 1
        /// in PreDecrementSymbol and 0 in PreIncrementSymbol. It is set only in the constructor.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// Only cid and env are kept; env goes to the base class and is the environment that apply
        /// matches against and that call extends with each matching frame. The globals argument is
        /// not stored, so apply and call use the globals passed to them or captured in their state.
        /// </summary>
        public ExpressionClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
    
        /// <summary>
        /// args is the list to rewrite and exp selects the mode. With a match, CallXOperatorSymbol
        /// asks for one rewrite per matching frame, and any other exp for a rewrite of the first
        /// frame only. Without a match, CallXOperatorSymbol gives the empty stream, a SymbolAtom
        /// exp is handed back as the result, and any other exp raises UnknownErrorException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // res stays null unless a case or the no-match block below sets it; val receives the
            // stream of matching frames from the chosen variant.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            // Every case repeats one pattern with its own Evaluate method, Apply method and
            // flatmap label; labels 23, 17, 11 and 5 all land in call's adjoin-and-rewrite
            // branches. An id outside 0 to 3 matches no case, so val stays null and no case sets
            // res.
            switch (closureid)
            {
                
                
                // Example: if args holds an element headed by AddSymbol, val carries a frame with
                // all four slots bound, and for any exp other than CallXOperatorSymbol,
                // ApplyOnEnvironment builds one rewrite from the first such frame, with env
                // extended by it.
                case 3:
                    val = EvaluateSegments(args, env, globals);
                    // The else pairs with the inner if, so an empty val skips both branches and
                    // falls to the no-match block. Emptiness is a reference comparison with
                    // KStream.theEmptyStream, so the matchers must return that shared instance for
                    // a failed match, as every method in this class does.
                    if (val != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            res = ApplyOnEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead()), globals);
                        else
                            res = val.flatmap(new GenericInternalFunction(this, 23, globals));
                    break;
                
                
                
                // Same flow as case 3, with EvaluateAltSegments doing the match,
                // ApplyAltOnEnvironment building the rewrite under CastSymbol, and label 17 for
                // the per-frame path.
                case 2:
                    val = EvaluateAltSegments(args, env, globals);
                    if (val != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            res = ApplyAltOnEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead()), globals);
                        else
                            res = val.flatmap(new GenericInternalFunction(this, 17, globals));
                    break;
                
                
                
                // Same flow as case 3, with EvaluateJoinSegments doing the match,
                // ApplyJoinOnEnvironment building the rewrite under PreDecrementSymbol, and label
                // 11 for the per-frame path.
                case 1:
                    val = EvaluateJoinSegments(args, env, globals);
                    if (val != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            res = ApplyJoinOnEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead()), globals);
                        else
                            res = val.flatmap(new GenericInternalFunction(this, 11, globals));
                    break;
                
                
                
                // Same flow as case 3, with EvaluateUnionSegments doing the match,
                // ApplyUnionOnEnvironment building the rewrite under PreIncrementSymbol, and label
                // 5 for the per-frame path.
                case 0:
                    val = EvaluateUnionSegments(args, env, globals);
                    if (val != KStream.theEmptyStream)
                        if (exp != OperatorSymbols.CallXOperatorSymbol)
                            res = ApplyUnionOnEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead()), globals);
                        else
                            res = val.flatmap(new GenericInternalFunction(this, 5, globals));
                    break;
            }

            // Reached when the chosen matcher found nothing. The cast to object makes the null
            // test a plain reference comparison that skips any == operator the Flowable type may
            // define, and a null exp takes the fixed message so exp.ToString() is never called on
            // it.
            if (val == KStream.theEmptyStream)
                if (exp == OperatorSymbols.CallXOperatorSymbol) res = KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp);
                else throw new UnknownErrorException((((object)exp) == null ? "Out of the language" : exp.ToString()));
            // For a match this is the rewrite stream; for CallXOperatorSymbol with no match it is
            // the empty stream; for a SymbolAtom with no match it is that symbol itself.
            return res;
        }
    
        /// <summary>
        /// Starts the split search over the whole list from an empty PairFrame. iseg and exp both
        /// begin at the list head, so the first prefix bound under Slot1Symbol spans no elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateSegmentsFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Walks the outer list one cell at a time. At each cell Slot1Symbol holds the prefix from
        /// iseg up to exp, and EvaluateItems tries to match the element at exp. The first cell that
        /// yields frames returns them interleaved with a promise that resumes the walk one cell
        /// later, so later matches are only computed when the stream is forced. Example: for (p q R
        /// s) where only R is a compound headed by AddSymbol, p and q give empty streams, exp
        /// reaches (R s) with Slot1 spanning p q, and the promise later resumes at (s).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame from before the Slot1 binding; the promise passes this one on, so the
            // resumed walk starts from the same bindings this call received and binds a fresh
            // prefix of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ares = null;
            // A single SegmentAtom is shared by the binding on the next line and extended by
            // setEnd in the loop, so the Slot1 value grows as exp advances without adding a new
            // binding per cell.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom subfrm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Bound before the loop so every EvaluateItems call below sees the prefix through
            // cframe.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)subfrm));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // On a match the method returns at once, so subfrm is not extended after this
                // point and the prefix held by the frames in ares keeps its current end.
                if ((ares = EvaluateItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Values captured for the promise: exp is the cell that just matched, and call
                    // label 22 restarts from its cdr with the same iseg and the pre-binding frame
                    // acframe.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = ares;
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe = acframe;
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                    Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                    // interleave merges the frames found at this cell with those from later cells,
                    // which the label 22 promise produces only on demand.
                    return __result.interleave(new GenericPromise(this, 22, __exp, iseg, __cframe, __env, __globals));
                }
                // Moving past a non-matching element also moves the shared segment's end, so the
                // next attempt sees a prefix one element longer.
                exp = exp.cdr;
                subfrm.setEnd(exp);
            }
            // exp is nil here, and EvaluateItems returns the empty stream for nil, so a walk that
            // matches nowhere, or an empty args list, ends in KStream.theEmptyStream.
            return EvaluateItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at the head of exp and, for each resulting frame, binds Slot2Symbol
        /// to everything after it through label 21. An exhausted list yields the empty stream,
        /// which is how the walk in EvaluateSegmentsFrom ends.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.car is the candidate element; evaluating it binds FunctionTwoSymbol and
                // Slot3Symbol on the frames it yields.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateExpression(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                // __exp is the rest of the outer list, captured now because flatmap runs the Slot2
                // binding later, once per frame.
                return re.flatmap(new GenericInternalFunction(this, 21, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached only from call label 21, with the frame being mapped as cframe. exp is passed
        /// twice; BindSegmentRest does not read its iseg argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Slot2Symbol to a SegmentAtom from exp to nil, the suffix after the matched
            // element, and returns the extended frame itself as the resulting stream. Example: for
            // (p q R s) matched at R, exp is (s).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// Filters the candidate through WfeHelper.wfeCheckExpression; a null result means the
        /// element cannot match and gives the empty stream. A non-null result is cast to Compound,
        /// so an accepted value that is not a Compound would throw InvalidCastException here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Runs the operator selector on the compound's head and, for each accepted frame, binds
        /// Slot3Symbol to the remaining elements through label 20. A nil compound yields the empty
        /// stream, so an empty list element never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.car is the operator position; exp.cdr, captured next, holds the operands.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateAndChain(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                return re.flatmap(new GenericInternalFunction(this, 20, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached from call label 20; the doubled exp argument fills BindSegmentTail's iseg, which
        /// it does not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsPass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Slot3Symbol to the operand segment, from exp to nil, which ApplyOnEnvironment
            // later hands to the FunctionTwoSymbol value. Example: for R = (op a b), exp here is
            // (a b).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// Runs the selector on the operator and, for each accepted frame, records the operator
        /// itself under FunctionTwoSymbol through label 19, so the rewrite reuses the head exactly
        /// as it appeared, typed wrapper included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = null;
            re = EvaluateWithSelector(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = re;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            // __exp is the operator itself rather than a tail, since BindExpressionItem binds the
            // whole value.
            return __result.flatmap(new GenericInternalFunction(this, 19, __exp, __env, __globals));
        }
    
        /// <summary>
        /// Reached from call label 19 with the accepted frame as cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The bound value does not record whether AddSymbol or SubtractSymbol matched; that is
            // only reflected by which selector branch produced the frame.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
    
        /// <summary>
        /// Tries AddSymbol at once and leaves the SubtractSymbol test to a promise for call label
        /// 18, merged in by interleave, so an AddSymbol frame is available without running the
        /// second test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithSelector(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nothing is bound in this method, so acframe is the same frame as cframe; it is
            // captured so the deferred test checks against the frame the selector received.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable st = null;
            st = MatchTermKind(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = st;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __acframe = acframe;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            return __result.interleave(new GenericPromise(this, 18, __exp, __acframe, __env, __globals));
        }
    
        /// <summary>
        /// Deferred half of the selector, reached through call label 18. Accepts a head equal to
        /// SubtractSymbol, or a typed expression whose inner expression equals it, returning cframe
        /// unchanged as the result stream; any other head gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nested ifs reject only when neither the plain nor the typed form matches.
            // typedExpressionp is tested first, so getExpression is only called on typed
            // expressions.
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Same test as MatchNilTerm but for AddSymbol, run eagerly by EvaluateWithSelector.
        /// Example: a head equal to AddSymbol returns cframe, a typed expression wrapping AddSymbol
        /// also returns cframe, and a plain SubtractSymbol head returns the empty stream here and
        /// is only accepted by the deferred test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermKind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Reads the four bindings from env, which must already be adjoined with a matching frame,
        /// as apply and call label 23 do, and builds the rewrite from the inside out.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOnEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Evaluation order: Slot3's segment is crossed with appendFunc onto nil and given to
            // the FunctionTwoSymbol value; that result is crossed with consFunc onto nil and given
            // to the ParenSymbol value; the Paren result is crossed with consFunc onto Slot2's
            // segment; Slot1's segment is crossed with appendFunc in front; and the DotSymbol
            // value is applied to the whole. Every apply passes null as its exp. Example: with
            // Slot1 = p q, Slot3 = a b and Slot2 = s, the pieces go in as p q, then the Paren
            // result, then s.
            return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    
        /// <summary>
        /// Entry for closureid 2. Same split search as EvaluateSegments, but every continuation
        /// carries the labels 12 to 17, so call routes results back into the Alt methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateAltSegmentsFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Same walk as EvaluateSegmentsFrom, with the resume promise using label 16, which calls
        /// this method again from the cell after the match with the pre-binding frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame from before the Slot1 binding, handed to the resumed walk so it can bind its
            // own prefix.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ares = null;
            // Shared segment, grown in place by setEnd as exp advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom subfrm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)subfrm));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A match returns at once, so the shared subfrm is not extended after its frames
                // are handed out.
                if ((ares = EvaluateAltItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = ares;
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe = acframe;
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                    Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                    // interleave defers the remaining split points until the stream is forced.
                    return __result.interleave(new GenericPromise(this, 16, __exp, iseg, __cframe, __env, __globals));
                }
                // Grows the shared Slot1 segment by one element for the next attempt.
                exp = exp.cdr;
                subfrm.setEnd(exp);
            }
            // Always the empty stream, because exp is nil here.
            return EvaluateAltItems(exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Label 15 binds Slot2Symbol to the suffix after the matched element for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateAltExpression(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                return re.flatmap(new GenericInternalFunction(this, 15, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached from call label 15; the second exp fills an iseg that BindAltSegmentRest does
        /// not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindAltSegmentRest(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Suffix binding with the same shape as BindSegmentRest, returning the extended frame
            // as the stream.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// A null from wfeCheckExpression means the element cannot match; a non-null result must be
        /// a Compound for the cast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateAltCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Label 14 binds the operands under Slot3Symbol for each frame; a nil compound gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateAltAndChain(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                return re.flatmap(new GenericInternalFunction(this, 14, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached from call label 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegmentsPass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindAltSegmentTail(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Operand binding later fed to the FunctionTwoSymbol value in ApplyAltOnEnvironment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// Label 13 stores the accepted head under FunctionTwoSymbol for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltAndChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = null;
            re = EvaluateAltWithSelector(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = re;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            return __result.flatmap(new GenericInternalFunction(this, 13, __exp, __env, __globals));
        }
    
        /// <summary>
        /// Reached from call label 13 with the accepted frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltExpressionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
    
        /// <summary>
        /// AddSymbol tested now; SubtractSymbol deferred through label 12.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltWithSelector(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable st = null;
            st = MatchAltTermKind(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = st;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __acframe = acframe;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            return __result.interleave(new GenericPromise(this, 12, __exp, __acframe, __env, __globals));
        }
    
        /// <summary>
        /// Deferred SubtractSymbol test, reached through call label 12; returns cframe on a plain
        /// or typed match and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltNilTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Eager AddSymbol test for the Alt variant, same plain-or-typed rule as MatchTermKind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltTermKind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }

        
        /// <summary>
        /// Same construction as ApplyOnEnvironment from the same four bindings; only the outermost
        /// operator differs, so the rebuilt list is handed to the CastSymbol value instead of the
        /// DotSymbol value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltOnEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    
        /// <summary>
        /// Entry for closureid 1. Same split search as EvaluateSegments, with continuations on
        /// labels 6 to 11 so call routes results back into the Join methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateJoinSegmentsFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Same walk as EvaluateSegmentsFrom, with the resume promise on label 10, which restarts
        /// from the cell after the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Pre-binding frame passed on to the resumed walk.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ares = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom subfrm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)subfrm));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Returning on the first match keeps the shared prefix segment fixed for the
                // frames in ares.
                if ((ares = EvaluateJoinItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = ares;
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe = acframe;
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                    Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                    return __result.interleave(new GenericPromise(this, 10, __exp, iseg, __cframe, __env, __globals));
                }
                // Advancing extends the shared Slot1 segment by one element.
                exp = exp.cdr;
                subfrm.setEnd(exp);
            }
            // exp is nil here, so this is the empty stream.
            return EvaluateJoinItems(exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Label 9 binds Slot2Symbol to the suffix for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateJoinExpression(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                return re.flatmap(new GenericInternalFunction(this, 9, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached from call label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindJoinSegmentRest(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Suffix binding for the PreDecrementSymbol rewrite.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// A null from wfeCheckExpression gives the empty stream; otherwise the value must be a
        /// Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateJoinCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Label 8 binds the operands under Slot3Symbol for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateJoinAndChain(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                return re.flatmap(new GenericInternalFunction(this, 8, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached from call label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinSegmentsPass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindJoinSegmentTail(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Operand binding later given to the FunctionTwoSymbol value.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// Label 7 stores the accepted head under FunctionTwoSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinAndChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = null;
            re = EvaluateJoinWithSelector(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = re;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            return __result.flatmap(new GenericInternalFunction(this, 7, __exp, __env, __globals));
        }
    
        /// <summary>
        /// Reached from call label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinExpressionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
    
        /// <summary>
        /// AddSymbol tested now; SubtractSymbol deferred through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinWithSelector(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable st = null;
            st = MatchJoinTermKind(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = st;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __acframe = acframe;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            return __result.interleave(new GenericPromise(this, 6, __exp, __acframe, __env, __globals));
        }
    
        /// <summary>
        /// Deferred SubtractSymbol test, reached through call label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchJoinNilTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Eager AddSymbol test for the Join variant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchJoinTermKind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Same construction as ApplyOnEnvironment; the rebuilt list goes to the PreDecrementSymbol
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinOnEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    
        /// <summary>
        /// Entry for closureid 0. Same split search as EvaluateSegments, with continuations on
        /// labels 0 to 5 so call routes results back into the Union methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateUnionSegmentsFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Same walk as EvaluateSegmentsFrom, with the resume promise on label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnionSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Pre-binding frame passed on to the resumed walk.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ares = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom subfrm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)subfrm));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Returning on the first match keeps the shared prefix segment fixed for the
                // frames in ares.
                if ((ares = EvaluateUnionItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = ares;
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe = acframe;
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                    Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                    return __result.interleave(new GenericPromise(this, 4, __exp, iseg, __cframe, __env, __globals));
                }
                // Advancing extends the shared Slot1 segment by one element.
                exp = exp.cdr;
                subfrm.setEnd(exp);
            }
            // exp is nil here, so this is the empty stream.
            return EvaluateUnionItems(exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Label 3 binds Slot2Symbol to the suffix for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnionItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateUnionExpression(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                return re.flatmap(new GenericInternalFunction(this, 3, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached from call label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindUnionSegmentRest(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Suffix binding for the PreIncrementSymbol rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnionSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// A null from wfeCheckExpression gives the empty stream; otherwise the value must be a
        /// Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateUnionCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Label 2 binds the operands under Slot3Symbol for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnionCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = EvaluateUnionAndChain(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp.cdr;
                Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
                Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
                return re.flatmap(new GenericInternalFunction(this, 2, __exp, __env, __globals));
            }
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reached from call label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnionSegmentsPass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindUnionSegmentTail(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Operand binding later given to the FunctionTwoSymbol value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnionSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// Label 1 stores the accepted head under FunctionTwoSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnionAndChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable re = null;
            re = EvaluateUnionWithSelector(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = re;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            return __result.flatmap(new GenericInternalFunction(this, 1, __exp, __env, __globals));
        }
    
        /// <summary>
        /// Reached from call label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnionExpressionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
    
        /// <summary>
        /// AddSymbol tested now; SubtractSymbol deferred through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnionWithSelector(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable st = null;
            st = MatchUnionTermKind(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = st;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = exp;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __acframe = acframe;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = env;
            Zenletia.Kablok.Runtime.evaluator.Globals __globals = globals;
            return __result.interleave(new GenericPromise(this, 0, __exp, __acframe, __env, __globals));
        }
    
        /// <summary>
        /// Deferred SubtractSymbol test, reached through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnionNilTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Eager AddSymbol test for the Union variant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnionTermKind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Same construction as ApplyOnEnvironment; the rebuilt list goes to the PreIncrementSymbol
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUnionOnEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    
        /// <summary>
        /// Labels come in blocks of six, one per variant: Union 0 to 5, Join 6 to 11, Alt 12 to 17,
        /// plain 18 to 23. Within a block the offset decides the step: +0 deferred SubtractSymbol
        /// test, +1 bind FunctionTwoSymbol, +2 bind Slot3Symbol, +3 bind Slot2Symbol, +4 resume the
        /// split walk, +5 adjoin a frame and rewrite. For +1 to +3, arg is the frame being mapped;
        /// for +0 and +4 it is not read; for +5 the frame is arg.getHead().
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label)
            {
                // state is the operator, the frame from before the AddSymbol test, env and
                // globals, as captured in EvaluateUnionWithSelector.
                case 0:
                    res = MatchUnionNilTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // arg is the frame the selector accepted; state[0] is the operator to bind.
                case 1:
                    res = BindUnionExpressionItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // state[0] is the operand tail of the matched compound.
                case 2:
                    res = BindUnionSegmentsPass((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // state[0] is the rest of the outer list after the matched element.
                case 3:
                    res = BindUnionSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // state[0] is the cell that matched, so .cdr resumes one cell later; state[2] is
                // the frame from before the Slot1 binding, and state[1] keeps the original list
                // head for the prefix.
                case 4:
                    res = EvaluateUnionSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Each frame is adjoined onto this closure's own env, not an environment from
                // state. The result goes through the static InternalFunction.addjoinresult, which
                // every adjoin label here overwrites just before reading it back; state[0] is the
                // globals captured in apply.
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = ApplyUnionOnEnvironment(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Join block: same roles and state layouts as labels 0 to 5, routed to the Join
                // methods.
                case 6:
                    res = MatchJoinNilTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 7:
                    res = BindJoinExpressionItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 8:
                    res = BindJoinSegmentsPass((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 9:
                    res = BindJoinSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 10:
                    res = EvaluateJoinSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 11:
                    // Adjoins each matching frame to this closure's env and rewrites under
                    // PreDecrementSymbol.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = ApplyJoinOnEnvironment(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Alt block: same roles and state layouts as labels 0 to 5, routed to the Alt
                // methods.
                case 12:
                    res = MatchAltNilTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 13:
                    res = BindAltExpressionItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 14:
                    res = BindAltSegmentsPass((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 15:
                    res = BindAltSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 16:
                    res = EvaluateAltSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 17:
                    // Adjoins each matching frame to this closure's env and rewrites under
                    // CastSymbol.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = ApplyAltOnEnvironment(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Plain block for closureid 3: same roles and state layouts as labels 0 to 5,
                // routed to the unsuffixed methods.
                case 18:
                    res = MatchNilTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 19:
                    res = BindExpressionItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 20:
                    res = BindSegmentsPass((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 21:
                    res = BindSegmentItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumes EvaluateSegmentsFrom after the matched cell, giving the later split
                // points merged in by interleave.
                case 22:
                    res = EvaluateSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 23:
                    // Adjoins each matching frame to this closure's env and rewrites under
                    // DotSymbol; this is the per-frame path apply takes for CallXOperatorSymbol.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = ApplyOnEnvironment(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            // res stays null for a label outside 0 to 23.
            return res;
        }
    }
}
