/*
 * Registers pattern-matching properties in an environment and tests s-expressions against them,
 * each test yielding a Flowable: the incoming frame on success or KStream.theEmptyStream on
 * failure. Each constructor stores the environment and globals, sets the property's type symbol
 * and binds that symbol to the new instance with defineVariable, so constructing the object is
 * what makes it visible to lookups. smatch is the entry point of every class; it starts from
 * PairFrame.nil, and since no method here adds bindings, a success returns that same empty frame.
 * SequenceMatcher tries four alternatives lazily by chaining GenericPromise objects that come back
 * through call with a label, while the other three classes each test a single shape.
 */
namespace Zenletia.JLCA.LogicRules
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

    /// <summary>
    /// Accepts a form headed by DollarByte, DollarShort, DollarInteger or DollarLong with no
    /// arguments, trying the heads in that order and interleaving their results.
    /// </summary>
    public  class SequenceMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        /// <summary>
        /// Runs the DollarByte test at once and defers the rest. The promise carries label 2 and
        /// the four arguments, so when interleave forces it, call(2, ...) runs the DollarShort
        /// test, which defers label 1 (DollarInteger), which defers label 0 (DollarLong). The
        /// labels count down 2, 1, 0 and must stay in step with the cases in call.
        /// </summary>
        public  Flowable MatchSequence(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                // The starting frame is kept so every deferred alternative begins from the same
                // frame as the first test, not from anything the first test produced.
                Frame savedFrame = cframe;
                Flowable result = null;
                result = this.MatchHeadForm(exp,cframe,env,globals);
                // The state order is exp, frame, env, globals; call casts state[0] to state[3]
                // back in exactly this order, so changing either side breaks every deferred
                // branch.
                Flowable first = result; SequenceMatcher target = this; int nextLabel = 2; object[] promiseState = new object[]{exp,savedFrame,env,globals};
                return (first).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, nextLabel, promiseState));

        }
        /// <summary>
        /// Target of label 0: the last alternative in the chain, with nothing deferred after it.
        /// </summary>
        public  Flowable MatchRemainder(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                return this.MatchRestOfForm(exp,cframe,env,globals);

        }
        /// <summary>
        /// First step of label 1; call pairs its result with a promise for label 0.
        /// </summary>
        public  Flowable MatchTail(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                return this.MatchTailForm(exp,cframe,env,globals);

        }
        /// <summary>
        /// First step of label 2; call pairs its result with a promise for label 1.
        /// </summary>
        public  Flowable MatchLast(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                return this.MatchLastForm(exp,cframe,env,globals);

        }
        /// <summary>
        /// A null return from wfeFunctorCheckExpression for DollarLong means no match and yields
        /// the empty stream. A non-null return replaces exp, is cast to Compound, and its cdr, the
        /// argument list, goes to CheckRestEnd.
        /// </summary>
        public  Flowable MatchRestOfForm(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                                    LogicRules.SymbolCatalog.DollarLong))!=null)
                {
                    return this.CheckRestEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp))).cdr, 
                                    cframe, 
                                    env, 
                                    globals);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Accepts only an empty argument list: for a DollarLong form with no arguments the cdr
        /// equals Compound.nil and the unchanged frame is returned, while a form with even one
        /// argument gives the empty stream.
        /// </summary>
        public  Flowable CheckRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return (Flowable)(cframe);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Same steps as MatchRestOfForm, keyed on DollarInteger.
        /// </summary>
        public  Flowable MatchTailForm(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                                    LogicRules.SymbolCatalog.DollarInteger))!=null)
                {
                    return this.CheckTailEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp))).cdr, 
                                    cframe, 
                                    env, 
                                    globals);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Same zero-argument rule as CheckRestEnd, applied to the DollarInteger form.
        /// </summary>
        public  Flowable CheckTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return (Flowable)(cframe);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Same steps as MatchRestOfForm, keyed on DollarShort.
        /// </summary>
        public  Flowable MatchLastForm(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                                    LogicRules.SymbolCatalog.DollarShort))!=null)
                {
                    return this.CheckLastEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp))).cdr, 
                                    cframe, 
                                    env, 
                                    globals);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Same zero-argument rule as CheckRestEnd, applied to the DollarShort form.
        /// </summary>
        public  Flowable CheckLastEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return (Flowable)(cframe);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// The DollarByte test, the only alternative MatchSequence runs before any promise is
        /// created.
        /// </summary>
        public  Flowable MatchHeadForm(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                                    LogicRules.SymbolCatalog.DollarByte))!=null)
                {
                    return this.CheckHeadEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp))).cdr, 
                                    cframe, 
                                    env, 
                                    globals);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Same zero-argument rule as CheckRestEnd, applied to the DollarByte form.
        /// </summary>
        public  Flowable CheckHeadEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return (Flowable)(cframe);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Resumes a deferred alternative of MatchSequence. label picks the step, and state must
        /// hold exp, frame, env and globals in that order; arg is not read. A label other than 0, 1
        /// or 2 matches no case and returns null.
        /// </summary>
        public override  Flowable call(int label, object[] state, sexp arg)
        {
                Flowable result = null; object[] promiseState;
                switch(label)
                {
                 case 0:
                 {
                 // Last link in the chain: only the DollarLong test remains, so no further promise
                 // is made.
                 result = this.MatchRemainder((sexp)state[0], 
                                    (Frame)state[1], 
                                    (Environment)state[2], 
                                    (Globals)state[3]);
                 break;
                }
                 case 1:
                 {
                 Flowable first = this.MatchTail((sexp)state[0], 
                                    (Frame)state[1], 
                                    (Environment)state[2], 
                                    (Globals)state[3]);
                 // The same four values are packed again for label 0, so the DollarLong test sees
                 // the original expression and starting frame.
                 SequenceMatcher target = this; int nextLabel = 0; promiseState = new object[]{(sexp)state[0], 
                                    (Frame)state[1], 
                                    (Environment)state[2], 
                                    (Globals)state[3]}; result = (first).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, nextLabel, promiseState));
                 break;
                }
                 case 2:
                 {
                 Flowable first = this.MatchLast((sexp)state[0], 
                                    (Frame)state[1], 
                                    (Environment)state[2], 
                                    (Globals)state[3]);
                 // Trace for a DollarShort form with no arguments: the DollarByte test already
                 // gave the empty stream, this MatchLast call returns the frame, and the label 1
                 // promise, if forced, gives empty streams for the DollarInteger and DollarLong
                 // tests.
                 SequenceMatcher target = this; int nextLabel = 1; promiseState = new object[]{(sexp)state[0], 
                                    (Frame)state[1], 
                                    (Environment)state[2], 
                                    (Globals)state[3]}; result = (first).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, nextLabel, promiseState));
                 break;
                }
                }
                return result;

        }
        /// <summary>
        /// Registration is a side effect of construction: the instance is bound in e under
        /// IntegralType, the same symbol stored as its type. env, globals and type are fields of
        /// the Property base class.
        /// </summary>
        public  SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
                this.env = e;
                this.globals = g;
                this.type = SymbolCatalog.IntegralType;
                this.env.defineVariable(SymbolCatalog.IntegralType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));

        }
        /// <summary>
        /// The env and globals passed here, not the ones stored by the constructor, are handed to
        /// the match methods.
        /// </summary>
        public override  Flowable smatch(sexp exp, Environment env, Globals globals)
        {
                Flowable result = null;
                Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                result = this.MatchSequence(exp,emptyFrame,env,globals);
                return result;

        }
    }

    /// <summary>
    /// Accepts a DollarDot form with exactly two arguments whose first argument passes the
    /// VjNamesReference type test; the second argument is not examined.
    /// </summary>
    public  class PairTypeMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        public  Flowable MatchPairType(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                                    LogicRules.SymbolCatalog.DollarDot))!=null)
                {
                    return this.CheckPairType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp))).cdr, 
                                    cframe, 
                                    env, 
                                    globals);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// exp is the argument list after the head. Example: for DollarDot applied to a and b,
        /// Length is 2 and a is checked with AMHelper.isType against VjNamesReference; a failing
        /// check, or one or three arguments, gives the empty stream.
        /// </summary>
        public  Flowable CheckPairType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp.Length() == 2))
                {
                    if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LogicRules.SymbolCatalog.VjNamesReference, 
                                    exp.car, 
                                    env, 
                                    globals))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    }
                    else
                    {
                        exp = exp.cdr;
                        exp = exp.cdr;
                        return (Flowable)(cframe);

                    }

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Binds this instance in e under VjNamesReference, the same symbol CheckPairType tests its
        /// first argument against.
        /// </summary>
        public  PairTypeMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
                this.env = e;
                this.globals = g;
                this.type = SymbolCatalog.VjNamesReference;
                this.env.defineVariable(SymbolCatalog.VjNamesReference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));

        }
        /// <summary>
        /// Starts from the empty frame, so a successful match returns PairFrame.nil itself.
        /// </summary>
        public override  Flowable smatch(sexp exp, Environment env, Globals globals)
        {
                Flowable result = null;
                Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                result = this.MatchPairType(exp,emptyFrame,env,globals);
                return result;

        }
    }

    /// <summary>
    /// Accepts a DollarId form with exactly one argument, whatever that argument is.
    /// </summary>
    public  class SingleArgumentMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        public  Flowable MatchSingleArgument(sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                                    LogicRules.SymbolCatalog.DollarId))!=null)
                {
                    return this.CheckSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((exp))).cdr, 
                                    cframe, 
                                    env, 
                                    globals);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Succeeds when exp is not nil and exp.cdr is nil, that is, exactly one element. Examples:
        /// DollarId with x has cdr x followed by nil and matches; DollarId alone has a nil list and
        /// fails; DollarId with x and y has a non-nil cdr and fails.
        /// </summary>
        public  Flowable CheckSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if((false == (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)))))
                {
                    return (Flowable)(cframe);

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }

        }
        /// <summary>
        /// Binds this instance under VjNamesReference, the symbol PairTypeMatcher also binds and
        /// tests against in CheckPairType.
        /// </summary>
        public  SingleArgumentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
                this.env = e;
                this.globals = g;
                this.type = SymbolCatalog.VjNamesReference;
                this.env.defineVariable(SymbolCatalog.VjNamesReference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));

        }
        /// <summary>
        /// Starts from the empty frame, so a successful match returns PairFrame.nil itself.
        /// </summary>
        public override  Flowable smatch(sexp exp, Environment env, Globals globals)
        {
                Flowable result = null;
                Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                result = this.MatchSingleArgument(exp,emptyFrame,env,globals);
                return result;

        }
    }

    /// <summary>
    /// Accepts any expression that AMHelper.isType reports as VjReference, with no head symbol or
    /// argument checks; the instance registers under VjExpression.
    /// </summary>
    public  class TypeMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        public  TypeMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
                this.env = e;
                this.globals = g;
                this.type = SymbolCatalog.VjExpression;
                this.env.defineVariable(SymbolCatalog.VjExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));

        }
        /// <summary>
        /// The whole expression, not an argument list, goes to AMHelper.isType, and on success the
        /// empty frame itself is the result.
        /// </summary>
        public override  Flowable smatch(sexp exp, Environment env, Globals globals)
        {
                Flowable result = null;
                Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LogicRules.SymbolCatalog.VjReference, 
                                    exp, 
                                    env, 
                                    globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }
                else
                {
                    result = (Flowable)(emptyFrame);
                    return result;

                }

        }
    }

}
