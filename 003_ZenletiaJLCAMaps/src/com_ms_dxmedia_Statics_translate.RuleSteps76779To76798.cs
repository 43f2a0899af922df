/*
 * Matches an expression whose functor is the symbol in m66754 and builds a result from what the
 * match binds. z176797 checks the functor and passes the argument list on. m76796 and z176781 take
 * a leading element that must itself carry the m66778 functor. z176779, m76782 and z176787 bind
 * one element each to m67124, z167125 and m67126 in cframe, and a guard run in env adjoined with
 * the new frame decides whether each frame survives. Match results are streams of frames; the rest
 * of each list is handled by GenericInternalFunction closures that carry this object, a numeric
 * selector and the remaining list with env and globals. m76798 reads the same three variables from
 * env, forces two calls for their effects and returns the value it builds from them and several
 * constants.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
    
    public partial class com_ms_dxmedia_Statics_translate : ClosureAtom
    {
        #region PROCESS0
        /// <summary>
        /// Rule body. Every call here uses the same form: a function value is looked up in env, and
        /// apply receives an argument list built by cross with consFunc onto nil, a null third
        /// argument and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76798(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        
            // Runs the function in m66816 on the single value of z166817 and forces every
            // solution. The results are discarded, so the call matters only for its effects, and
            // it finishes before the return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            // Same pattern with the function in z171483 and the value of z166775. Its order after
            // the line above is kept as written.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            // Builds the return value from the inside out. The function z166821 is called with no
            // arguments (nil), and its result is passed alone to m66732. The function z166731 is
            // then applied three times in a row; each time it takes the previous result plus one
            // constant, first m66822, then z166823, then z176799. Separately, z166795 is applied
            // on its own to each of the variables m67124, z167125 and m67126, and those three
            // results become the argument list of m66768. Finally m66766 receives two arguments:
            // the z166731 chain and the m66768 value.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z176799)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Entry point for a whole expression. wfeFunctorCheckExpression is compared with the
        /// functor symbol m66754, and exp is reassigned to whatever it returns. A null return means
        /// no match and yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176797(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // On success the result is cast to Compound. Only its cdr, the argument list, goes on
            // to m76796, so the functor itself never reaches the binding steps.
            if ((!((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))))) == (null)))) return m76796(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the head of an argument list and continues with the tail. An empty list (nil)
        /// cannot match and gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76796(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((object)(exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // z176781 matches the head element and yields a stream of frames, which may be
                // empty.
                var _temp1 = (z176781(exp.car, cframe, env, globals));
                var _temp2 = this;
                // Selector 16 tells the GenericInternalFunction which continuation of this class
                // to run. The object array carries the tail, env and globals, so the continuation
                // sees the remaining arguments for each frame.
                var _temp3 = 16;
                var _temp4 = new System.Object[] {
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.cdr)),
                    ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)),
                    ((Zenletia.Kablok.Runtime.evaluator.Globals)(globals))};
                // flatmap runs the continuation once for each frame from the head match and merges
                // the resulting streams. An empty head stream therefore produces no results.
                return _temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_temp2, _temp3, _temp4));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the head of a non-empty list to m67124, guards the binding, then continues with
        /// the tail using selector 15. A nil list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176779(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((object)(exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // m76784 returns cframe extended with the m67124 binding. m76786 then evaluates
                // the guard z176783 against that frame and returns either the frame or the empty
                // stream.
                var _temp5 = (m76786(m76784(exp.car, cframe, env, globals), env, globals));
                var _temp6 = this;
                var _temp7 = 15;
                var _temp8 = new System.Object[] {
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.cdr)),
                    ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)),
                    ((Zenletia.Kablok.Runtime.evaluator.Globals)(globals))};
                // Each frame that passes the guard is expanded by the selector 15 continuation
                // over the tail, the same pattern used in m76796.
                return _temp5.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_temp6, _temp7, _temp8));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as z176779, but the head is bound to z167125 by z176789 and guarded by
        /// z176791 and m76788. The tail continues with selector 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76782(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((object)(exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The binding is made before the guard runs, because the guard reads z167125 from
                // the adjoined environment.
                var _temp9 = (z176791(z176789(exp.car, cframe, env, globals), env, globals));
                var _temp10 = this;
                var _temp11 = 14;
                var _temp12 = new System.Object[] {
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.cdr)),
                    ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)),
                    ((Zenletia.Kablok.Runtime.evaluator.Globals)(globals))};
                return _temp9.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_temp10, _temp11, _temp12));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Handles the last element. It matches only a list of exactly one element, binds it to
        /// m67126 and guards it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176787(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The cdr-is-nil test is what enforces the length. For a list (x), x is bound. For (x
            // y) the cdr is not nil, and for nil the first test fails, so both give the empty
            // stream.
            if ((!((object)(exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        && ((object)(exp.cdr) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                return z176795(z176793(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard filter for the m67126 binding. matchresult is a frame returned as a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176795(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty match stream is passed straight through, without evaluating the guard.
            if ((object)(matchresult) == (KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = (null);
                // The frame is cast back to Frame and adjoined to env so the guard can look up the
                // new binding. The guard m76792 returns a stream.
                temp = (m76792(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals));
                // Three guard outcomes. An empty stream drops the frame. A single value keeps the
                // frame only if it is not the same object as Globals.FALSE; the inner else pairs
                // with the inner if. For example, a lone FALSE drops the frame, while any other
                // lone value returns matchresult unchanged.
                if ((object)(temp) == (KStream.theEmptyStream)) temp = KStream.theEmptyStream;
                else if (temp.isSingletonStream()) if ((object)(temp) != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) temp = matchresult;
                else temp = KStream.theEmptyStream;
                else {
                    // A guard stream with several values is not decided here. It is flatmapped
                    // with selector 13 and matchresult is carried along, so the continuation
                    // decides for each value.
                    var _temp13 = (temp);
                    var _temp14 = this;
                    var _temp15 = 13;
                    var _temp16 = new System.Object[] {
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult))};
                    // temp now holds the flatmapped stream, which is returned in place of the
                    // frame.
                    temp = _temp13.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_temp14, _temp15, _temp16));
                }
                return temp;
            }
        }
                        
        /// <summary>
        /// Guard for m67126. The function in m66744 receives two arguments: the bound value, and
        /// the result of calling z167177 with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76792(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        /// <summary>
        /// Returns cframe with exp bound to m67126. addBinding's result is reassigned to cframe and
        /// returned as the match result; a frame works as a Flowable here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176793(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The binding stores exp itself, cast to Flowable; nothing is evaluated at this point.
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))))));
            return cframe;
        }
        /// <summary>
        /// Guard filter for the z167125 binding. It behaves like z176795 but runs guard m76788, and
        /// a guard stream with several values is continued with selector 12.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176791(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(matchresult) == (KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = (null);
                // The guard has to see the frame produced by z176789, which is why the frame is
                // adjoined to env here rather than evaluated on env alone.
                temp = (m76788(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals));
                if ((object)(temp) == (KStream.theEmptyStream)) temp = KStream.theEmptyStream;
                else if (temp.isSingletonStream()) if ((object)(temp) != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) temp = matchresult;
                else temp = KStream.theEmptyStream;
                else {
                    var _temp23 = (temp);
                    var _temp24 = this;
                    var _temp25 = 12;
                    var _temp26 = new System.Object[] {
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult))};
                    temp = _temp23.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_temp24, _temp25, _temp26));
                }
                return temp;
            }
        }
                        
        /// <summary>
        /// Guard for z167125. It calls m66744 with the value of z167125 and the no-argument result
        /// of z167177, the same check applied to each of the three variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76788(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        /// <summary>
        /// Binds exp to z167125 in cframe and returns the extended frame. No check is made on exp
        /// here; filtering is left to the guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176789(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))))));
            return cframe;
        }
        /// <summary>
        /// Guard filter for the m67124 binding. It runs guard z176783, keeps, drops or flatmaps the
        /// frame by the same three rules as z176795, and uses selector 11 when the guard yields
        /// several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76786(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(matchresult) == (KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = (null);
                // The frame from m76784 is adjoined here. If z176783 were evaluated without it,
                // the lookup of m67124 would not see the new binding.
                temp = (z176783(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals));
                if ((object)(temp) == (KStream.theEmptyStream)) temp = KStream.theEmptyStream;
                else if (temp.isSingletonStream()) if ((object)(temp) != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) temp = matchresult;
                else temp = KStream.theEmptyStream;
                else {
                    var _temp33 = (temp);
                    var _temp34 = this;
                    var _temp35 = 11;
                    var _temp36 = new System.Object[] {
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(matchresult))};
                    temp = _temp33.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_temp34, _temp35, _temp36));
                }
                return temp;
            }
        }
                        
        /// <summary>
        /// Guard for m67124. It calls m66744 with the value of m67124 and the no-argument result of
        /// z167177.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176783(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        /// <summary>
        /// Binds exp to m67124 in cframe and returns the extended frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76784(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))))));
            return cframe;
        }
        /// <summary>
        /// Matches a nested element. exp must carry the m66778 functor according to
        /// wfeFunctorCheckExpression, otherwise the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176781(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the nested expression's argument list (its cdr) is passed to m76780. As in
            // z176797, exp is replaced by the value returned from the functor check before the
            // cast.
            if ((!((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))))) == (null)))) return m76780(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        #endregion
    }
}
