/*
 * Recognises a call-operator expression followed by a body of further expressions and, once
 * matched, sets up the bindings and closures that translate it. match walks the input through
 * SolveFrom, CheckFunctor, BindHead and BindTailSegment, then AddExpressionBinding and
 * StartFromCompound. Each step extends one immutable frame and hands it to the next through
 * flatmap continuations that the call dispatcher routes by label. execbody later reads the method
 * reference that match binds, clones and classifies it, and defines the per-expansion state and
 * closures in the environment. Install and the constructor both register the instance in the given
 * environment.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
    public class AppendTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Declares the statement-expression type before binding the functor, so the type exists by
        /// the time the constructor runs; the stream from defineVariable is returned for the caller
        /// to force.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.declareType(TranslationSymbols.StatementExpressionSymbol);

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.defineVariable(functor, new AppendTypeConstructor(env, globals));

            return result;
        }

        /// <summary>
        /// The order matters: BaseTypeSymbol is defined from the clone before it is classified, and
        /// MethodRefSymbol, TypeNameSymbol, ConstructorNameSymbol and StringAppendSymbol must
        /// already resolve in env.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions drains the lazy stream so the definitions made by BuildRelation
            // take effect before the lookups below.
            BuildRelation(env, globals).forceAllSolutions();
            // Sends the clone message to the bound method reference with no arguments and stores
            // the copy as the base type, so the classification on the next line changes the copy.
            env.defineVariable(TranslationSymbols.BaseTypeSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.CloneSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
            // The type name is wrapped into a one-element list with consFunc and nil to form the
            // argument list for the classification message.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.SetContextClassificationSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply(env.lookupVariable(TranslationSymbols.TypeNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The original method reference is classified separately, with the constructor name
            // instead of the type name.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.SetContextClassificationSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).apply(env.lookupVariable(TranslationSymbols.ConstructorNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

            // Starts each expansion with the initialisation flag false; the closures defined below
            // share this environment.
            env.defineVariable(TranslationSymbols.InitAnonymousClassDoneSymbol, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            // Builds a two-element list, the constant prefix followed by the method reference's
            // name, and string-appends it to form the anonymous class name.
            env.defineVariable(TranslationSymbols.AnonymousClassNameSymbol, env.lookupVariable(TranslationSymbols.StringAppendSymbol).apply(Constants.m20866.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.NameSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            // The numbers select which expansion body each closure runs; they share env and
            // globals with the definitions above.
            env.defineVariable(TranslationSymbols.InitAnonymousClassSymbol, new ExpansionClosure(1, env, globals));
            env.defineVariable(TranslationSymbols.ProcessNewParamsSymbol, new ExpansionClosure(2, env, globals));
            env.defineVariable(TranslationSymbols.CalcTypeSymbol, new ExpansionClosure(3, env, globals));
            env.defineVariable(TranslationSymbols.TransSymbol, new MatchClosure(0, env, globals));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The type keyword starts as nil and is forced before GetExpTypeSymbol is defined, so
            // that closure sees it bound.
            env.defineVariable(TranslationSymbols.TypeKeywordSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            return env.defineVariable(TranslationSymbols.GetExpTypeSymbol, new ExpansionClosure(0, env, globals));
        }

        /// <summary>
        /// Matching starts from an empty frame. The first element must be the call expression, and
        /// the remaining elements become the body. A nil input yields no solutions.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 1 carries the tail of exp, so each frame produced for the head continues
                // into StartFromCompound with the body. For example, (CallOperatorSymbol m a b) s1
                // s2 binds MethodRef m, Params (a b), CallKeyword the whole head and BlockOpt (s1
                // s2).
                return SolveFrom(exp.car, fr, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the whole remaining list, possibly empty, as one segment; the frame itself is
        /// returned as the single-solution result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.BlockOptSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Label 0 carries the head expression itself, so once CheckFunctor succeeds the whole call
        /// form is bound as well.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFrom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = CheckFunctor(exp, cframe, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.CallKeywordSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives null when exp does not fit the call operator; a non-null
        /// result is taken as a compound whose cdr follows the operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CallOperatorSymbol)) != null)
            {
                return BindHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one element after the operator: a bare operator yields the empty stream,
        /// so the expression does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.MethodRefSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Whatever follows the method reference, including nothing, goes to the parameter
            // segment, so (CallOperatorSymbol m) matches with empty Params.
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ParamsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction: state holds the saved expression,
        /// env and globals in that order, and arg is the frame produced upstream, cast through
        /// object.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    result = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    result = StartFromCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Labels other than 0 and 1 return null rather than a stream.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// The base is given the new-operator symbol while type is set to the statement-expression
        /// symbol.
        /// </summary>
        public AppendTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(TranslationSymbols.NewOperatorSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = TranslationSymbols.StatementExpressionSymbol;
            // Binds the statement-expression symbol to this instance, so constructing one also
            // defines it in e.
            e.defineVariable(TranslationSymbols.StatementExpressionSymbol, this);
        }
    }
}
