/*
 * Works as a callable rule. apply binds the incoming argument list under xxxx.m12756, and
 * evaluateRule inspects its first element. If that value passes the functor check against
 * xxxx.z112777 and has exactly two arguments, those are bound as xxxx.z112773 and xxxx.m12774.
 * rewriteMatch then builds the answer from functions looked up in the environment, ending with the
 * constant xxxxx.z114791. Otherwise the default branch answers Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Kablok designed class for wfe rules
    /// </summary>
    public class com_ms_win32_MCI_ANIM_OPEN_PARMS_dwStyle :
        ClosureAtom
    {

        public com_ms_win32_MCI_ANIM_OPEN_PARMS_dwStyle(Environment env)
            : base(env)
        {
        }


        #region Kablok Abstract Methods implementation

        /// <summary>
        /// MUtils.mmpat binds the whole argument list under xxxx.m12756, starting from the
        /// environment captured at construction, and the rule is then evaluated in the resulting
        /// environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = ((Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env)));
            return evaluateRule(env, globals);
        }

        public Flowable evaluateRule(Environment env, Globals globals)
        {
            // Only the head of the bound argument list is examined, so arguments after the first
            // play no part in matching.
            Sexp value = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            // Failure is signalled by reference equality with the shared KStream.theEmptyStream
            // object; any other result carries a frame of bindings.
            if ((object)(res = matchFunctor(value, ((Frame)cframe), env, globals)) != ((object)KStream.theEmptyStream))
            {
                // The matched frame is layered onto the environment so that rewriteMatch can look
                // up xxxx.z112773 by name.
                env = ((Environment)(env.adjoin(((Frame)(object)res.getHead()))));
                return rewriteMatch(env, globals);
            }
            else if ((object)(res = matchDefault(value, ((Frame)PairFrame.nil), env, globals)) != ((object)KStream.theEmptyStream))
            {
                env = ((Environment)(env.adjoin(((Frame)(object)res.getHead()))));
                // matchDefault returns the frame it was given, so this branch runs when
                // PairFrame.nil is not the empty-stream object, and the rule yields an empty list.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any expression and binds nothing; it hands back the received frame unchanged.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable rewriteMatch(Environment env, Globals globals)
        {
            // Calls the function bound to xxxx.z112761 with a one-element list holding the value
            // of xxxx.m14770, built by crossing it with consFunc onto nil. forceAllSolutions runs
            // that call to completion before the result is built, and its return value is
            // discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14770).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).forceAllSolutions();
            // The result is the function at xxxx.z112763 applied to a two-element list: first the
            // function at xxxx.z112779 applied to the matched first argument, then the constant
            // xxxxx.z114791.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114791).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals);
        }

        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the check fails. On success the cdr,
            // which holds the arguments after the functor, goes to bindArguments.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return bindArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            else
                return ((Flowable)(KStream.theEmptyStream));
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Arity gate: for (f a b) the cdr (a b) has length 2 and matches, while one or three
            // arguments give the empty stream, which evaluateRule treats as no match.
            if (exp.Length() == 2)
            {
                // The first argument becomes xxxx.z112773, which is the value rewriteMatch passes
                // to xxxx.z112779.
                cframe = ((Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car))));
                exp = ((Compound)(exp.cdr));
                // The second argument becomes xxxx.m12774. rewriteMatch does not read it.
                cframe = ((Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car))));
                exp = ((Compound)(exp.cdr));
                // The frame itself is the returned Flowable; evaluateRule reads it back through
                // getHead and casts it to Frame.
                return cframe;
            }
            else
                return ((Flowable)(KStream.theEmptyStream));
        }
        #endregion 

    }
}
