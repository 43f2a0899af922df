/*
 * Handles one argument bound to expression. When it is a $dot form with exactly two operands,
 * those are bound to a and b, add-support and %remove run for their effects, and a chain of %dot
 * applications on the support class name is returned. The matchers build frames that z177829
 * adjoins to env, which is how m77832 sees a. Any other argument reaches a fallback that returns
 * Compound.nil unless its frame is the empty stream, in which case Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_dxmedia_Statics_zVector3 : ClosureAtom
    {
        public com_ms_dxmedia_Statics_zVector3(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Matches args against the pattern variable expression, which extends this closure's
            // captured env with that binding.
            env = MUtils.mmpat(xxxx.z166705, args, this.env);
            return z177829(env, globals);
        }

        public Flowable z177829(Environment env, Globals globals)
        {
            // Reads back what apply bound and tests its head.
            Sexp object_Renamed = env.lookupVariable(xxxx.z166705).getHead();
            Flowable routput = null;
            Frame cframe = PairFrame.nil;
            // The object casts make both tests reference comparisons against the shared
            // empty-stream instance that the matchers return on failure.
            if ((object) (routput = z177831(object_Renamed, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The head of the result is the frame holding a and b.
                env = env.adjoin((Frame) routput.getHead());
                return m77832(env, globals);
            }
            else if ((object) (routput = m77834(object_Renamed, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) routput.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback matcher: accepts any expression and hands back the frame it was given.
        /// </summary>
        public Flowable m77834(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable m77832(Environment env, Globals globals)
        {
            // Calls add-support with the value of supp-staticsupport as its only argument.
            // forceAllSolutions runs the call for its effect, and the result is dropped.
            env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Applies -> to a, then passes that result to %remove, again only for its effect.
            env.lookupVariable(xxxx.m66818).apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built from the inside out: get-support-classname with no arguments, wrapped by %id,
            // then three %dot applications. Their second operands are m66822, z166823 and z177833
            // of xxxxx, in that order.
            return env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(env.lookupVariable(xxxx.z166821).apply(Compound.nil
    , null, globals).cross
                          (Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross
                       (Compound.consFunc, xxxxx.z177833.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z177831(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Yields null unless exp has the $dot functor. The cdr passed on is the operand list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66778)) != null)
                return m77830(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m77830(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two operands match. For example, ($dot p q) binds a to p and b to q,
            // while one or three operands give the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
