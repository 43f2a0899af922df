/*
 * Takes the expression argument and decides a result from it. apply binds the incoming args to the
 * pattern symbol expression, in an environment built on the closure's own, and m9888 reads the
 * head of that binding. m9888 then tries two helpers in a fixed order, each starting from an empty
 * frame. The first one that does not give the empty stream selects the result: the not-map binding
 * for z19889, or nil for z19891. If neither does, the result is FALSE.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    public  class com_ms_util_zip_ZipInputStreamEx : ClosureAtom {

        public com_ms_util_zip_ZipInputStreamEx(Environment env):base(env) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq.xxxx.m9886//expression
            , args, this.env);
            return m9888(env ,globals) ;
        }

        public Flowable m9888(Environment env, Globals globals) { 
            // Only the head of the bound value is passed on to the helpers; the rest of the list
            // is not read.
            Sexp expLet = 	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq.xxxx.m9886 /* expression */ )
            .getHead();	Flowable letLoopRes = null;

            // z19891 runs only when z19889 has returned the empty stream, so the not-map branch
            // takes priority.
            if ( ((letLoopRes = z19889(expLet, PairFrame.nil, env, globals)) != KStream.theEmptyStream) )
            {
                // The matched frame is added to the environment before the lookup, so its bindings
                // are visible when not-map is resolved.
                env = env.adjoin((Frame) letLoopRes.getHead()); 
                return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq.xxxx.m9890 /* not-map */ );
            } 
            else if ( ((letLoopRes = z19891(expLet, PairFrame.nil, env, globals)) != KStream.theEmptyStream) )
            {
                env = env.adjoin((Frame) letLoopRes.getHead()); 
                return  Compound.nil;
            } 
            else return Globals.FALSE ;
        }

        /// <summary>
        /// Ignores expr, env and globals and returns the frame it was given.
        /// </summary>
        public Flowable z19891(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return  cframe;
        }

        public Flowable z19889(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return  cframe;
        }
    }
}

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm__jq00_nmtq {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    public  class xxxx {

        /// <summary>
        /// Static symbols that the closures in both files use as variable names.
        /// </summary>
        public static SymbolAtom m9886 = SymbolTable.getSymbol("expression");

        public static SymbolAtom m9890 = SymbolTable.getSymbol("not-map");
    }
}
