/*
 * Runs one of two steps for a comment segment type, chosen by an id fixed at construction. Id 0
 * succeeds only on an empty argument list and yields the empty compound. Id 1 succeeds only on
 * exactly one argument and applies the closure found under PercentCommentOpen to the value bound
 * to Comments. Each step adjoins an empty frame to the environment held by the base closure before
 * it runs. When the argument check fails, apply decides the result from the given expression
 * instead.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>Closure holding the PreProcess and Trans steps of the comment segment type.</summary>
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>Checks that the arguments hold exactly one element.</summary>
        /// <returns>an empty frame or the empty stream</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The empty frame doubles as the success value, because callers only test the result
            // for identity with theEmptyStream. Example: args (x) passes, while args () or (x y)
            // fail.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>Applies the percent comment rule to the appended comment segments.</summary>
        /// <returns>the stream produced by the rule</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both names are looked up through env, so Comments must already be bound there or in
            // an enclosing frame. The rule is applied to the result of crossing that value with
            // appendFunc and nil, and it gets null as its fallback expression.
            return env.lookupVariable(TransformSymbols.PercentCommentOpen).apply(env.lookupVariable(TransformSymbols.Comments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>Produces an empty result.</summary>
        /// <returns>the empty compound</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>Selects the step: 0 for PreProcess, 1 for Trans.</summary>
        private int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom, and apply later reads it from there;
        /// globals is not kept, since apply receives it on every call.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>Runs the selected step when the arguments match; otherwise falls back on the given expression.</summary>
        /// <returns>the stream produced by the step</returns>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // frb stays null unless a step runs or the fallback below sets it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frb = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = null;

            switch (closureid)
            {

                case 1:
                    // Trans step: the cast takes the frame out of the one-element result so that
                    // it can be adjoined to the environment.
                    r1 = MatchSingleElement(args, env, globals);
                    if (r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        frb = ApplySegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r1.getHead()), globals);
                    break;

                case 0:
                    // PreProcess step: r1 is set directly to the empty frame instead of going
                    // through a matcher, and any non-empty argument list counts as a failed match.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        r1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frb = EmptySegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r1.getHead()), globals);
                    }
                    else
                        r1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;

            }
            // A failed match is recognised only by identity with theEmptyStream. The CallXOperator
            // symbol then yields no results, and any other symbol is returned unchanged. Anything
            // else, including null (reported as "Out of the language"), raises
            // UnknownErrorException.
            if (r1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == TransformSymbols.CallXOperator)
                    frb = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    frb = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return frb;
        }
    }
}
