/*
 * Defines translator closures that run against an Environment and talk to one another only through
 * variables in it. DefineProcedure takes an original and an extended expression, points
 * CurrentStatement at the extended one if the predicate allows it, and stores a contracted result
 * for TargetLanguage before restoring CurrentStatement. SequenceType and ValueSequenceType each
 * match a one-element form, binding Expression, and their execbody installs three closures of the
 * matching procedure class as GetExpType, CalcType and Trans. Each closure's apply picks its body
 * by closureid, builds a frame from the arguments and runs the body in the captured environment
 * extended by that frame. When the arguments do not fit, the exp argument decides between an empty
 * stream, returning exp itself, or an UnknownErrorException.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
    /// <summary>
    /// Closure with one body (closureid 0) that takes exactly two expressions and returns the value
    /// left in ResultSymbol; other closureids select no body in apply.
    /// </summary>
    public class DefineProcedure: ClosureAtom
    { 
        /// <summary>
        /// Chooses the body in apply; fixed at construction.
        /// </summary>
        int closureid;
        public DefineProcedure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Binds two arguments by position, so for (a b) OriginalExp is a and ExtendedExp is b. Any
        /// other length gives KStream.theEmptyStream, which apply reads as "arguments do not fit".
        /// </summary>
        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(TranslatorSymbols.OriginalExp, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(TranslatorSymbols.ExtendedExp, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs in the captured environment adjoined with the frame from BindArguments, so
        /// OriginalExp and ExtendedExp are visible here alongside CurrentStatement and the
        /// translator operators.
        /// </summary>
        public Flowable RunBody(Environment env, Globals globals)
        {
            // Saves CurrentStatement before the next step can overwrite it; the save must come
            // first or the restore below would put back the replaced value.
            env.defineVariable(TranslatorSymbols.OldCurrentStatement, env.lookupVariable(TranslatorSymbols.CurrentStatement)).forceAllSolutions();
            // Applies EqualPredicate to the list (OriginalExp CurrentStatement) and feeds its
            // result to an ifinternalfunction that calls back ifmethod with label 2132 or 2131;
            // only 2132 changes CurrentStatement.
            env.lookupVariable(TranslatorSymbols.EqualPredicate).apply(env.lookupVariable(TranslatorSymbols.OriginalExp).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.CurrentStatement).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(2132, 2131, this, env, globals)).forceAllSolutions();
            // Builds ArrowOperator(ExtendedExp), passes it with TargetLanguage to
            // TryToContractOperation, and stores the result in ResultSymbol. This runs while
            // CurrentStatement may still hold ExtendedExp.
            env.defineVariable(TranslatorSymbols.ResultSymbol, env.lookupVariable(TranslatorSymbols.TryToContractOperation).apply(env.lookupVariable(TranslatorSymbols.TargetLanguage).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.ExtendedExp).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            // Puts back the saved statement so that CurrentStatement is the same after the call as
            // before it, whichever branch ran above.
            env.setVariable(TranslatorSymbols.CurrentStatement, env.lookupVariable(TranslatorSymbols.OldCurrentStatement)).forceAllSolutions();
            return env.lookupVariable(TranslatorSymbols.ResultSymbol);
        }
        /// <summary>
        /// Callback target for the ifinternalfunction built in RunBody. Label 2132 sets
        /// CurrentStatement to ExtendedExp, label 2131 yields Globals.TRUE, and any other label
        /// returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable flow = null;
            switch (label)
            {
                case 2131:
                    flow = Globals.TRUE;
                    break;
                case 2132:
                    flow = env.setVariable(TranslatorSymbols.CurrentStatement, env.lookupVariable(TranslatorSymbols.ExtendedExp));
                    break;
                default:
                    break;
            }
            return flow;
        }
        /// <summary>
        /// For closureid 0, runs RunBody only when BindArguments produced a frame; its head is
        /// adjoined to the captured env, not to the caller's.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable applyresult =null;
            Flowable funresult =null;
            switch (closureid)
            {
                case 0:
                    funresult = BindArguments(args, env, globals);
                    if(funresult != KStream.theEmptyStream)
                        applyresult = RunBody(env.adjoin(funresult.getHead()), globals);
                    break;
            }
            // Fallback when the arguments did not fit. If exp is CallXOperator the result is an
            // empty stream; if exp is any other symbol it is returned unchanged. Otherwise an
            // UnknownErrorException is thrown with exp's text, or "Out of the language" when exp
            // is null.
            if (funresult == KStream.theEmptyStream)
                if (exp == TranslatorSymbols.CallXOperator)
                    applyresult = KStream.theEmptyStream;
                else if (exp is SymbolAtom) applyresult = exp;
                else throw new UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
            return applyresult;
        }
    }
    /// <summary>
    /// initializeprimitives defines nothing in env; the constructor likewise does nothing.
    /// </summary>
    public class PrimitivesInitializer
    {
        public static void initializeprimitives(Environment env)
        {
        }
        public PrimitivesInitializer()
        {
        }
    }
}
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
    /// <summary>
    /// Closures installed by SequenceType.execbody: closureid 0 is GetExpType, 1 is CalcType and 2
    /// is Trans. All run in the environment that execbody received.
    /// </summary>
    public class SequenceProcedure: ClosureAtom
    {
        int closureid;
        public SequenceProcedure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Body of Trans: wraps Expression with ArrowOperator and passes that single value to
        /// PercentPostDecrement, returning its result.
        /// </summary>
        public Flowable ReduceTail(Environment env, Globals globals)
        {
            Flowable resultApply = env.lookupVariable(TranslatorSymbols.PercentPostDecrement);
            return resultApply.apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.Expression).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }
        /// <summary>
        /// Body of CalcType: builds the one-element message (GetExpType), resolves it against the
        /// bound Expression through MUtils.theexecuting, and applies what comes back with no
        /// arguments.
        /// </summary>
        public Flowable InvokeSelf(Environment env, Globals globals)
        {
            Flowable resultApply = MUtils.theexecuting(new Compound(((Sexp)TranslatorSymbols.GetExpType), Compound.nil), env.lookupVariable(TranslatorSymbols.Expression));
            return resultApply.apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Body of GetExpType: tests TypeSymbol with NullPredicate and flatmaps the outcome through
        /// ifinternalfunction labels 2156 and 2155, which ifmethod resolves.
        /// </summary>
        public Flowable FlatMapValues(Environment env, Globals globals)
        {
            Flowable resultApply = env.lookupVariable(TranslatorSymbols.NullPredicate);
            return resultApply.apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(2156, 2155, this, env, globals));
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to Tl. For example, (x) binds Tl to x, while
        /// () or (x y) yield the empty stream that apply treats as a mismatch.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(TranslatorSymbols.Tl, (Flowable)exp.car));
                return frame;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 2156 calls CalcType and stores its result in TypeSymbol; label 2155 returns the
        /// current TypeSymbol. Any other label gives null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable flow = null;
            switch (label)
            {
                case 2155:
                    flow = env.lookupVariable(TranslatorSymbols.TypeSymbol);
                    break;
                case 2156:
                    flow = env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals));
                    break;
                default:
                    break;
            }
            return flow;
        }
        /// <summary>
        /// Dispatches on closureid. For 0 and 1, only an empty argument list is accepted, and the
        /// empty frame PairFrame.nil stands in for a successful binding. For 2, BindSingleArgument
        /// supplies the frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable applyresult = null;
            Flowable funresult = null;
            switch (closureid)
            {
                case 0:
                    if (args == Compound.nil)
                    {
                        // Setting funresult to a frame rather than the empty stream keeps the
                        // mismatch fallback below from firing.
                        funresult = PairFrame.nil;
                        applyresult = FlatMapValues(env.adjoin(funresult.getHead()), globals);
                    }
                    else funresult = KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        funresult = PairFrame.nil;
                        applyresult = InvokeSelf(env.adjoin(funresult.getHead()), globals);
                    }
                    else funresult = KStream.theEmptyStream;
                    break;
                case 2:
                    funresult = BindSingleArgument(args, env, globals);
                    if (funresult != KStream.theEmptyStream)
                        applyresult = ReduceTail(env.adjoin(funresult.getHead()), globals);
                    break;
            }
            // Same fallback as DefineProcedure.apply: CallXOperator gives an empty stream, another
            // symbol is returned as is, and anything else throws.
            if (funresult == KStream.theEmptyStream)
                if (exp == TranslatorSymbols.CallXOperator)
                    applyresult = KStream.theEmptyStream;
                else if (exp is SymbolAtom) applyresult = exp;
                else throw new UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
            return applyresult;
        }
    }
    /// <summary>
    /// Type constructor whose functor is PostDecrementOperator. It registers under
    /// VjStatementExpression and installs SequenceProcedure closures.
    /// </summary>
    public class SequenceType: TypeConstructor
    {
        /// <summary>
        /// Declares the VjStatementExpression type in env before binding functor to a new instance.
        /// The constructor also defines VjStatementExpression to that instance.
        /// </summary>
        public static Flowable CreateTypeBinding(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(TranslatorSymbols.VjStatementExpression);
            return env.defineVariable(functor, new SequenceType(env, globals));
        }
        /// <summary>
        /// Stores the environment and globals passed in, and sets the type to
        /// VjStatementExpression.
        /// </summary>
        public SequenceType(Environment e, Globals g)
            : base(TranslatorSymbols.PostDecrementOperator)
        {
            env = e;
            globals = g;
            type = TranslatorSymbols.VjStatementExpression;
            e.defineVariable(TranslatorSymbols.VjStatementExpression, this);
        }
        /// <summary>
        /// Matches only a one-element list, binding its element to Expression. For example, (e)
        /// gives a frame with Expression = e; () or (e f) gives the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(TranslatorSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Order matters: InitializeSequence must define TypeSymbol and GetExpType before CalcType
        /// and Trans are added, since GetExpType reads TypeSymbol and CalcType sends GetExpType.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            InitializeSequence(env, globals).forceAllSolutions();
            env.defineVariable(TranslatorSymbols.CalcType, new SequenceProcedure(1, env, globals));
            env.defineVariable(TranslatorSymbols.Trans, new SequenceProcedure(2, env, globals));
        }
        /// <summary>
        /// Starts TypeSymbol as Compound.nil, so the first GetExpType call sees that value in its
        /// NullPredicate test. It then returns the definition of GetExpType as closureid 0.
        /// </summary>
        public Flowable InitializeSequence(Environment env, Globals globals)
        {
            env.defineVariable(TranslatorSymbols.TypeSymbol, Compound.nil).forceAllSolutions();
            return env.defineVariable(TranslatorSymbols.GetExpType, new SequenceProcedure(0, env, globals));
        }
    }
}
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
    /// <summary>
    /// Counterpart of SequenceProcedure used by ValueSequenceType. It has the same three closureids
    /// but hands the arrow-wrapped Expression to PercentPostIncrement, and its ifmethod labels are
    /// 2154 and 2153.
    /// </summary>
    public class ValueSequenceProcedure: ClosureAtom
    {
        int closureid;
        public ValueSequenceProcedure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Body of Trans here: passes ArrowOperator(Expression) as the one argument of
        /// PercentPostIncrement.
        /// </summary>
        public Flowable ProcessValueTail(Environment env, Globals globals)
        {
            Flowable resultApply = env.lookupVariable(TranslatorSymbols.PercentPostIncrement);
            return resultApply.apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.Expression).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }
        /// <summary>
        /// Body of CalcType: sends (GetExpType) to the bound Expression via MUtils.theexecuting and
        /// applies the result with no arguments.
        /// </summary>
        public Flowable InvokeValueSelf(Environment env, Globals globals)
        {
            Flowable resultApply = MUtils.theexecuting(new Compound(((Sexp)TranslatorSymbols.GetExpType), Compound.nil), env.lookupVariable(TranslatorSymbols.Expression));
            return resultApply.apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Body of GetExpType: NullPredicate on TypeSymbol, with the outcome flatmapped through
        /// labels 2154 and 2153.
        /// </summary>
        public Flowable FlatMapValueItems(Environment env, Globals globals)
        {
            Flowable resultApply = env.lookupVariable(TranslatorSymbols.NullPredicate);
            return resultApply.apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(2154, 2153, this, env, globals));
        }
        /// <summary>
        /// Binds Tl to the sole argument. Empty or longer argument lists give the empty stream.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(TranslatorSymbols.Tl, (Flowable)exp.car));
                return frame;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 2154 stores the result of CalcType in TypeSymbol, label 2153 returns TypeSymbol,
        /// and other labels give null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable flow = null;
            switch (label)
            {
                case 2153:
                    flow = env.lookupVariable(TranslatorSymbols.TypeSymbol);
                    break;
                case 2154:
                    flow = env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals));
                    break;
                default:
                    break;
            }
            return flow;
        }
        /// <summary>
        /// Closureids 0 and 1 accept only an empty argument list and use PairFrame.nil as the
        /// frame; closureid 2 binds one argument through BindSingleValue.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable applyresult = null;
            Flowable funresult = null;
            switch (closureid)
            {
                case 0:
                    if (args == Compound.nil)
                    {
                        funresult = PairFrame.nil;
                        applyresult = FlatMapValueItems(env.adjoin(funresult.getHead()), globals);
                    }
                    else funresult = KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        funresult = PairFrame.nil;
                        applyresult = InvokeValueSelf(env.adjoin(funresult.getHead()), globals);
                    }
                    else funresult = KStream.theEmptyStream;
                    break;
                case 2:
                    funresult = BindSingleValue(args, env, globals);
                    if (funresult != KStream.theEmptyStream)
                        applyresult = ProcessValueTail(env.adjoin(funresult.getHead()), globals);
                    break;
            }
            // Arguments did not fit: CallXOperator yields an empty stream, other symbols are
            // returned, and anything else throws UnknownErrorException.
            if (funresult == KStream.theEmptyStream)
                if (exp == TranslatorSymbols.CallXOperator)
                    applyresult = KStream.theEmptyStream;
                else if (exp is SymbolAtom) applyresult = exp;
                else throw new UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
            return applyresult;
        }
    }
    /// <summary>
    /// Same as SequenceType except that its functor is PostIncrementDollar and it installs
    /// ValueSequenceProcedure closures.
    /// </summary>
    public class ValueSequenceType: TypeConstructor
    {
        /// <summary>
        /// Declares VjStatementExpression and binds functor to a new ValueSequenceType, whose
        /// constructor also defines VjStatementExpression.
        /// </summary>
        public static Flowable CreateValueTypeBinding(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(TranslatorSymbols.VjStatementExpression);
            return env.defineVariable(functor, new ValueSequenceType(env, globals));
        }
        /// <summary>
        /// Sets env, globals and type VjStatementExpression, then binds VjStatementExpression in e
        /// to this instance.
        /// </summary>
        public ValueSequenceType(Environment e, Globals g)
            : base(TranslatorSymbols.PostIncrementDollar)
        {
            env = e;
            globals = g;
            type = TranslatorSymbols.VjStatementExpression;
            e.defineVariable(TranslatorSymbols.VjStatementExpression, this);
        }
        /// <summary>
        /// Binds Expression when exp has exactly one element; otherwise the empty stream signals no
        /// match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(TranslatorSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines TypeSymbol and GetExpType first, then CalcType (closureid 1) and Trans
        /// (closureid 2), so every variable the closures read exists before they are installed.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            InitializeValueSequence(env, globals).forceAllSolutions();
            env.defineVariable(TranslatorSymbols.CalcType, new ValueSequenceProcedure(1, env, globals));
            env.defineVariable(TranslatorSymbols.Trans, new ValueSequenceProcedure(2, env, globals));
        }
        /// <summary>
        /// Resets TypeSymbol to Compound.nil and defines GetExpType as a closureid 0
        /// ValueSequenceProcedure, returning that definition.
        /// </summary>
        public Flowable InitializeValueSequence(Environment env, Globals globals)
        {
            env.defineVariable(TranslatorSymbols.TypeSymbol, Compound.nil).forceAllSolutions();
            return env.defineVariable(TranslatorSymbols.GetExpType, new ValueSequenceProcedure(0, env, globals));
        }
    }
}
