/*
 * Turns a call's arguments into an environment and picks a clause for its first argument. Because
 * the first clause matches any expression, the call nearly always runs z165767. That method first
 * runs one call purely for its side effects. It then builds and returns a result from z158889.
 */
namespace Zenletia.JLCA.Maps
{
    using System;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    public class java_util_TreeSet : ClosureAtom
    {
        public java_util_TreeSet(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Binds the argument list to the pattern variable z158819 inside a fresh environment
        /// derived from the closure's captured env, then dispatches on it.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lenv=null;
            lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, this.env);
            return z165765(lenv, globals);
        }

        public Flowable z165765(Environment env, Globals globals)
        {
            Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
            Flowable tsol=null;
            Frame cframe=PairFrame.nil;
            // m65766 returns the frame unchanged, so this clause matches whatever the first
            // argument is and adds no bindings.
            if ((object)(tsol = m65766(expr, cframe, env, globals))!=(object)KStream.theEmptyStream)
            {
                env = env.adjoin(tsol.getHead());
                return z165767(env, globals);
            }
            else if ((object)(tsol = z165771(expr, cframe, env, globals))!=(object)KStream.theEmptyStream)
            {
                // Reached only when the first clause returns the empty stream. z165771 also
                // returns its frame unchanged, so this branch answers with an empty compound.
                env = env.adjoin(tsol.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable z165771(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z165767(Environment env, Globals globals)
        {
            // Builds a four-element argument list, each element being m59588 applied to a single
            // variable: m65768, z165769, m61318 and m60784, in that order. That list is applied to
            // whatever MUtils.theexecuting returns for the m59602 compound and the value of
            // z159603. forceAllSolutions evaluates the whole stream, and the result is thrown
            // away, so only side effects count.
            MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59602, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159603)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m65768).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z165769).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m61318).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m60784).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).forceAllSolutions();
            // Calls z159585 with no arguments and passes its result alone to z158823. That result
            // and the constant m65770 form a two-element list for z158889, whose value is
            // returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m65770.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m65766(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Matches any expression by returning the incoming frame without adding bindings.
            return cframe;
        }

    }
}
