/*
 * Matches a list made of a filename, a comment, an optional package segment, a second comment, an
 * imports form and a trailing class segment, and yields a lazy stream of binding frames. match
 * takes the first two elements. MatchSegments then tries each length for the package segment,
 * shortest first, passing each split through MatchRemainder, MatchFunctor and MatchTail. MatchFrom
 * binds whatever is left. call resumes the deferred work, with label 0 after the imports form and
 * label 1 for later splits.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.TypeDeclarations
{
    using RuleClosure = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex.RuleClosure;

    public class TypeDeclarationConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolNames.VjCompilationUnit);
            return env.defineVariable(functor, new TypeDeclarationConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            env.setVariable(SymbolNames.VolatileVars, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            // PreProcess and Trans are closures over this environment that differ only in the
            // label 0 or 1 given to RuleClosure.
            env.defineVariable(SymbolNames.PreProcess, new RuleClosure(0, env, globals));
            env.defineVariable(SymbolNames.Trans, new RuleClosure(1, env, globals));
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.Filename, exp.car));
                exp = exp.cdr;
            }
            else
            {
                // A list shorter than two elements cannot match, so no frame is built.
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.Comments1, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Both arguments are the same list: the first is the scan position and the second the
            // fixed start of the PackageNameOpt segment.
            return MatchSegments(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // saveFrame lacks the PackageNameOpt binding, so a deferred retry can add a fresh
            // segment instead of the one mutated below.
            var saveFrame = cframe;
            Flowable prob = null;
            var endMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.PackageNameOpt, endMatch));
            // Example: for remaining (a b c ImportsForm k), the empty segment fails because b is
            // not an imports form, and so does (a). With (a b), Comments2 is c and the imports
            // form matches.
            while (exp != Compound.nil)
            {
                if ((prob = MatchRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first success is returned at once. The label 1 promise tries longer
                    // segments only when the stream is consumed further.
                    return prob.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, saveFrame, env, globals }));
                }

                exp = exp.cdr;
                // The binding in cframe holds this same endMatch, so moving its end widens the
                // segment without rebuilding the frame.
                endMatch.setEnd(exp);
            }

            // Reached only once exp is empty, where MatchRemainder returns the empty stream.
            return MatchRemainder(exp, cframe, env, globals);
        }

        public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.Comments2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil)
            {
                // Each frame from MatchFunctor goes to call with label 0, which binds the elements
                // after the imports form.
                return MatchFunctor(exp.car, cframe, env, globals).flatmap(
                new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // All remaining elements become the Classes segment. The extended frame is the single
            // result.
            return cframe = cframe.addBinding(
                new Binding(SymbolNames.Classes, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the element is not the expected imports form, so nothing
            // matches.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDollarImports);
            if (exp != null)
            {
                return MatchTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
                new Binding(SymbolNames.ImportsOrComments, new SegmentAtom(exp, Compound.nil)));
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    // arg is a frame from the flatmap in MatchRemainder, and state[0] is the list
                    // after the imports form.
                    result = MatchFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Resumes scanning one element past the position of the last success, starting
                    // again from the frame saved before PackageNameOpt was bound.
                    result = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }

            return result;
        }

        public TypeDeclarationConstructor(Environment e, Globals g) : base(SymbolNames.DollarUnit)
        {
            env = e;
            globals = g;
            type = SymbolNames.VjCompilationUnit;
            // Binds the instance under its type symbol as well, beside the functor binding made by
            // Define.
            e.defineVariable(SymbolNames.VjCompilationUnit, this);
        }
    }
}
