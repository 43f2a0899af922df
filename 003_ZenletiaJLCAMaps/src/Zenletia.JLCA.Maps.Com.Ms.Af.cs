/*
 * Picks one of several rewritings for a single argument expression by trying guarded patterns in a
 * fixed order. apply binds the call arguments through MUtils.mmpat, and z138437 then takes the
 * first value bound to z138399 and tests it against four clause matchers. If all four fail, a
 * catch-all matcher whose body returns Compound.nil is tried, and Globals.FALSE comes back only if
 * even that gives no frame. Each matcher checks a functor, binds arguments to pattern variables in
 * a Frame, and filters frames through guard tests. When a guard or nested match yields a
 * multi-valued stream, work resumes in call through numbered labels, and the winning frame is
 * adjoined to the environment for the clause body, whose first variant finishes in ifmethod.
 */
namespace Zenletia.JLCA.Maps
{

    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Continuation objects built below store this instance and a label, and the runtime calls back
    /// into call (labels 0 to 13) or ifmethod (labels 63 and 64). The label numbers passed to
    /// GenericInternalFunction and ifinternalfunction must therefore stay in step with the cases of
    /// those two switches.
    /// </summary>
    public class com_ms_directX_DirectSound_createSoundBuffer : ClosureAtom
    {
        /// <summary>
        /// The environment handed to the base class is the closure's outer scope; apply reads it
        /// back through the inherited env when it matches arguments.
        /// </summary>
        public com_ms_directX_DirectSound_createSoundBuffer(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Entry point when the closure is applied: the raw argument list is matched first, and all
        /// clause selection happens in z138437 on the environment that match returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment tenv = null;
            // MUtils.mmpat matches args against the pattern held in z138399 using the closure's
            // env; the environment it returns must hold a binding for z138399, because z138437
            // looks that variable up straight away.
            tenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
            return this.z138437(tenv, globals);
        }

