/*
 * Rewrites an argument list by finding an element that is a compound headed by
 * OperatorSymbols.BitXorSymbol and rebuilding the list around it under one of four operator
 * functions: closureid 0 uses BitAndSymbol, 1 EqualSymbol, 2 NotEqualSymbol and 3 LessThanSymbol.
 * apply starts a MatchX pass, which tries each split point of the list and yields a lazy stream of
 * frames binding Slot1 to the prefix, FunctionTwo and Slot3 to the matched element's head and
 * arguments, and Slot2 to the suffix. A GenericPromise resumes the scan further along, and
 * GenericInternalFunction callbacks carry the later steps; both re-enter through call with a label
 * and a state array laid out for that label. Each frame is adjoined to the closure's environment,
 * and BuildX reads the four slots back to form the operator call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// Closure holding one of four rewrite rules, picked by closureid, plus the label-driven
    /// continuations that its lazy matching needs; env is inherited from ClosureAtom and is the
    /// environment every frame gets adjoined to.
    /// </summary>
    public class FlowStage21 : ClosureAtom
    {
        /// <summary>
        /// Rule selector read by apply; only values 0 to 3 pick a rule, and any other value makes
        /// apply return null.
        /// </summary>
        private int closureid = new int();
        
        
        /// <summary>
        /// Stores the rule number; env goes to the base closure and is later extended by env.adjoin
        /// for each match.
        /// </summary>
        public FlowStage21(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Continuation dispatcher for GenericPromise and GenericInternalFunction objects created
        /// with this closure; the label picks the step and fixes how state is unpacked, so a label
        /// and the state array built next to it must be changed together. An unknown label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 0, 3, 6 and 9 run after an operator match: state is {rest of list after
                // the matched element, env, globals} and arg is the frame from the operator match,
                // which gets Slot2 added.
                case 0:  result = this.MatchBitAndRest((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2])); break;
                // Labels 1, 4, 7 and 10 resume a scan one position past the element that matched:
                // state is {that position, list start, frame before Slot1 was bound, env,
                // globals}, so the resumed scan rebinds Slot1 from a clean frame.
                case 1:  result = this.ScanBitAnd(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
                // Labels 2, 5, 8 and 11 build one result per frame when apply maps over every
                // match; state holds only globals.
                case 2:  {
                             // The adjoined environment passes through the static
                             // InternalFunction.addjoinresult before the build reads it, and uses
                             // this closure's env, not one from state.
                             InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                             result = this.BuildBitAnd(InternalFunction.addjoinresult, (Globals)(state[0]));
                             break;
                         }
                // Equal's counterpart of label 0, with the same state layout.
                case 3:  result = this.MatchEqualRest((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2])); break;
                // Equal's counterpart of label 1; state[0].cdr moves one past the matched
                // position.
                case 4:  result = this.ScanEqual(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
                case 5:  {
                             // Same adjoin-then-build step as label 2, for the Equal rule.
                             InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                             result = this.BuildEqual(InternalFunction.addjoinresult, (Globals)(state[0]));
                             break;
                         }
                // NotEqual's counterpart of label 0.
                case 6:  result = this.MatchNotEqualRest((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2])); break;
                // NotEqual's counterpart of label 1.
                case 7:  result = this.ScanNotEqual(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
                case 8:  {
                             // Same adjoin-then-build step as label 2, for the NotEqual rule.
                             InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                             result = this.BuildNotEqual(InternalFunction.addjoinresult, (Globals)(state[0]));
                             break;
                         }
                // LessThan's counterpart of label 0.
                case 9:  result = this.MatchLessThanRest((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2])); break;
                // LessThan's counterpart of label 1.
                case 10:  result = this.ScanLessThan(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
                case 11:  {
                              // Same adjoin-then-build step as label 2, for the LessThan rule.
                              InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                              result = this.BuildLessThan(InternalFunction.addjoinresult, (Globals)(state[0]));
                              break;
                          }
            }
            return result;
        }
        
        /// <summary>
        /// Runs the rule picked by closureid on args. On a match, exp decides the shape of the
        /// result: when exp is the very CallXOperatorSymbol object (reference equality), every
        /// match is rebuilt through flatmap; otherwise only the first frame of the match stream is
        /// rebuilt. When nothing matches, CallX gets an empty stream, a SymbolAtom exp is returned
        /// as it is, and anything else throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable theResult = null;
            switch (closureid)
            {
                // Rule 3 uses LessThan; its callback label 11 matches case 11 in call.
                case (3):  {
                              Flowable sexp = MatchLessThan(args, env, globals);
                              // The empty stream is tested by reference against the shared
                              // KStream.theEmptyStream, so a no-match result must be that exact
                              // object.
                              if (sexp != KStream.theEmptyStream)
                              {
                                  // For a non-CallX exp, getHead takes the first frame alone and
                                  // the rest of the lazy stream is never forced; for CallX, label
                                  // 11 adjoins and builds each frame in turn.
                                  result = (!ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol)) ? BuildLessThan(env.adjoin((Frame)sexp.getHead()), globals) : sexp.flatmap(new GenericInternalFunction(this, 11, new object[] {globals}));
                              }
                              // No match: the result depends only on exp, and args are left
                              // unused.
                              if (sexp == KStream.theEmptyStream)
                              {
                                  if (ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol))
                                  {
                                      // CallX expects a stream, so no match yields the empty
                                      // stream rather than exp.
                                      result = KStream.theEmptyStream;
                                  }
                                  else
                                  {
                                      if ((exp is SymbolAtom))
                                      {
                                          // A symbol exp is handed back unchanged, leaving the
                                          // call unrewritten.
                                          result = exp;
                                      }
                                      else
                                      {
                                          // A null exp fails the SymbolAtom test and lands here,
                                          // reported with the fixed text instead of
                                          // exp.ToString().
                                          throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null? "Out of the language" : exp.ToString()));
                                      }
                                  }
                              }
                              break;
                          }
                
                // Rule 2 uses NotEqual, with the same branches as rule 3 and callback label 8.
                case (2):
                    theResult = MatchNotEqual(args, env, globals);
                    if (theResult != KStream.theEmptyStream)
                    {
                        // Label 8 is NotEqual's build-per-frame step in call.
                        result = (!ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol)) ? BuildNotEqual(env.adjoin((Frame)theResult.getHead()), globals) : theResult.flatmap(new GenericInternalFunction(this, 8, new object[] {globals}));
                    }
                    if (theResult == KStream.theEmptyStream)
                    {
                        if (ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol))
                        {
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            if ((exp is SymbolAtom))
                            {
                                result = exp;
                            }
                            else
                            {
                                // Null or non-symbol exp with no match throws, as in rule 3.
                                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null? "Out of the language" : exp.ToString()));
                            }
                        }
                    }
                    break;
                
                // Rule 1 uses Equal, with callback label 5.
                case (1):
                    theResult = MatchEqual(args, env, globals);
                    if (theResult != KStream.theEmptyStream)
                    {
                        // Label 5 is Equal's build-per-frame step in call.
                        result = (!ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol)) ? BuildEqual(env.adjoin((Frame)theResult.getHead()), globals) : theResult.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
                    }
                    if (theResult == KStream.theEmptyStream)
                    {
                        if (ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol))
                        {
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            if ((exp is SymbolAtom))
                            {
                                result = exp;
                            }
                            else
                            {
                                // Null or non-symbol exp with no match throws, as in rule 3.
                                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null? "Out of the language" : exp.ToString()));
                            }
                        }
                    }
                    break;
                
                // Rule 0 uses BitAnd, with callback label 2.
                case (0):
                    theResult = MatchBitAnd(args, env, globals);
                    if (theResult != KStream.theEmptyStream)
                    {
                        // Label 2 is BitAnd's build-per-frame step in call.
                        result = (!ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol)) ? BuildBitAnd(env.adjoin((Frame)theResult.getHead()), globals) : theResult.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
                    }
                    if (theResult == KStream.theEmptyStream)
                    {
                        if (ReferenceEquals(exp,OperatorSymbols.CallXOperatorSymbol))
                        {
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            if ((exp is SymbolAtom))
                            {
                                result = exp;
                            }
                            else
                            {
                                // Null or non-symbol exp with no match throws, as in rule 3.
                                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null? "Out of the language" : exp.ToString()));
                            }
                        }
                    }
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Reached through call label 0 after the operator element matched; exp is the list after
        /// that element.
        /// </summary>
        public virtual Flowable MatchBitAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindBitAndRest(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindBitAndRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 gets everything from exp to the end of the list, possibly empty when the match
            // was the last element; the returned frame is the single result fed back into the
            // flatmap.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Begins a BitAnd match with an empty frame, so the list start also serves as the segment
        /// start for Slot1.
        /// </summary>
        public virtual Flowable MatchBitAnd(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ScanBitAnd(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks exp one cell at a time, trying the current element as the operator element. Slot1
        /// is bound to sa, a segment from iseg up to exp, before the loop, and setEnd then grows
        /// that same object, so the binding always shows the prefix before the element being tried.
        /// Example: for (a (x b) c (x d)) with x the BitXor symbol, a fails and Slot1 becomes (a);
        /// (x b) matches with Slot3 (b) and Slot2 (c (x d)); the promise then resumes at c, and (x
        /// d) later matches with Slot1 (a (x b) c) and Slot2 empty.
        /// </summary>
        public virtual Flowable ScanBitAnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without Slot1 is kept for the promise, since a resumed scan binds its own
            // fresh segment.
            Frame initialFrame = cframe;
            Flowable matches =  null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, sa));
            // Stops at nil; an empty args list never enters the loop.
            while (!ReferenceEquals(exp, Compound.nil))
            {
                if ((matches = MatchBitAndOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Matches at this position come first, interleaved with a lazy promise (label
                    // 1) that rescans from the next cell; returning here stops setEnd, so the
                    // segment held by these frames is not changed afterward.
                    return matches.interleave(new GenericPromise(this, 1, new object[] {exp, iseg, initialFrame, env, globals}));
                }
                // No match here: the element joins the prefix, then sa is extended over it.
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream; reaching it means no position
            // matched.
            return MatchBitAndOperand(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp and, for each frame the test yields, binds the suffix through
        /// label 0.
        /// </summary>
        public virtual Flowable MatchBitAndOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // exp.cdr is captured now so label 0 binds Slot2 to the elements after the tested
                // one.
                return CheckBitAndOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// wfeCheckExpression filters the element; a null result means no match, and a non-null one
        /// is assumed to be a Compound by the cast below.
        /// </summary>
        public virtual Flowable CheckBitAndOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp checkedExp = WfeHelper.wfeCheckExpression(exp);
            if (checkedExp != null)
            {
                return MatchBitAndOperator((Compound)(checkedExp), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a compound whose head equals BitXorSymbol, or a typed expression whose inner
        /// expression equals it; anything else, nil included, yields the empty stream.
        /// </summary>
        public virtual Flowable MatchBitAndOperator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
                {
                    // Reached only when the head is not the plain symbol, so a typed head is
                    // unwrapped for the comparison.
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                // FunctionTwo keeps the head as written, typed wrapper included, so the build
                // reapplies that same head.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // exp now holds only the element's arguments, which become Slot3.
            return BindBitAndTail(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindBitAndTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot3 covers all the operator element's arguments, and the resulting frame is the
            // only value of the test.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Reassembles the list and hands it to the function bound to BitAndSymbol: FunctionTwo is
        /// applied to Slot3, the result is wrapped by ParenSymbol's function, consed before Slot2,
        /// and appended after Slot1. In the example above, the first frame gives BitAnd applied to
        /// (a P c (x d)), where P is Paren's result on the call of x with (b). Every symbol used
        /// must be bound in env, which is why the frame is adjoined first.
        /// </summary>
        public virtual Flowable BuildBitAnd(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.BitAndSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                        .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Equal's entry point, starting like MatchBitAnd from an empty frame.
        /// </summary>
        public virtual Flowable MatchEqual(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ScanEqual(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as ScanBitAnd, with the same growing Slot1 segment; its resumption promise
        /// uses label 4.
        /// </summary>
        public virtual Flowable ScanEqual(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable matches =  null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, sa));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                if ((matches = MatchEqualOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 4 resumes this scan one cell past exp, with the original list start
                    // and the frame before Slot1.
                    return matches.interleave(new GenericPromise(this, 4, new object[] {exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            // exp is nil here, so no match was found and the result is empty.
            return MatchEqualOperand(exp, cframe, env, globals);
        }
        
        public virtual Flowable MatchEqualOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // Label 3 binds Slot2 to the elements after the tested one.
                return CheckEqualOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reached through call label 3 after the operator element matched.
        /// </summary>
        public virtual Flowable MatchEqualRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEqualRest(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindEqualRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 runs from exp to the end of the list, possibly empty.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The Equal rule's element filter: a null check result gives no match, and non-null
        /// results are cast to Compound.
        /// </summary>
        public virtual Flowable CheckEqualOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp checkedExp = WfeHelper.wfeCheckExpression(exp);
            if (checkedExp != null)
            {
                return MatchEqualOperator((Compound)(checkedExp), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same head test as the BitAnd rule: the element must be headed by BitXorSymbol, plainly
        /// or inside a typed expression.
        /// </summary>
        public virtual Flowable MatchEqualOperator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
                {
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                // The head is bound as written, so a typed wrapper survives into the build.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindEqualTail(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindEqualTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot3 is the matched element's argument list.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Same reassembly as BuildBitAnd, but the assembled list goes to the function bound to
        /// EqualSymbol.
        /// </summary>
        public virtual Flowable BuildEqual(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.EqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                        .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Reached through call label 6 after the operator element matched.
        /// </summary>
        public virtual Flowable MatchNotEqualRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNotEqualRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same reassembly as BuildBitAnd, but the list goes to the function bound to
        /// LessThanSymbol; used by rule 3 and label 11.
        /// </summary>
        public virtual Flowable BuildLessThan(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.LessThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                        .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        public virtual Flowable BindNotEqualRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 is the NotEqual rule's suffix, from exp to the end of the list.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The NotEqual rule's element filter, with the same null and Compound rules as the others.
        /// </summary>
        public virtual Flowable CheckNotEqualOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp checkedExp = WfeHelper.wfeCheckExpression(exp);
            if (checkedExp != null)
            {
                return MatchNotEqualOperator((Compound)(checkedExp), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Head test for NotEqual, also against BitXorSymbol, plain or typed.
        /// </summary>
        public virtual Flowable MatchNotEqualOperator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
                {
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                // The head is kept as written for the build.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindNotEqualTail(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindNotEqualTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot3 is the matched element's argument list.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Same reassembly as BuildBitAnd, but the list goes to the function bound to
        /// NotEqualSymbol.
        /// </summary>
        public virtual Flowable BuildNotEqual(Environment env, Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.NotEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol)
                        .apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// NotEqual's entry point, starting from an empty frame.
        /// </summary>
        public virtual Flowable MatchNotEqual(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ScanNotEqual(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as ScanBitAnd; the growing Slot1 segment and the label-7 promise let later
        /// positions be tried lazily.
        /// </summary>
        public virtual Flowable ScanNotEqual(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable matches =  null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, sa));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                if ((matches = MatchNotEqualOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 7 resumes one cell past exp with the saved list start and the frame
                    // before Slot1.
                    return matches.interleave(new GenericPromise(this, 7, new object[] {exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            // exp is nil here, so this gives the empty stream.
            return MatchNotEqualOperand(exp, cframe, env, globals);
        }
        
        public virtual Flowable MatchNotEqualOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // Label 6 binds Slot2 to the elements after the tested one.
                return CheckNotEqualOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reached through call label 9 after the operator element matched.
        /// </summary>
        public virtual Flowable MatchLessThanRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindLessThanRest(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindLessThanRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot2 is the LessThan rule's suffix, possibly empty.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// LessThan's entry point, starting from an empty frame.
        /// </summary>
        public virtual Flowable MatchLessThan(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ScanLessThan(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as ScanBitAnd; the growing Slot1 segment and the label-10 promise let later
        /// positions be tried lazily.
        /// </summary>
        public virtual Flowable ScanLessThan(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable matches =  null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, sa));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                if ((matches = MatchLessThanOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 10 resumes one cell past exp with the saved list start and the frame
                    // before Slot1.
                    return matches.interleave(new GenericPromise(this, 10, new object[] {exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            // exp is nil here, so this gives the empty stream.
            return MatchLessThanOperand(exp, cframe, env, globals);
        }
        
        public virtual Flowable MatchLessThanOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // Label 9 binds Slot2 to the elements after the tested one.
                return CheckLessThanOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The LessThan rule's element filter, with the same null and Compound rules as the others.
        /// </summary>
        public virtual Flowable CheckLessThanOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp checkedExp = WfeHelper.wfeCheckExpression(exp);
            if (checkedExp != null)
            {
                return MatchLessThanOperator((Compound)(checkedExp), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Head test for LessThan, also against BitXorSymbol, plain or typed.
        /// </summary>
        public virtual Flowable MatchLessThanOperator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
                {
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                // The head is kept as written for BuildLessThan.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindLessThanTail(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindLessThanTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Slot3 is the matched element's argument list, and this frame completes a match.
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
        }
    }
}
