/*
 * Matches s-expressions against patterns and filters the resulting frames with tests. Matchers
 * take an expression and a frame (cframe), add bindings for parts of the expression, and return
 * the frame as a Flowable; when the shape does not fit they return KStream.theEmptyStream. Guard
 * methods take such a match result and run a test in env adjoined with that frame. Depending on
 * the test's result they pass the frame on, drop it, or flatmap over the test's values through a
 * GenericInternalFunction continuation chosen by labelId. Tests find functions by variable key in
 * the environment and apply them to argument lists built with cross, Compound.consFunc and
 * Compound.nil, so a frame must already hold the variable its test reads.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dxmedia_StaticsBase_bSpline : ClosureAtom
    {
        /// <summary>
        /// Test that reads the value bound under z177901, which m77968 places there. It builds the
        /// argument list (value of z177901, r), where r is the function under m77888 applied to the
        /// list (result of z177889 applied to the one-element list of m67160, then m392). It then
        /// applies the function under m77880 to that list. The result is returned as is, so a
        /// caller sees whatever stream m77880 yields. If no frame binding z177901 has been adjoined
        /// to env, the lookup has nothing from this match to find.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177967(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // The innermost list is built first with each cross onto Compound.nil. Each apply is
        // passed null as its second argument and the shared globals.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binder for the z177901 slot: the whole expression is bound without any shape check. The
        /// returned frame, not the argument, is what gets passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77968(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }
        
        /// <summary>
        /// Guard for the frame made by z177963. It tests that frame with m77962, which reads
        /// z177895. Outcomes: an empty input or an empty test result gives the empty stream. A
        /// single value that is not Globals.FALSE passes the original frame through unchanged, and
        /// a single FALSE drops it. A test that yields several values is handed to continuation 21.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177965(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // A failed match never reaches the test, so the test never runs against a missing frame.
        if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The match frame is adjoined to env so the test's lookups of z177895 see the value just
        // bound.
        matchedResult = m77962(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
        // Empty test output counts as failure. Only a singleton is judged directly, by reference
        // comparison against the Globals.FALSE object.
        if (matchedResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if(matchedResult.isSingletonStream())
        if(matchedResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) matchedResult = matchresult;
        else matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else
        {
            // For a stream of test values, each value is passed to continuation 21 together with
            // the original frame, and flatmap joins whatever those calls yield.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _flowable = matchedResult;
            com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
            int labelId = 21;
            object[] parameters = new object[]{matchresult, };
            matchedResult = _flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));
        }
        return matchedResult;}}
        /// <summary>
        /// Test used by the z177965 guard. It has the same shape as z177967 but reads z177895 and
        /// starts from m71306 instead of m67160. It computes m77880 applied to (value of z177895,
        /// m77888 applied to (z177889 applied to (m71306), m392)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77962(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m71306).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binder for the z177895 slot. The expression is bound whole and unchecked, and z177965
        /// later reads this slot through m77962.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177963(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }
        
        /// <summary>
        /// Guard for the frame made by m77958. The flow is the same as in z177965: empty gives
        /// empty, and a single non-FALSE value keeps the frame. The test here is z177957, and
        /// several values go to continuation 20 together with the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77960(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The frame is adjoined before testing because z177957 looks up z177887 from the
        // environment.
        matchedResult = z177957(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
        if (matchedResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if(matchedResult.isSingletonStream())
        if(matchedResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) matchedResult = matchresult;
        else matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else
        {
            // Continuation 20 receives each test value along with the original match frame in
            // parameters.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _flowable = matchedResult;
            com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
            int labelId = 20;
            object[] parameters = new object[]{matchresult, };
            matchedResult = _flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));
        }
        return matchedResult;}}
        /// <summary>
        /// Test for the z177887 slot: m77880 applied to (value of z177887, m77888 applied to
        /// (z177889 applied to (m67160), m392)). Apart from the variable it reads, it builds the
        /// same argument list as z177967.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177957(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binder for the z177887 slot. It binds the whole expression and never returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77958(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }
        
        /// <summary>
        /// Guard for the frame made by z177953, tested with m77952. A single FALSE result drops the
        /// frame, a single other value keeps it, and several values go to continuation 19.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177955(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The adjoined frame supplies the z177879 binding that m77952 reads.
        matchedResult = m77952(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
        if (matchedResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if(matchedResult.isSingletonStream())
        if(matchedResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) matchedResult = matchresult;
        else matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else
        {
            // The original frame travels in parameters so that continuation 19 can return it for
            // any value it accepts.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _flowable = matchedResult;
            com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
            int labelId = 19;
            object[] parameters = new object[]{matchresult, };
            matchedResult = _flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));
        }
        return matchedResult;}}
        /// <summary>
        /// Test for the z177879 slot. It calls the function under z177881 with Compound.nil, that
        /// is with no arguments, and then applies m77880 to (value of z177879, that result). For
        /// example, if z177879 is bound to e, the call is m77880 applied to the two-element list
        /// (e, result of z177881).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77952(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binder for the z177879 slot. It binds the expression unchecked and returns the grown
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177953(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }
        
        /// <summary>
        /// Matches a compound headed by the functor m77860. WfeHelper.wfeFunctorCheckExpression
        /// returns the matched form or null. On a match, the argument list after the head goes to
        /// z177949. Any other expression yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77950(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorFormal = null;
        // The assignment inside the condition keeps the checked form, so its cdr, the arguments
        // without the functor, can be passed on.
        if((functorFormal = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)) != null)
        return z177949(((Compound)functorFormal).cdr, cframe, env, globals);
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments. The first is bound to m77856 and the second to z177857.
        /// For example, args (a b) give m77856=a and z177857=b, while (a) or (a b c) give the empty
        /// stream. Bindings are added in order, and each addBinding result replaces cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177949(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp.Length() == 2)
        {
        // exp is advanced after each binding so that exp.car always names the next argument.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        // The frame is returned as a Flowable, which makes success a non-empty result for the
        // guards above.
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;}
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        /// <summary>
        /// Matches a compound headed by the functor m77946 and hands its arguments to m77944. A
        /// mismatch gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177945(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorFormal = null;
        if((functorFormal = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)) != null)
        return m77944(((Compound)functorFormal).cdr, cframe, env, globals);
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first element of a non-empty list. The element is bound by m77922 and then
        /// filtered by the guard m77924. Every frame that survives goes to continuation 18 with the
        /// rest of the list, env and globals. An empty list fails outright, so this step needs at
        /// least one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77944(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // The binder runs before the guard so the guard's adjoined frame holds the value it tests.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = m77924(m77922(exp.car, cframe, env, globals), env, globals);
        com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
        int labelId = 18;
        // Only the tail is passed on, so the continuation deals with the remaining elements, not
        // the one matched here.
        object[] parameters = new object[]{exp.cdr, env, globals, };
        return matchedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));}
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        /// <summary>
        /// Same step as m77944 for another list position. The head is bound by z177927 and checked
        /// by z177929, and the tail goes to continuation 17. Nil fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77920(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // The guard receives the binder's output directly, so a binder failure short-circuits to
        // the empty stream there.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = z177929(z177927(exp.car, cframe, env, globals), env, globals);
        com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
        int labelId = 17;
        object[] parameters = new object[]{exp.cdr, env, globals, };
        return matchedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));}
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        /// <summary>
        /// Same step again for another position: binder m77932, guard m77934, tail to continuation
        /// 16. An empty list yields nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177925(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // Each frame the guard keeps is flatmapped into continuation 16.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = m77934(m77932(exp.car, cframe, env, globals), env, globals);
        com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
        int labelId = 16;
        object[] parameters = new object[]{exp.cdr, env, globals, };
        return matchedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));}
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        /// <summary>
        /// Same step for another position: binder z177937, guard z177939, tail to continuation 15.
        /// It needs a non-empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77930(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // Bind, then guard, then flatmap, in the same order as the sibling steps.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = z177939(z177937(exp.car, cframe, env, globals), env, globals);
        com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
        int labelId = 15;
        object[] parameters = new object[]{exp.cdr, env, globals, };
        return matchedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));}
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        /// <summary>
        /// Final-position step: it matches only a list with exactly one element. That element is
        /// bound by z177941 and guarded by z177943. For example, (x) proceeds, while () or (x y)
        /// give the empty stream, so no trailing elements are allowed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177935(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The cdr == nil check enforces that no elements remain after this one. No continuation
        // follows, because there is nothing left to match.
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        return z177943(z177941(exp.car, cframe, env, globals), env, globals);
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        
        /// <summary>
        /// Guard for the last element's frame, tested with m77940. Empty stays empty, a single
        /// non-FALSE value keeps the frame, a single FALSE drops it, and several values go to
        /// continuation 14 with the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177943(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // The frame is adjoined so the test sees the binding that z177941 just added.
        matchedResult = m77940(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
        if (matchedResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if(matchedResult.isSingletonStream())
        if(matchedResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) matchedResult = matchresult;
        else matchedResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else
        {
            // Continuation 14 gets each test value and the original match frame through
            // parameters, and flatmap joins the results.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _flowable = matchedResult;
            com_ms_dxmedia_StaticsBase_bSpline _functorInstance = this;
            int labelId = 14;
            object[] parameters = new object[]{matchresult, };
            matchedResult = _flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_functorInstance, labelId, parameters));
        }
        return matchedResult;}}
        
    }
}
