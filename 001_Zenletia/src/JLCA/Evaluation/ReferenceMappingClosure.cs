/*
 * Implements a closure whose behaviour is picked by an integer id given at construction, in the
 * style of pattern-matched clauses. Each call to apply first matches the argument list against
 * that id's pattern. A match yields a frame of bindings, which is adjoined to the captured
 * environment before the clause body runs. The bodies call functions looked up in that environment
 * by symbol. Id 1 creates an id 2 instance and maps it over a looked-up list, so the two clauses
 * work together.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Evaluation
{
    public class ReferenceMappingClosure : ClosureAtom
    {
        /// <summary>
        /// Matches only a one-element list whose element is equalp to the empty-string constant;
        /// success binds nothing, so the body gets an empty frame.
        /// </summary>
        public Flowable MatchEmptyString(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TranslationConstants.EmptyString))
            return frame; else return KStream.theEmptyStream;
        }
        public Flowable ReturnNil(Environment env, Globals globals)
        {
            return Compound.nil;
        }
        /// <summary>
        /// Matches any one-element list and binds its element to CompleteName; an empty list or a
        /// longer one gives the empty stream.
        /// </summary>
        public Flowable MatchCompleteName(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.CompleteName, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Looks up ReferencesSpec under CompleteName with Gethash, then maps a new id 2 closure
        /// over the result so each element goes through AddRefName.
        /// </summary>
        public Flowable MapAndAddReferences(Environment env, Globals globals)
        {
            // The mapped result is discarded; forceAllSolutions makes every element's AddReference
            // call run before AddReferences is called.
            env.lookupVariable(Symbols.MapSegment).apply(((Sexp)new ReferenceMappingClosure(2, env, globals)).cross(Compound.consFunc,
                    env.lookupVariable(Symbols.Gethash).apply(env
                            .lookupVariable(Symbols.CompleteName).cross(Compound.consFunc,
                                    env.lookupVariable(Symbols.ReferencesSpec)
                                            .cross(Compound.consFunc, Compound.nil)), null, globals)
                                                    .cross(Compound.consFunc, Compound.nil)),
                    null, globals).forceAllSolutions();
            // The value of this clause comes from AddReferences applied to the left side of
            // CompleteName, not from the mapping above.
            return env.lookupVariable(Symbols.AddReferences).apply(
                    env.lookupVariable(Symbols.GetLeftSide)
                            .apply(env.lookupVariable(Symbols.CompleteName)
                                    .cross(Compound.consFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, Compound.nil),
                    null, globals);
        }
        public Flowable MatchRefName(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.RefName, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable AddRefName(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.AddReference).apply(
                    env.lookupVariable(Symbols.RefName).cross(Compound.consFunc, Compound.nil),
                    null, globals);
        }
        public Flowable ArrowTokenOfMappedClass(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.ClassBeingMapped)
                    .cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Selects the clause in apply; ids other than 0 to 3 match no case, so vals stays null and
        /// apply returns null.
        /// </summary>
        private int closureid = 0;

        public ReferenceMappingClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable vals = null;
            switch (closureid)
            {
                case 2:
                    vals = MatchRefName(args, env, globals);
                    if (vals != KStream.theEmptyStream)
                        ret = AddRefName(env.adjoin((Frame)vals.getHead()), globals);
                    break;
                case 3:
                    vals = MatchEmptyString(args, env, globals);
                    if (vals != KStream.theEmptyStream)
                        ret = ReturnNil(env.adjoin((Frame)vals.getHead()), globals);
                    break;
                case 1:
                    vals = MatchCompleteName(args, env, globals);
                    if (vals != KStream.theEmptyStream)
                        ret = MapAndAddReferences(env.adjoin((Frame)vals.getHead()), globals);
                    break;
                // Id 0 takes no arguments; any non-empty list counts as a failed match.
                case 0:
                    if (args == Compound.nil)
                    {
                        vals = PairFrame.nil;
                        ret = ArrowTokenOfMappedClass(env.adjoin((Frame)vals.getHead()), globals);
                    }
                    else
                        vals = KStream.theEmptyStream;
                    break;
            }
            // On a failed match, the CallXOperator symbol gets the empty stream and any other
            // symbol is returned unchanged. A non-symbol raises an error whose message is the
            // expression, or a fixed text when exp is null.
            if (vals == KStream.theEmptyStream)
                if (exp == Symbols.CallXOperator)
                    ret = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                    ret = exp;
                else
                    throw new UnknownErrorException(
                            exp == null ? "Out of the language" : "" + exp);

            return ret;
        }
    }
}
