/*
 * Implements a callable closure that runs a small rule over stream values. apply binds the
 * incoming argument list to the z126721 variable, and z126723 then tries two clauses in order on
 * the head of that value. The first clause makes a call to z126729 and passes its result through
 * z126727, which calls m26728 when it needs to. That result then goes to ifmethod, which picks one
 * of two calls to z126725. The second clause returns Compound.nil. Environment and globals reach
 * these continuations through a two-slot state array or as ifinternalfunction arguments, not
 * through fields.
 */
using System;

namespace Zenletia.JLCA.Maps
{

    public class java_io_PrintWriter : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_io_PrintWriter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }


        /// <summary>
        /// Matches the whole argument list against the z126721 pattern with MUtils.mmpat and
        /// continues in the resulting environment. The exp parameter plays no part in the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // The `env` used here is not a parameter of apply. The match result is a new
            // environment, so the clauses see the argument binding without changing that one.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
            return z126723(matchEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126723(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The clauses test only the head of the bound value. Any further elements have no
            // effect on which branch is taken.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeflow = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The clauses are tried top to bottom, and the first whose result is not
            // KStream.theEmptyStream by reference wins. m26724 returns the frame it is given
            // unchanged, so this clause fails only when that frame is itself the empty stream.
            if (!object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframeflow = m26724(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))
            {
                // Adjoining the matched frame makes the clause's bindings visible to the lookups
                // that follow.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeflow.getHead());
                // Builds the argument list for z126729 as two conses onto nil. The first element
                // is the result of running MUtils.theexecuting on Compound(m26730) and the z126731
                // value, applied to no arguments. The second element is z126729's value applied to
                // the one-element list (m26734). The result then goes through z126727 under label
                // 1, and that outcome goes to ifinternalfunction, which chooses between ifmethod
                // labels 90 and 89.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126729).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26730
                , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126731)).
                apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26732).
                apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m26734.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(90, 89, this, env, globals));
            }
            else if (!object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframeflow = z126735(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))
            {
                // This clause is reached only when the first one yields the empty stream.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeflow.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Returned when no clause produces a frame.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Ignores expr and returns the frame it is given, so whether it matches depends only on
        /// that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126735(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// The continuation for label 1 receives each value produced by the first z126729 call. It
        /// works as an "or": a value other than FALSE passes through as it is, and FALSE causes a
        /// second attempt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126727(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The value must already be concrete. A symbolic value cannot be tested against FALSE,
            // so evaluation stops with an exception.
            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if (object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // Repeats the z126729 call from z123723, with the constant z126733 in place of
                // m26734 as the argument to m26732. Its results go through m26728 under label 0.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126729).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26730
                , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126731)).
                apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26732).
                apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.z126733.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
            else
            {
                // Any value other than the FALSE object, compared by reference, is returned
                // unchanged.
                return arg;
            }
        }
        /// <summary>
        /// The continuation for label 0 checks the result of the second attempt in the same way as
        /// z126727. FALSE now stays FALSE, because there is no third attempt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26728(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if (object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Ignores expr and returns the frame it is given. z123723 therefore takes the first clause
        /// whenever that frame is not the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26724(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Dispatch target for GenericInternalFunction. The state array is the one built at the
        /// call site: state[0] is the Environment and state[1] is the Globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Label 0 runs m26728 and label 1 runs z126727. Any other label leaves result null.
            switch (label)
            {
                case 0:
                    result = m26728(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 1:
                    result = z126727(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Dispatch target for ifinternalfunction(90, 89, ...). Both labels call z126725 with a
        /// one-element argument list and differ only in the constant they pass. Any other label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 89:
                    // Passes the one-element list (z120909) to the z126725 value.
                    result = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126725).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.z120909.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    break;
                case 90:
                    // Passes the one-element list (m26726) to the z126725 value.
                    result = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126725).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m26726.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    break;
            }
            return result;

        }
    }

}