        /// <summary>
        /// Tries the clause matchers in order and runs the body of the first one whose frame stream
        /// is not empty. Order matters: m38458 and z138497 both accept functor m38418 with the same
        /// first-argument shape, and m38476 and z138509 both accept m38426. Each pair differs only
        /// in the guard on its last argument, so an input passing both guards goes to the earlier
        /// clause, and reordering would route it elsewhere.
        /// </summary>
        public Flowable z138437(Environment env, Globals globals)
        {
            // Only the head of whatever is bound to z138399 is tested; any further values in that
            // stream are ignored.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
            Flowable fltmp = null;
            // Each clause is handed this same starting frame; the matchers build their bindings
            // from it with addBinding and return the result instead of assigning to this variable.
            Frame cframe = PairFrame.nil;
            // A matcher signals failure by returning KStream.theEmptyStream; anything else is a
            // stream whose head is the first successful Frame, and only that head is used.
            if ((fltmp = this.m38458(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the winning frame makes the pattern variables z138411, m38412, m38442
                // and m38450 visible to the lookups in the body below.
                env = env.adjoin((Frame)fltmp.getHead());
                // Body for the first clause: m38464 is applied to the two-element list of the
                // value bound to z138411 and the result of calling z138465 with no arguments;
                // cross with Compound.consFunc onto Compound.nil is how each argument list here is
                // assembled. The result stream is flatmapped with an ifinternalfunction carrying
                // labels 64 and 63 plus this env, so the follow-up work runs in ifmethod with the
                // same bindings.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38464).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138465).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(64, 63, this, env, globals));
            }
            else if ((fltmp = this.m38476(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fltmp.getHead());
                // Body for the second clause: z138427 gets a list headed by Globals.FALSE, then
                // m38428 applied to the results of z138429 and m38430, then the constant z138461,
                // then z138431 applied to two parallel z138477 calls and a z138403 call on m38482.
                // The two z138477 calls differ only in which bound value goes through
                // MUtils.theexecuting (m38442 in the first, m38450 in the second) and which
                // constant z138403 receives (z138481 versus z122407).
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138461.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138481.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38482.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((fltmp = this.z138497(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fltmp.getHead());
                // Third clause: the value bound to m38498 is returned as found in the environment,
                // without being applied.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38498);
            }
            else if ((fltmp = this.z138509(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fltmp.getHead());
                // Fourth clause: the value bound to m38510 is applied with an empty argument list
                // and its result returned.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38510).apply(Compound.nil, null, globals);
            }
            else if ((fltmp = this.z138511(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Reached only when none of the four earlier matchers produced a frame; the
                // catch-all adds no bindings and the clause result is an empty list.
                env = env.adjoin((Frame)fltmp.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher: ignores the expression and returns the frame it was given unchanged,
        /// so it succeeds whenever that frame is not the empty stream.
        /// </summary>
        public Flowable z138511(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Matcher for the fourth clause: accepts a compound with functor m38426 and passes its
        /// argument list on; any other expression fails with the empty stream.
        /// </summary>
        public Flowable z138509(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the functor does not match; otherwise its
            // result is treated as a Compound whose cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
                return this.m38508(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument of the fourth clause; an empty argument list fails at once.
        /// </summary>
        public Flowable m38508(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // z138501 binds the argument under m38442 before z138503 runs its guard, so the
                // guard always sees the candidate value.
                Flowable mlvar = z138503(z138501(exp.car, cframe, env, globals), env, globals);
                // Each surviving frame goes to call label 13 together with the remaining
                // arguments, env and globals, which continues with z138499 on the next argument.
                return mlvar.flatmap(new GenericInternalFunction(this, (int)13, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining argument: an empty list or one with two or more elements
        /// fails, so the fourth clause needs two arguments in all. The argument is bound to m38450
        /// and filtered through guard z138507.
        /// </summary>
        public Flowable z138499(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z138507(z138505(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Turns a guard result into a frame stream. If m38504 yields FALSE the frame is rejected;
        /// any other single value returns the frame itself. A multi-valued result such as (FALSE,
        /// X) is flatmapped through call label 12, which drops FALSE and returns the frame for X,
        /// giving one copy of the frame per non-FALSE value.
        /// </summary>
        public Flowable z138507(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            // The guard runs in env extended with the candidate frame so that its test can look up
            // the newly bound m38450.
            booleanconverter = m38504(env.adjoin((Frame)matchresult), globals);
            // An empty guard result stays empty, so the clause fails for this frame.
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)12, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// Last-argument test of the fourth clause: z138443 applied to the value bound to m38450
        /// and to m38444 of the constant z138491. The third clause uses the same test in m38492.
        /// </summary>
        public Flowable m38504(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38444).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138491).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the last argument under m38450 on top of the incoming frame; this step cannot
        /// fail.
        /// </summary>
        public Flowable z138505(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450, exp));
            return cframe;
        }

        /// <summary>
        /// Same guard conversion as z138507, but for the first argument, using test m38500 and
        /// continuation label 11.
        /// </summary>
        public Flowable z138503(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            booleanconverter = m38500(env.adjoin((Frame)matchresult), globals);
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)11, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// First-argument test: z138443 applied to the value bound to m38442 and to m38444 of the
        /// constant z138445. m38446, z138467 and z138487 build the identical test for the other
        /// clauses.
        /// </summary>
        public Flowable m38500(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38444).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138445).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the first argument under m38442; the guard in z138503 then reads it.
        /// </summary>
        public Flowable z138501(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442, exp));
            return cframe;
        }

        /// <summary>
        /// Matcher for the third clause: same functor m38418 as the first clause, reached only
        /// after m38458 has failed.
        /// </summary>
        public Flowable z138497(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
                return this.m38496(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must itself be a two-part z138415 compound, checked by z138485 with
        /// no guard; its frames go to label 10, which matches the rest in z138483.
        /// </summary>
        public Flowable m38496(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable mlvar = z138485(exp.car, cframe, env, globals);
                return mlvar.flatmap(new GenericInternalFunction(this, (int)10, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the second argument: binds it to m38442, filters through guard m38490, and sends
        /// each surviving frame to label 9 for the last argument.
        /// </summary>
        public Flowable z138483(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable mlvar = m38490(m38488(exp.car, cframe, env, globals), env, globals);
                return mlvar.flatmap(new GenericInternalFunction(this, (int)9, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument left, so the third clause accepts three arguments in all;
        /// binds it to m38450 and applies guard z138495.
        /// </summary>
        public Flowable m38486(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z138495(z138493(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard conversion for the third clause's last argument using test m38492 and continuation
        /// label 8; a single FALSE rejects the frame, any other single value keeps it.
        /// </summary>
        public Flowable z138495(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            booleanconverter = m38492(env.adjoin((Frame)matchresult), globals);
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)8, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// Identical to m38504. This test, rather than the z138451 test of the first clause, is
        /// what separates the two clauses with functor m38418.
        /// </summary>
        public Flowable m38492(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38444).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138491).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the last argument under m38450 before the guard runs.
        /// </summary>
        public Flowable z138493(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450, exp));
            return cframe;
        }

        /// <summary>
        /// Guard conversion for the third clause's second argument using test z138487 and label 7.
        /// </summary>
        public Flowable m38490(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            booleanconverter = z138487(env.adjoin((Frame)matchresult), globals);
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)7, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// Same test as m38446, applied to the value bound to m38442.
        /// </summary>
        public Flowable z138487(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38444).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138445).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the second argument under m38442.
        /// </summary>
        public Flowable m38488(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442, exp));
            return cframe;
        }

        /// <summary>
        /// Checks that the first argument has functor z138415 before its parts are bound.
        /// </summary>
        public Flowable z138485(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
                return this.m38484(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two parts of a z138415 compound: the first to z138411 and the second to
        /// m38412. Any part count other than 2 fails; a compound with three parts returns the empty
        /// stream with no bindings.
        /// </summary>
        public Flowable m38484(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matcher for the second clause: functor m38426 with no nested pattern on the first
        /// argument, so this clause and the fourth take two arguments.
        /// </summary>
        public Flowable m38476(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
                return this.z138475(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to m38442 and checks it with guard m38470; each frame that
        /// passes goes to label 6 for the last argument.
        /// </summary>
        public Flowable z138475(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable mlvar = m38470(m38468(exp.car, cframe, env, globals), env, globals);
                return mlvar.flatmap(new GenericInternalFunction(this, (int)6, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain; it is bound to m38450 and checked with guard m38474.
        /// </summary>
        public Flowable m38466(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m38474(m38472(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard conversion for the second clause's last argument using test z138471 and label 5.
        /// </summary>
        public Flowable m38474(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            booleanconverter = z138471(env.adjoin((Frame)matchresult), globals);
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)5, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// Last-argument test: z138443 applied to the m38450 value and to z138451 called with the
        /// result of m38452 and the constant m392. Passing this test, instead of the m38444 one,
        /// sends an m38426 input to the second clause rather than the fourth.
        /// </summary>
        public Flowable z138471(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138451).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38452).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the last argument under m38450.
        /// </summary>
        public Flowable m38472(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450, exp));
            return cframe;
        }

        /// <summary>
        /// Guard conversion for the second clause's first argument using test z138467 and label 4.
        /// </summary>
        public Flowable m38470(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            booleanconverter = z138467(env.adjoin((Frame)matchresult), globals);
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)4, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// Same first-argument test as m38446.
        /// </summary>
        public Flowable z138467(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38444).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138445).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the first argument under m38442.
        /// </summary>
        public Flowable m38468(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442, exp));
            return cframe;
        }

        /// <summary>
        /// Matcher for the first clause: functor m38418, tried before every other clause.
        /// </summary>
        public Flowable m38458(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
                return this.z138457(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must be a two-part z138415 compound, checked by m38440 with no guard;
        /// frames go to label 3 to match the rest in m38438.
        /// </summary>
        public Flowable z138457(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable mlvar = m38440(exp.car, cframe, env, globals);
                return mlvar.flatmap(new GenericInternalFunction(this, (int)3, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the second argument under m38442, filters through guard z138449, and sends passing
        /// frames to label 2.
        /// </summary>
        public Flowable m38438(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable mlvar = z138449(z138447(exp.car, cframe, env, globals), env, globals);
                return mlvar.flatmap(new GenericInternalFunction(this, (int)2, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the single remaining argument, binds it to m38450 and runs guard m38456; zero, two
        /// or more remaining arguments fail.
        /// </summary>
        public Flowable z138441(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m38456(m38454(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard conversion for the first clause's last argument using test z138453 and label 1.
        /// </summary>
        public Flowable m38456(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            booleanconverter = z138453(env.adjoin((Frame)matchresult), globals);
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)1, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// Same test as z138471, so the first and second clauses share their last-argument guard.
        /// </summary>
        public Flowable z138453(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138451).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38452).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the last argument under m38450.
        /// </summary>
        public Flowable m38454(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450, exp));
            return cframe;
        }

        /// <summary>
        /// Guard conversion for the first clause's second argument using test m38446 and label 0.
        /// </summary>
        public Flowable z138449(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable booleanconverter = null;
            booleanconverter = m38446(env.adjoin((Frame)matchresult), globals);
            if (booleanconverter == KStream.theEmptyStream)
                booleanconverter = KStream.theEmptyStream;
            else if (booleanconverter.isSingletonStream())
                if (booleanconverter != Globals.FALSE)
                    booleanconverter = matchresult;
                else
                    booleanconverter = KStream.theEmptyStream;
            else
                booleanconverter = booleanconverter.flatmap(new GenericInternalFunction(this, (int)0, matchresult));

            return booleanconverter;
        }

        /// <summary>
        /// First-argument test: z138443 on the value bound to m38442 and m38444 of the constant
        /// z138445.
        /// </summary>
        public Flowable m38446(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138443).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38444).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138445).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the second argument under m38442.
        /// </summary>
        public Flowable z138447(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442, exp));
            return cframe;
        }

        /// <summary>
        /// Accepts only a compound with functor z138415; anything else fails before any binding is
        /// made.
        /// </summary>
        public Flowable m38440(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
                return this.z138439(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-part binding as m38484: for z138415(a, b) the frame gains z138411 = a and
        /// m38412 = b, while z138415(a) fails with the empty stream.
        /// </summary>
        public Flowable z138439(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes work suspended by flatmap. Labels 0, 1, 4, 5, 7, 8, 11 and 12 come from guard
        /// conversions: state[0] is the candidate frame and arg is one value of the guard's stream.
        /// Labels 2, 3, 6, 9, 10 and 13 come from argument matchers: state holds the remaining
        /// arguments, env and globals, and arg is a frame produced so far.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable mlvar = null;
            // A label not listed here leaves mlvar null, and null is returned.
            switch (label)
            {
                // Guard continuation: a value other than Globals.FALSE keeps the frame stored when
                // the continuation was built; FALSE drops it as an empty stream.
                case 0:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 1:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Continues the first clause with its last argument, extending the frame from the
                // second-argument match.
                case 2:
                    mlvar = this.z138441((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Continues the first clause after its nested z138415 match by matching the second
                // argument.
                case 3:
                    mlvar = this.m38438((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 5:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Continues the second clause with its last argument.
                case 6:
                    mlvar = this.m38466((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 8:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Continues the third clause with its last argument.
                case 9:
                    mlvar = this.m38486((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Continues the third clause after its nested z138415 match by matching the second
                // argument.
                case 10:
                    mlvar = this.z138483((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 12:
                    if (arg != Globals.FALSE)
                        mlvar = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Continues the fourth clause with its last argument.
                case 13:
                    mlvar = this.z138499((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return mlvar;
        }

        /// <summary>
        /// Runs the two branches named when the first clause body built its ifinternalfunction; env
        /// is the one captured there, so it holds the bindings from the winning first-clause frame.
        /// Which label runs is decided by ifinternalfunction.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable mlvar = null;
            switch (label)
            {
                // Both branches apply z138459 to z138403 of m38460 and a z138419 expression. Here
                // the first part of that expression is m38420 applied to z138421 of the z138411
                // value and z138461, and the inner m38450 term is wrapped in z138463 together with
                // z138423 of m5032.
                case 63:
                    mlvar = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38460.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138461.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138463).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m5032.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                // Same shape as label 63 with two differences: z138403 of the constant z126659
                // takes the place of z138421 of the z138411 value, and the m38450 term goes to
                // z138459 as z138421 of it directly, without the z138463 wrapper or m5032.
                case 64:
                    mlvar = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38460.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126659.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138461.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
            }
            // Any other label leaves mlvar null, so null is returned.
            return mlvar;
        }

    }

}
