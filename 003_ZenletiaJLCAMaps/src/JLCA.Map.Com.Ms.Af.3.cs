/*
 * Implements a callable closure that matches its arguments against a pattern and then rewrites the
 * bound value by the first of three ordered clauses that applies. apply binds the arguments
 * through MUtils.mmpat, and m62656 takes the head of the m60892 binding and tries the matchers
 * m62660, m62662 and z162663 in turn. Each matcher passes a Frame of bindings through small
 * helpers that check a functor and its argument count, and KStream.theEmptyStream means no match.
 * The winning frame is adjoined to the environment before the clause body reads its bindings back
 * with lookupVariable.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps{
    public class com_ms_directX_IDirectSound_InternalGetObject : ClosureAtom{
        public com_ms_directX_IDirectSound_InternalGetObject(Environment env):base(env){
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment boundEnv = null;
             boundEnv = 
            MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
             return m62656 ( boundEnv ,  globals);
        }
        /// <summary>
        /// The clauses are tried in order and the first match returns, so putting a broader matcher
        /// earlier would hide the narrower clauses below it.
        /// </summary>
        public Flowable m62656 (Environment  env ,  Globals globals){
            Sexp head = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable match = null;
            // Every matcher starts from the empty frame, so bindings from a failed clause never
            // leak into the next one.
            Frame cframe = PairFrame.nil;
            if ((match = m62660 (  head ,  cframe ,  env ,  globals )) != KStream.theEmptyStream)
            {
                // The match result's head is the Frame of bindings, and adjoining it makes m60904
                // and z160905 visible to the lookups below.
                env = env.adjoin (((Frame)match.getHead()));
                 // Calls m60914 with a two-element list: z160915 applied to (m60916 applied to
                 // (m60904), z126001), followed by the result of calling z160917 with no
                 // arguments. Each list is built by consing onto Compound.nil.
                 return ((env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914)))
                .apply ( 
                (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915))
                .apply (
                (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916))
                .apply (
                (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904))
                .cross (Compound.consFunc, Compound.nil), 
                 null ,  globals
                )
                .cross (Compound.consFunc, (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126001))
                .cross (Compound.consFunc, Compound.nil)), 
                 null ,  globals
                )
                .cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply (Compound.nil, (Flowable)null, globals)
                .cross (Compound.consFunc, Compound.nil)), 
                null, 
                globals);
            }
            else if ((match = m62662 (  head ,  cframe ,  env ,  globals )) != KStream.theEmptyStream)
            {
                env = env.adjoin (((Frame)match.getHead()));
                 // Calls z160921 with the list (FALSE, m60922(z160923()), z126001, m60924(),
                 // m60896(m4976)), built right to left by cross with consFunc.
                 return ((env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921)))
                .apply (
                (((Sexp)Globals.FALSE)
                .cross (Compound.consFunc, (
                (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922))
                .apply (
                (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923))
                .apply (Compound.nil, (Flowable)null, globals)
                .cross (Compound.consFunc, Compound.nil), 
                 null ,  globals
                )
                .cross (Compound.consFunc, (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126001))
                .cross (Compound.consFunc, (
                (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924))
                .apply (Compound.nil, (Flowable)null, globals)
                .cross (Compound.consFunc, (
                (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896))
                .apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m4976)
                .cross (Compound.consFunc, Compound.nil), 
                 null ,  globals
                )
                .cross (Compound.consFunc, Compound.nil))))))))), 
                null, 
                globals);
            }
            else if ((match = z162663 (  head ,  PairFrame.nil ,  env ,  globals )) != KStream.theEmptyStream)
            {
                env = env.adjoin (((Frame)match.getHead()));
                 // This fallback clause binds nothing and returns an empty list.
                 return Compound.nil ;
            }
             return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression and returns the incoming frame unchanged, so this clause matches
        /// whenever it is reached.
        /// </summary>
        public Flowable z162663 (Sexp    expr ,  Frame    cframe ,  Environment    env ,  Globals    globals )  =>
                cframe;
        /// <summary>
        /// Matches only a compound whose functor is m60920, then hands its argument list to
        /// z162661.
        /// </summary>
        public Flowable m62662 (Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals ){
            if ( (exp = (WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920))) != null)
                 return z162661 (((Compound)exp).cdr, cframe, env, globals);
             return KStream.theEmptyStream;}
        public Flowable z162661 (Compound exp ,  Frame cframe ,  Environment env ,  Globals globals ){
            // The m60920 form must have no arguments; even one argument makes it fail.
            if (exp == Compound.nil)			return cframe;
             return KStream.theEmptyStream;}
        /// <summary>
        /// Matches a z160911 form that wraps exactly one argument, and that argument must itself be
        /// an m60908 form with exactly two arguments.
        /// </summary>
        public Flowable m62660 (Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals ){
            if ( (exp = (WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911))) != null)
                 return z162659 (((Compound)exp).cdr, cframe, env, globals);
             return KStream.theEmptyStream;}
        public Flowable z162659 (Compound exp ,  Frame cframe ,  Environment env ,  Globals globals ){
            // Requires a one-element argument list, so an empty list or one with two or more
            // elements fails here.
            if (exp != Compound.nil && exp.cdr == Compound.nil)			return m62658 (exp.car, cframe, env, globals);
             return KStream.theEmptyStream;}
        public Flowable m62658 (Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals ){
            if ( (exp = (WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908))) != null)
                 return z162657 (((Compound)exp).cdr, cframe, env, globals);
             return KStream.theEmptyStream;}
        /// <summary>
        /// Binds the two arguments of an m60908 form by position. For example, the arguments (a b)
        /// give the bindings m60904 = a and z160905 = b.
        /// </summary>
        public Flowable z162657 (Compound exp ,  Frame cframe ,  Environment env ,  Globals globals ){
            // Any length other than 2 fails before anything is bound, so a partial frame is never
            // returned.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding (( new Binding(		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904		, ((Flowable)exp.car))));
                exp = exp.cdr;
                // exp has already moved past the first argument, so car here is the second
                // argument.
                cframe = cframe.addBinding (( new Binding(		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905		, ((Flowable)exp.car))));
                exp = exp.cdr;
                return cframe;
            }
             return KStream.theEmptyStream;}
    }}
