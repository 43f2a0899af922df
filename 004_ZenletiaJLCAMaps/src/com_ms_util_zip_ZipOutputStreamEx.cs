/*
 * Same logic as the input-stream closure, and it reads the same xxxx symbols. The expression
 * argument is bound by pattern, then its head is passed to z19897 and then to m9898, each starting
 * from an empty frame. The first helper that does not give the empty stream decides the result:
 * the not-map binding or nil. FALSE is returned when neither does.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    public  class com_ms_util_zip_ZipOutputStreamEx : ClosureAtom {

        public com_ms_util_zip_ZipOutputStreamEx(Environment env):base(env) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq.xxxx.m9886//expression
            , args, this.env);
            return m9896(env ,globals) ;
        }

        public Flowable m9896(Environment env, Globals globals) { 
            // Binding made by mmpat in apply; only its head is examined.
            Sexp expLet = 	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq.xxxx.m9886 /* expression */ )
            .getHead();	Flowable letLoopRes = null;

            // z19897 is tried first; m9898 runs only when z19897 returns the empty stream.
            if ( ((letLoopRes = z19897(expLet, PairFrame.nil, env, globals)) != KStream.theEmptyStream) )
            {
                // The frame is adjoined first so not-map resolves against any bindings it carries.
                env = env.adjoin((Frame) letLoopRes.getHead()); 
                return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq.xxxx.m9890 /* not-map */ );
            } 
            else if ( ((letLoopRes = m9898(expLet, PairFrame.nil, env, globals)) != KStream.theEmptyStream) )
            {
                env = env.adjoin((Frame) letLoopRes.getHead()); 
                return  Compound.nil;
            } 
            else return Globals.FALSE ;
        }

        /// <summary>
        /// Returns the frame passed in unchanged; expr, env and globals are not used.
        /// </summary>
        public Flowable m9898(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return  cframe;
        }

        public Flowable z19897(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return  cframe;
        }
    }
}
