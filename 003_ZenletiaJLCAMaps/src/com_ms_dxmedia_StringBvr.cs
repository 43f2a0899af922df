/*
 * Translates a call by testing one looked-up expression against a pattern and then applying a
 * bound function to a constructed argument list. apply binds the arguments, and MatchArguments
 * then runs TranslateExpression, because MatchAnyFirst accepts every input. TranslateExpression
 * matches a compound whose first element is either of two literals and binds the remaining
 * elements as a segment. If that fails, it falls back to a second branch. Both branches call the
 * same function, and only the second element of its argument list differs. The literal
 * alternatives and the segment binding run lazily through interleave and flatmap, which re-enter
 * the class through call with labels 0 and 1.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_dxmedia_StringBvr : ClosureAtom
    {
        public com_ms_dxmedia_StringBvr(Environment env) :
            base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The argument list is bound under xxxx.m77840 in an environment built from the
            // captured env.
            env = MUtils.mmpat(xxxx.m77840, args, this.env);
            return this.MatchArguments(env, globals);
        }

        public Flowable MatchArguments(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(xxxx.m77840).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // MatchAnyFirst returns the empty frame, which is not the empty stream, so this branch
            // is taken and TranslateExpression runs.
            if ((object)(result = this.MatchAnyFirst(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return this.TranslateExpression(env, globals);
            }
            else if ((object)(result = this.MatchAnyFallback(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchAnyFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable TranslateExpression(Environment env, Globals globals)
        {
            // The value matched here is the head of xxxx.z178583, not the argument variable
            // xxxx.m77840, so that name must be resolvable through env.
            Sexp expr = env.lookupVariable(xxxx.z178583).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((object)(result = this.MatchCompound(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // This builds a one-element list holding xxxxx.z166733 and applies xxxx.m77848 to
                // it. The result is consed onto a one-element list of xxxxx.z178595, and that
                // two-element list is passed to the function bound to xxxx.z177847.
                return env.lookupVariable(xxxx.z177847).apply(env.lookupVariable(xxxx.m77848).apply(((Sexp)xxxxx.z166733).cross(Compound.consFunc, Compound.nil),
                    null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.z178595).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((object)(result = this.MatchAnyOther(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // MatchAnyOther accepts whatever the compound pattern rejected. This fallback
                // builds the same call, but xxxxx.z176681 replaces xxxxx.z178595 as the second
                // argument.
                return env.lookupVariable(xxxx.z177847).apply(env.lookupVariable(xxxx.m77848).apply(((Sexp)xxxxx.z166733).cross(Compound.consFunc, Compound.nil),
                    null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.z176681).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchAnyOther(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeCheckExpression is treated as a compound whose elements
            // are matched in order.
            if ((object)(exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return this.MatchCompoundElements((Compound)(object)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCompoundElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty compound produces no match, because the first element must be one of the
            // two literals.
            if ((object)exp != (object)Compound.nil)
            {
                Flowable some5 = this.MatchEitherLiteral(exp.car, cframe, env, globals);
                com_ms_dxmedia_StringBvr some6 = this;
                int some7 = 1;
                object[] some8 = new object[3];
                some8[0] = exp.cdr;
                some8[1] = env;
                some8[2] = globals;
                // Each frame that matches a literal goes through flatmap to call with label 1.
                // There BindRest binds the remaining elements, with cdr, env and globals passed in
                // the state array.
                return some5.flatmap(new GenericInternalFunction((DelayedCallInterface)some6, some7, some8));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The entire rest is bound as a single segment, even when it is empty. For example,
            // (xxxx.z178585 a b) binds xxxx.m78592 to a segment of (a b).
            return cframe = cframe.addBinding(new Binding(xxxx.m78592, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchEitherLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe2 = cframe;
            Flowable result = null;
            // The first literal is tested at once. The second literal is wrapped in a
            // GenericPromise using label 0, and interleave merges the two result streams. Each
            // alternative that matches contributes the unchanged frame.
            result = this.MatchFirstLiteral(exp, cframe, env, globals);
            Flowable some9 = result;
            com_ms_dxmedia_StringBvr some10 = this;
            int some11 = 0;
            object[] some12 = new object[4];
            some12[0] = exp;
            some12[1] = cframe2;
            some12[2] = env;
            some12[3] = globals;
            return some9.interleave(new GenericPromise((DelayedCallInterface)some10, some11, some12));
        }

        public Flowable MatchSecondLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The expression matches if it equals the literal, or if it is a typed expression
            // whose wrapped expression equals the literal. A match adds no bindings.
            if (!(exp.equalp(xxxx.m78586)))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(xxxx.m78586))
                    return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchFirstLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(xxxx.z178585)))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(xxxx.z178585))
                    return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchAnyFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Label 0 resumes the deferred test for the second literal using the four saved state
        /// values. Label 1 binds the rest segment onto the frame passed in as arg, and any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = this.MatchSecondLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    result = this.BindRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
    }
}
