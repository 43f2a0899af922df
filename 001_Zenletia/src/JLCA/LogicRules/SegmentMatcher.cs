/*
 * Registers a type constructor for the DollarNewArray functor that splits a list into a leading
 * type, a middle segment and a last element. match binds AType to the head. InterleaveSegments
 * then walks the rest, binding Magnitudes to a segment whose end advances with the walk, until
 * BindLastElement sees a one-element tail and binds NExtraDimensions to it. execbody sets Type and
 * binds a series of RuleClosure3 and SpecialFormClosure2 clauses in the environment, and the
 * constructor binds the instance under VjExpression.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
    public class SegmentMatcher : TypeConstructor
    {
        /// <summary>
        /// Declares VjExpression before the constructor binds the new instance under that name,
        /// then binds the same instance to functor.
        /// </summary>
        public static Flowable RegisterSegmentMatcher(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolCatalog.VjExpression);
            return env.defineVariable(functor, new SegmentMatcher(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            DefineGoalStream(env, globals).forceAllSolutions();
            // Runs SetContextClassification, through MUtils.theexecuting, on the AType value
            // applied to the one-element list holding TypeName. forceAllSolutions drives the
            // resulting stream to its end.
            MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassification, Compound.nil), env.lookupVariable(SymbolCatalog.AType)).apply(env.lookupVariable(SymbolCatalog.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.defineVariable(SymbolCatalog.CalcType, new RuleClosure3(1, env, globals));
            env.defineVariable(SymbolCatalog.ArrayInit, new RuleClosure3(2, env, globals));
            env.defineVariable(SymbolCatalog.GetRedim, new RuleClosure3(3, env, globals));
            env.defineVariable(SymbolCatalog.GetRedim, new SpecialFormClosure2(0, env, globals));
            env.defineVariable(SymbolCatalog.GetRedim, new SpecialFormClosure2(1, env, globals));
            env.defineVariable(SymbolCatalog.Trans, new SpecialFormClosure2(2, env, globals));
            env.defineVariable(SymbolCatalog.Trans, new SpecialFormClosure2(3, env, globals));
        }

        public Flowable DefineGoalStream(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.Type, Compound.nil).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.GetExpType, new RuleClosure3(0, env, globals));
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // An empty list fails at once. Otherwise the head goes to AType and only the tail
                // takes part in the segment search, so a list needs at least two elements to
                // match.
                frame = frame.addBinding(new Binding(SymbolCatalog.AType, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return InterleaveSegments(exp, exp, frame, env, globals);
        }

        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            var startFrame = cframe;
            Flowable kc = null;
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Magnitudes, segment));
            // setEnd changes the segment object already bound in cframe. Example: with tail (a b
            // c) the loop fails on (a b c) and (b c), then on (c) it binds NExtraDimensions to c,
            // with Magnitudes a segment from (a b c) ending at (c). Only a one-element tail passes
            // BindLastElement, so at most one split is found.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((kc = BindLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return kc.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, startFrame, env, globals }));
            return BindLastElement(exp, cframe, env, globals);
        }

        public Flowable BindLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NExtraDimensions, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                case 0:
                    // Resumes after the tail that matched, starting from startFrame so that
                    // Magnitudes is bound afresh. That tail had no cdr, so the resumed search
                    // starts from nil and yields the empty stream.
                    res = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return res;
        }

        public SegmentMatcher(Environment e, Globals g)
            : base(SymbolCatalog.DollarNewArray)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VjExpression;
            e.defineVariable(SymbolCatalog.VjExpression, this);
        }
    }
}
