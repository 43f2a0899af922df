/*
 * Defines a type constructor that matches a compound whose head equals one of two bean literals
 * and whose tail holds exactly five elements. A successful match binds the head under Usebean and
 * the five tail elements under BeanId, Scope, ClassName, ObjectType and BeanName. Matching runs as
 * a chain of stream steps: each step takes a frame and returns either that frame extended or
 * theEmptyStream, and flatmap drops the branches that yield nothing. Delayed steps are encoded as
 * labelled GenericPromise and GenericInternalFunction objects that call back into call with a
 * state array. Its body installs RuleClosure steps under PreProcess and Trans.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>Type constructor that matches a bean declaration followed by its five attributes.</summary>
    public class SequencePatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>Declares the type and binds the functor to a new constructor instance.</summary>
        /// <returns>the result of defining the functor.</returns>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSequencePattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.declareType(TransformSymbols.VjCommentStatement);
            return env.defineVariable(functor, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.SequencePatternConstructor(env, globals));
        }

        /// <summary>Defines the PreProcess and Trans closures of the type.</summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Unlike the segment constructor, the PreProcess and Trans steps come from
            // RuleClosure, with the same ids 0 and 1.
            env.defineVariable(TransformSymbols.PreProcess, new Zenletia.Evaluator.Rules.RuleClosure(0, env, globals));
            env.defineVariable(TransformSymbols.Trans, new Zenletia.Evaluator.Rules.RuleClosure(1, env, globals));
        }

        /// <summary>
        /// Matches a non-empty expression whose first element is a bean declaration
        /// and whose remaining elements are the bean attributes.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty compound has no head to test, so it yields no frames.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 2 sends each frame from the head match to BindFiveElements with the tail.
                // Example: (UseBeanAtom a b c d e) gives a frame with Usebean, BeanId a, Scope b,
                // ClassName c, ObjectType d and BeanName e, while (UseBeanAtom a b c d) gives
                // none.
                return MatchElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>Binds exactly five elements to the bean id, scope, class name, object type and bean name.</summary>
        /// <returns>cframe with the attribute bindings, or the empty stream</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length is taken on the tail only, so the whole expression must have six elements.
            // Bindings are added in list order, and cframe is reassigned each time, so the
            // returned frame holds all five plus the Usebean binding added upstream.
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.BeanId, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Scope, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.ClassName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.ObjectType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.BeanName, exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>Matches the element against the bean declaration literals and binds it.</summary>
        /// <returns>empty stream or cframe</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            // MatchAlternatives yields a frame for each literal the element equals.
            r = MatchAlternatives(exp, cframe, env, globals);
            // Label 1 binds the element itself, not the literal it matched, under Usebean in each
            // surviving frame.
            return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }

        /// <summary>Binds the matched element to the bean declaration symbol.</summary>
        /// <returns>cframe with the Usebean binding</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Here exp is the head element captured in the state array, and cframe is the frame
            // produced by the literal check.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Usebean, exp));
            return cframe;
        }

        /// <summary>Interleaves the matches of both bean declaration literals.</summary>
        /// <returns>the combined stream of frames</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cframe2 is the frame stored in the promise state for the delayed check of the first
            // literal.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frb = null;
            // The UseBeanAtom check runs at once, and the UseBeanBeginAtom check is wrapped in a
            // label-0 promise. Interleave merges the eager result with the delayed one, so a head
            // equal to either literal produces a frame.
            frb = CheckSecondLiteral(exp, cframe, env, globals);
            return frb.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, cframe2, env, globals }));
        }

        /// <summary>Checks that the expression equals the bean begin literal.</summary>
        /// <returns>empty stream or cframe</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // equalp compares by value; any other element, including the other bean literal,
            // yields no frame from this check.
            if (!exp.equalp(MigrationAtoms.UseBeanBeginAtom))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }

        /// <summary>Checks that the expression equals the bean literal.</summary>
        /// <returns>empty stream or cframe</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This check mirrors CheckFirstLiteral but tests against UseBeanAtom; it is the one
            // MatchAlternatives evaluates without delay.
            if (!exp.equalp(MigrationAtoms.UseBeanAtom))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }

        /// <summary>Dispatches the delayed calls by label.</summary>
        /// <returns>the stream produced by the selected step</returns>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frb = null;
            // The labels must match the ones created in this class. Label 0 carries four state
            // entries and ignores arg. Labels 1 and 2 carry three entries and take the incoming
            // frame from arg. If a state array changes, the casts and indexes here must change
            // with it.
            switch (label)
            {

                case 0:
                    frb = CheckFirstLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;

                case 1:
                    frb = BindElement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;

                case 2:
                    frb = BindFiveElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;

            }
            return frb;
        }

        /// <summary>
        /// Uses the same base symbol, type and type-name registration as
        /// SegmentPatternConstructor2, so constructing either class defines VjCommentStatement as
        /// that instance.
        /// </summary>
        public SequencePatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(TransformSymbols.DollarCommentOpen)
        {
            this.env = e;
            this.globals = g;
            this.type = TransformSymbols.VjCommentStatement;
            e.defineVariable(TransformSymbols.VjCommentStatement, this);
        }
    }
}
