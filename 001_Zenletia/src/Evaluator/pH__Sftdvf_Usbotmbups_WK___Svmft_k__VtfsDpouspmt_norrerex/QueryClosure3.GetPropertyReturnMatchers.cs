/*
 * Recognises one nested s-expression shape for a property read and records its pieces as bindings
 * in a frame. A match either yields a stream of extended frames or returns
 * `KStream.theEmptyStream`, which callers test by reference. A functor check
 * (`wfeFunctorCheckExpression`) opens each tagged node, and each fixed-length argument list is
 * checked by hand. Variable-length runs are found by scanning each split point of a list, binding
 * the prefix as a `SegmentAtom` and trying the suffix. Later results come from `flatmap` and
 * `interleave` with delayed calls chosen by a numeric index on this object, so the results are
 * produced lazily.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only when `exp` is tagged with `IdMarkerSymbol`; the node's argument list then
        /// goes to `BindIdMarkerName`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from the functor check is treated as a compound whose `cdr` holds
            // the arguments; null means the tag did not match, and the empty stream reports that
            // failure.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.IdMarkerSymbol)) != null) return BindIdMarkerName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly one argument and binds `FieldNameSymbol` to it; the extended frame is
        /// itself returned as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdMarkerName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both tests are needed: `nil` means no argument, and a non-nil `cdr` means two or
            // more, so a list such as `(x y)` fails.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FieldNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts any expression and returns the frame unchanged as its only result, so this
        /// position never constrains the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        /// <summary>
        /// Entry matcher for a `GetPropertySymbol` node; its arguments go to
        /// `MatchGetPropertyArgs`, and any other node yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.GetPropertySymbol)) != null) return MatchGetPropertyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must match the `Seq` shape, and each frame that produces is handed on
        /// with the remaining arguments; an empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetPropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // `headResult` can hold several frames because the sequence matcher tries more
                // than one split point.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headResult = MatchSeq(exp.car, cframe, env, globals);
                QueryClosure3 target = this;
                // Index 22 selects which delayed call on this object `flatmap` runs for each head
                // frame, so it must stay in step with the object's dispatch.
                int callIndex = 22;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                // The arguments are stored now and used only when the stream is forced, which
                // keeps the search lazy.
                return headResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the whole list given, so it always succeeds with exactly one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmbeddedComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindEmbeddedCommentsSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// The bound segment runs from `exp` to `nil`, covering every remaining element; `iseg`
        /// takes no part in building it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmbeddedCommentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EmbeddedCommentsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Matches a `SeqSymbol` node and searches its arguments for a split around a `Return`
        /// statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.SeqSymbol)) != null) return MatchSeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the split search with an empty prefix: `exp` and `iseg` are the same list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchSeqSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Finds where a `Return` element can sit in the list. The elements before it go in
        /// `StatementSlotOne`, and the `Return` and the elements after it are matched by
        /// `MatchReturnHead`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame is kept from before the segment binding so the delayed continuation can
            // rebind the segment from a clean frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment starts empty, with start and end both at `iseg`; the loop widens it by
            // moving its end.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The bound atom is the same object the loop later changes with `setEnd`, so at each
            // attempt the binding shows the prefix up to the current position.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StatementSlotOne, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // For example, in `(a b (return …) c)` the first two attempts fail because `a` and `b`
            // are not returns. On the third, the segment covers `[a b]` and `MatchReturnHead`
            // succeeds on `((return …) c)`.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(result = MatchReturnHead(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                QueryClosure3 target = this;
                int callIndex = 21;
                object[] callArgs = new object[5];
                callArgs[0] = exp;
                callArgs[1] = iseg;
                callArgs[2] = startFrame;
                callArgs[3] = env;
                callArgs[4] = globals;
                // The first successful split is returned at once, and `interleave` mixes in later
                // results from the promise at index 21. That promise gets the current position,
                // the list start and the pre-binding frame, so later splits are searched only on
                // demand.
                return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            }
            // The loop only ends here when `exp` is `nil`, and `MatchReturnHead` gives the empty
            // stream for `nil`, so finding no return element yields no match.
            return MatchReturnHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs a non-empty list whose first element matches the `Return` shape. Each resulting
        /// frame is then combined with the rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // `MatchReturn` succeeds at most once, returning either the extended frame or the
                // empty stream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headResult = MatchReturn(exp.car, cframe, env, globals);
                QueryClosure3 target = this;
                int callIndex = 20;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                // Index 20 selects the delayed call that handles the elements after the `Return`
                // for each frame.
                return headResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Takes the whole list given, including `nil`, and so always succeeds with one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindTrailingStatementsSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// `StatementSlotTwo` receives a segment from `exp` to the end of the list; `iseg` takes no
        /// part in it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingStatementsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StatementSlotTwo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Matches a `ReturnSymbol` node and passes its arguments to `MatchReturnArgs`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturn(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.ReturnSymbol)) != null) return MatchReturnArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument, the returned expression; no argument or several arguments
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchReturnedId(exp.car, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The returned expression must itself be an `IdMarkerSymbol` node, so the pattern reads as
        /// return of a marked name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnedId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.IdMarkerSymbol)) != null) return BindReturnedFieldName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Does the same single-argument check and `FieldNameSymbol` binding as `BindIdMarkerName`,
        /// for the name inside the return.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReturnedFieldName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FieldNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Works on a value that is already a `SegmentAtom`, such as one bound by an earlier match.
        /// Its `segmentValue()` list is matched as property declarations, and any other kind of
        /// value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return MatchPropertyDeclarations(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the declaration split search with an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyDeclarations(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchPropertyDeclSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Finds where a `PropertyMarkerSymbol` element sits in the list. Elements before it are
        /// bound as `PropertyDeclFirst`, and the marker and the elements after it go to
        /// `MatchPropertyMarkerHead`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyDeclSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame from before the prefix binding is saved for the delayed continuation, as
            // in `MatchSeqSegment`.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The same segment object is changed by `setEnd` as the loop moves forward, so the
            // binding tracks the current prefix.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyDeclFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // For example, `(d1 d2 (marker …) d3)` succeeds at the third position with
            // `PropertyDeclFirst` covering `[d1 d2]`.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(result = MatchPropertyMarkerHead(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                QueryClosure3 target = this;
                int callIndex = 19;
                object[] callArgs = new object[5];
                callArgs[0] = exp;
                callArgs[1] = iseg;
                callArgs[2] = startFrame;
                callArgs[3] = env;
                callArgs[4] = globals;
                // Returns the first split found, with later splits produced lazily by the promise
                // at index 19.
                return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            }
            // `exp` is `nil` here, so this always gives the empty stream.
            return MatchPropertyMarkerHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// The list's first element must match the property marker shape, and the remaining
        /// elements are matched once for each frame that produces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyMarkerHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headResult = MatchPropertyMarker(exp.car, cframe, env, globals);
                QueryClosure3 target = this;
                int callIndex = 18;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                // Index 18 selects the delayed call that handles the declarations after the
                // marker.
                return headResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Always succeeds, binding the whole remaining list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingDeclarations(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindRemainingDeclarationsSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// `PropertyDeclSecond` receives a segment from `exp` to `nil`; `iseg` takes no part in it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingDeclarationsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyDeclSecond, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        /// <summary>
        /// Matches a `PropertyMarkerSymbol` node and scans its arguments for modifiers followed by
        /// a filtered element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.PropertyMarkerSymbol)) != null) return MatchPropertyMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the modifier split search with an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchPropertyModsSegment(exp, exp, cframe, env, globals);
        /// <summary>
        /// Binds the leading run of arguments as `PropertyModsSymbol` and looks for the first
        /// position where `MatchFilteredHead` succeeds on the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyModsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyModsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // For example, in `(m1 m2 x …)`, if `m1` and `m2` fail the filter and `x` passes, the
            // modifiers segment is `[m1 m2]`.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(result = MatchFilteredHead(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                QueryClosure3 target = this;
                int callIndex = 17;
                object[] callArgs = new object[5];
                callArgs[0] = exp;
                callArgs[1] = iseg;
                callArgs[2] = startFrame;
                callArgs[3] = env;
                callArgs[4] = globals;
                return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            }
            // Reached only with `exp` equal to `nil`, so the result is the empty stream.
            return MatchFilteredHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// The list's first element is matched by `BindExpression` and then screened by
        /// `FilterByCondition`, and only frames that pass go on to the rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilteredHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The filter receives the match result as it is, so an empty result from
                // `BindExpression` stays empty.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headResult = FilterByCondition(BindExpression(exp.car, cframe, env, globals), env, globals);
                QueryClosure3 target = this;
                int callIndex = 16;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                // Index 16 selects the delayed call applied to each surviving frame along with the
                // remaining elements.
                return headResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reads a declaration list in order: a type, an argument list, then implementations ending
        /// in two accessors. Lists shorter than two elements fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Binds the first element as the property type. If the next check fails, this
                // extended frame is dropped, because only the empty stream is returned.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The second element becomes `PropertyArgsSymbol`, and whatever follows it goes on to
            // the implementation scan.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The remainder is passed as both the scan position and the segment start, so the
            // implementations prefix starts empty.
            return MatchPropertyImpsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds `PropertyImpsSymbol` to a growing prefix and looks for a suffix that
        /// `BindAccessors` accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyImpsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyImpsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            // Within this loop only a suffix of exactly two elements is accepted. For `(p q g s)`:
            // lengths 4 and 3 fail, and at `(g s)` the prefix is `[p q]` and the match succeeds.
            for (; (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object)(result = BindAccessors(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                QueryClosure3 target = this;
                int callIndex = 15;
                object[] callArgs = new object[5];
                callArgs[0] = exp;
                callArgs[1] = iseg;
                callArgs[2] = startFrame;
                callArgs[3] = env;
                callArgs[4] = globals;
                // Later results come from the promise at index 15, which is given the current
                // position and the frame from before the segment binding.
                return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            }
            // Reached after the loop with `exp` at `nil`.
            return BindAccessors(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a list of exactly two elements and binds them in order as the getter and
        /// the setter. Any other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAccessors(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                // The first element is bound as `PropertyGetSymbol`, and the second, reached after
                // advancing `exp`, as `PropertySetSymbol`.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyGetSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertySetSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Keeps or drops a match result depending on the value `EvaluateCondition` gives in an
        /// environment extended with that result's bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty match needs no evaluation and stays empty.
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // A non-empty `matchresult` is cast to `Frame`, so it must be a single frame here,
                // not a stream of several; otherwise the cast throws at runtime.
                result = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                // If the condition gives no values, the match is dropped. If it gives one value,
                // the match is kept unless that value is the `Globals.FALSE` object, tested by
                // reference. For example, a singleton true value returns `matchresult` unchanged.
                if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    QueryClosure3 target = this;
                    int callIndex = 14;
                    object[] callArgs = new object[1];
                    callArgs[0] = matchresult;
                    // If the condition gives several values, each one goes through the delayed
                    // call at index 14 together with the original match result, and those calls
                    // supply the filtered stream.
                    result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
                }
                return result;
            }
        }
    }
}
