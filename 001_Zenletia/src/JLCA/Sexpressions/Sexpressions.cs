/*
 * Rewrites a single string argument by finding each occurrence of the character run
 * "*statements-control*.", splitting the text around it and building a call to
 * maps-patch-statements-control-invokations. It also splices a statement segment into an
 * add-pre-stats execution, or simply returns a lone argument. PatchStatementsClosure.apply picks
 * one of three behaviours from closureid. Each behaviour first runs a binder that returns either a
 * Frame of bindings or KStream.theEmptyStream, and then runs a body evaluated in this.env adjoined
 * with that frame. Alternative matches are produced lazily as a stream: GenericPromise and
 * GenericInternalFunction call back into call() with a label and a saved state array. SymbolNames
 * holds the symbol atoms used for the bindings and lookups.
 */
namespace Zenletia.JLCA.Sexpressions
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// A closure atom whose behaviour is fixed at construction by the id passed in. Its bodies read
    /// the variables that the binders put into a fresh frame.
    /// </summary>
    public class PatchStatementsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour of apply: 0 runs add-pre-stats over the whole argument segment, 1
        /// returns a single argument, and 2 patches a single string argument. Any other value
        /// leaves both input and result null, so apply returns null.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; apply and call receive globals again on each
        /// invocation.
        /// </summary>
        public PatchStatementsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) 
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Gets bindings from the binder chosen by closureid, then evaluates the body under them.
        /// When exp is not CallXOperator, only the head of the binding stream is used. When it is
        /// CallXOperator, every frame is processed through flatmap.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable input = null;

            switch (closureid)
            {
                case 0:
                    // BindEmptySegment binds new-stats to the full argument list, so with no
                    // arguments the segment is simply empty.
                    input = BindEmptySegment(args, this.env, globals);
                    if (input != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without CallXOperator only the first frame counts. With it, flatmap
                        // sends each frame to call with label 0 and carries globals in the state
                        // array.
                        if (exp != SymbolNames.CallXOperator)
                            result = ExecuteAddPreStats(this.env.adjoin((Frame) input.getHead()), globals);
                        else result = input.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals}));
                    }
                    break;
                case 1:
                    // Succeeds only for exactly one argument. For args (5) this binds x to 5, and
                    // the body returns 5.
                    input = BindFirstArgument(args, this.env, globals);
                    if (input != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = ReadBoundArgument(this.env.adjoin((Frame) input.getHead()), globals);
                    break;
                case 2:
                    // Can yield several frames, one per occurrence of the marker in the string.
                    // Outside CallXOperator mode only the first occurrence is patched.
                    input = ResolveSingleArgument(args, this.env, globals);
                    if (input != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperator)
                            result = ApplyMapsPatch(this.env.adjoin((Frame) input.getHead()), globals);
                        else result = input.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
                    }
                    break;
            }

            // Handles the binder finding no match. The CallXOperator caller gets an empty stream,
            // a symbol expression is returned unchanged, and anything else raises an
            // UnknownErrorException using the text of exp, or "Out of the language" when exp is
            // null.
            if (input == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolNames.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        result = exp;
                    else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }

            return result;
        }

        /// <summary>
        /// Callback entry for the stream helpers. Labels 0 and 2 are the per-frame bodies used by
        /// flatmap in apply, and label 1 resumes the string scan.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            switch(label)
            {
                case 0:
                    // The adjoined environment is written to the static
                    // InternalFunction.addjoinresult before use, so this value is shared across
                    // every caller of that field.
                    InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = ExecuteAddPreStats(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 1:
                    // State holds the position where the last match was found, the start of the
                    // string, the frame before s1 was bound, the environment and globals. Resuming
                    // at the cdr makes the scan continue one character later.
                    result = ExpandStatements(((Compound) state[0]).cdr, (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = ApplyMapsPatch(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Accepts only a one-element argument list. It starts from an empty PairFrame and returns
        /// the empty stream for zero or several arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame iframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return ResolveStringArgument(exp.car, iframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Non-string arguments give the empty stream. A string is turned into its character list
        /// so the matcher can walk it one character at a time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                return ExpandSegment(((StringAtom) exp).toCharList(), cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Begins the scan at the first character, with the segment start and the current position
        /// both at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandStatements(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries every split point, from the current position to the end, looking for the marker.
        /// s1 is a SegmentAtom running from iseg up to the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // tmpframe keeps the frame without s1, so the resumed scan can bind a fresh s1 instead
            // of stacking a second one.
            Frame tmpframe = cframe; Flowable result = null; SegmentAtom values = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(SymbolNames.FirstSegment, values));
            // setEnd runs after exp has advanced, so s1 always ends just before the character
            // being tested. For "ab*statements-control*.c", s1 is "ab" when the marker is found.
            for (; exp != Compound.nil; exp = exp.cdr, values.setEnd(exp))
            {
                // On a match, the frame is returned right away, and the search for later
                // occurrences is deferred in a promise that is interleaved with it.
                if ((result = MatchStatementPrefix(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, tmpframe, env, globals}));
            }

            // Reached when exp is nil, where the prefix check fails at once, so this returns the
            // empty stream.
            return MatchStatementPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares 21 characters in order, against the constants whose names spell
        /// "*statements-control*.". It stops with the empty stream at the first mismatch or when
        /// the list ends too early.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementPrefix(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharStar)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharS)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharT)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharA)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharT)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharE)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharM)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharE)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharN)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharT)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharS)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharDash)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharC)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharO)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharN)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharT)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharR)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharO)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharL)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharStar)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(CharacterAtomConstants.CharDot)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            // exp now points just past the final dot, and everything from there to the end becomes
            // s2.
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds s2 to the rest of the list, running from exp to nil, and returns the frame as the
        /// single binding result; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.SecondSegment, new SegmentAtom(exp, Compound.nil)));
            
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMapsPatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Builds s1, then the characters named M A P S Dash, then s2, joining the parts with
            // append and cons. It applies the string variable to that list and passes the result,
            // as a one-element list, to maps-patch-statements-control-invokations. For
            // "ab*statements-control*.c" the text becomes "abmaps-c".
            return
              env.lookupVariable(SymbolNames.MapsPatchControlSymbol).apply(env.lookupVariable(SymbolNames.StringSymbol).apply(env.lookupVariable(SymbolNames.FirstSegment).cross(Compound.appendFunc, (CharacterAtomConstants.CharM).cross(Compound.consFunc, (CharacterAtomConstants.CharA).cross(Compound.consFunc, (CharacterAtomConstants.CharP).cross(Compound.consFunc, (CharacterAtomConstants.CharS).cross(Compound.consFunc, (CharacterAtomConstants.CharDash).cross(Compound.consFunc, (env.lookupVariable(SymbolNames.SecondSegment)).cross(Compound.appendFunc, Compound.nil))))))), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals);
        }

        /// <summary>
        /// Binds x to the sole argument. Zero or several arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame iframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                iframe = iframe.addBinding(new Binding(SymbolNames.Variable, exp.car));
                return iframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns whatever the binder stored in x, so behaviour 1 gives back its argument
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadBoundArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return env.lookupVariable(SymbolNames.Variable);
        }

        /// <summary>
        /// Starts from an empty PairFrame. Unlike the other binders, it puts no limit on the number
        /// of arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame iframe = PairFrame.nil;

            return AddNewStatsBinding(exp, exp, iframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddNewStatsBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment runs from the first argument to nil, covering the whole argument list.
            cframe = cframe.addBinding(new Binding(SymbolNames.NewStats, new SegmentAtom(exp, Compound.nil)));
            
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAddPreStats(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            // Evaluates new-stats in the first joker environment, then evaluates that value again
            // in the second joker environment, and appends nil. The result is applied to what
            // MUtils.theexecuting returns for the form (add-pre-stats) and the value of
            // *statements-control*.
            return
              MUtils.theexecuting(new Compound(SymbolNames.AddPreStats, Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.NewStats).cross(Compound.consFunc, (env.lookupVariable(SymbolNames.JokerEnvironment1)).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, (env.lookupVariable(SymbolNames.JokerEnvironment2)).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals);
        }
    }
    public class PrimitivesInitializer
    {
        public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
        }
    }

    /// <summary>
    /// Symbol atoms looked up once at class load. They name the bindings made by the binders and
    /// the functions and environments that the bodies fetch from the environment.
    /// </summary>
    public class SymbolNames
    {
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSegment = SymbolTable.getSymbol("s1");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable = SymbolTable.getSymbol("x");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsPatchControlSymbol = SymbolTable.getSymbol("maps-patch-statements-control-invokations");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStats = SymbolTable.getSymbol("new-stats");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = SymbolTable.getSymbol("eval");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = SymbolTable.getSymbol("string");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerEnvironment2 = SymbolTable.getSymbol("*joker-environment2*");

        /// <summary>
        /// apply compares exp to this atom with the != and == operators to pick between the
        /// single-frame mode and the flatmap mode.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondSegment = SymbolTable.getSymbol("s2");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerEnvironment1 = SymbolTable.getSymbol("*joker-environment1*");
    }
}
