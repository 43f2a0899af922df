/*
 * Produces a result for one argument expression by trying three pattern cases in order, as a
 * callable closure atom of the Kablok runtime. apply matches the incoming arguments against a
 * stored pattern, and m60930 takes the value bound to m60892 and tries each case: z160939 with its
 * helpers and the call continuation, then m60942 with z160941, then m60948. Each matcher returns
 * either a Frame of bindings or KStream.theEmptyStream. The first case whose result is not the
 * empty stream wins, and its frame is adjoined to the environment so its result expression can
 * look up the matched parts by name. If no case matches, Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    
    /// <summary>
    /// Holds no fields of its own. Per-call data travels through method parameters and the
    /// environment, and for the continuation of the first case through the state array handed to
    /// call.
    /// </summary>
    public class com_ms_directX_IDirectDrawPalette_getEntries : ClosureAtom
    {
        /// <summary>
        /// The environment given here goes to ClosureAtom and is the env that apply reads when it
        /// matches its arguments.
        /// </summary>
        public com_ms_directX_IDirectDrawPalette_getEntries(Environment env) : base(env)
        {
        }
        
        /// <summary>
        /// exp is not used. Only args, the closure environment and globals feed the match and the
        /// result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment nenv = null;
            // The environment returned here must bind m60892, because m60930 looks it up at once.
            nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
            return m60930(nenv, globals);
        }
        
        public Flowable m60930(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched by the cases below.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable s = null;
            // The first two cases start from the empty frame PairFrame.nil, and the third case
            // passes PairFrame.nil directly.
            Frame cframe = PairFrame.nil;
            // The (object) casts make these identity tests against the shared empty-stream
            // instance, so any overloaded equality is bypassed. The assignment inside the
            // condition keeps the successful match in s for the adjoin below.
            if ((object)(s = z160939(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // The adjoin must come before the lookups that follow. Without it m60904, m60934,
                // z160935, m60936 and z160937 would not be bound to the matched parts.
                env = env.adjoin(((Frame) s.getHead()));
                // Each cross(Compound.consFunc, …) chain builds an argument list ending in
                // Compound.nil. m60914 gets two arguments. The first is z160915 applied to m60916
                // of the part bound to m60904, together with z136511. The second is z160917
                // applied to four m60912 pairs. The first three pairs put m60896 of m13128 with
                // m60916 of m60934, z160935 and m60936. The fourth puts m60896 of z122407 with
                // m60940 of m60916 of z160937. z160905 is bound but not read here.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z136511.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((object)(s = m60942(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Here the frame comes from z160941, so the same four names as in the first case
                // are available.
                env = env.adjoin(((Frame) s.getHead()));
                // z160921 gets five arguments: Globals.TRUE, m60922 of z160923(), z136511, a
                // m60924 call and m60896 of m7352. The m60924 call wraps four z160943 calls, one
                // per matched part in bind order. Each of these takes a m60944() result (z160947()
                // for the last), z160945 of MUtils.theexecuting on a one-element Compound of
                // m60946 with the part, and m60896 of m13128 (z122407 for the last).
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z136511.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            } else if ((object)(s = m60948(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // The adjoin adds no bindings here, since m60948 returns the frame it was given.
                env = env.adjoin(((Frame) s.getHead()));
                // Input that reaches this case yields the empty list.
                return Compound.nil;
            }else {
                // Reached only when m60948's result is identical to KStream.theEmptyStream.
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Ignores expr, env and globals and returns cframe unchanged, so it matches whenever the
        /// frame passed in is not itself the empty stream.
        /// </summary>
        public Flowable m60948(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable m60942(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp is not headed by the functor m60920.
            // Otherwise its cdr, the argument list, is matched by z160941.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null) 
                return z160941(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly four arguments and binds them in order to m60934, z160935, m60936 and
        /// z160937. For example, (a b c d) binds m60934 to a and z160937 to d. Lists of three or
        /// five elements give theEmptyStream.
        /// </summary>
        public Flowable z160941(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4) {
                // Each addBinding result is stored back into cframe, so later bindings build on
                // the earlier ones.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937, exp.car));
                exp = exp.cdr;
                return cframe;
            }else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First step of the first case: expr must be headed by the functor z160911, and its
        /// argument list is then matched by m60938.
        /// </summary>
        public Flowable z160939(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null) 
                return m60938(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Splits the argument list into a head, matched by z160933, and a tail, matched by z160931
        /// through the continuation. An empty list fails here. The tail's length is checked only
        /// later, in z160931.
        /// </summary>
        public Flowable m60938(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil) {
                // s is the head's frame with m60904 and z160905 bound, or theEmptyStream if the
                // head does not match.
                Flowable s = z160933(exp.car, cframe, env, globals);
                com_ms_directX_IDirectDrawPalette_getEntries callee = this;
                // Label 0 selects z160931 in call. Changing it requires the matching case in call
                // to change too.
                int label = 0;
                // state keeps only the tail, env and globals. The frame from the head reaches call
                // as its arg, so the tail's bindings are added to it.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // The continuation runs through flatmap, so the tail match extends each frame from
                // s. For z160911 with argument list (m60908(p q) a b c d), the head binds m60904
                // to p and z160905 to q, and the tail binds the four remaining names.
                return s.flatmap(new GenericInternalFunction(callee, label, state));
            }else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the tail of the first case the same way z160941 binds the second case's arguments:
        /// exactly four elements, same names, same order. This gives both result expressions the
        /// same variables.
        /// </summary>
        public Flowable z160931(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937, exp.car));
                exp = exp.cdr;
                return cframe;
            }else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The head of the first case's list must be a term headed by the functor m60908.
        /// </summary>
        public Flowable z160933(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null) 
                return m60932(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments. For (p q) it binds m60904 to p and z160905 to q. Any
        /// other length gives theEmptyStream.
        /// </summary>
        public Flowable m60932(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
                exp = exp.cdr;
                return cframe;
            }else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation entry used by GenericInternalFunction. state must be laid out as m60938
        /// fills it: tail at index 0, environment at 1, globals at 2. arg is the frame produced so
        /// far.
        /// </summary>
        public override Flowable call(int label, object [] state, Sexp arg)
        {
            Flowable s = null;
            switch (label) {
                case 0:
                    // The incoming frame is passed as cframe, so the four tail bindings are added
                    // on top of m60904 and z160905.
                    s = z160931(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
            }
            // Any label other than 0 leaves s at null, and null is returned.
            return s;
        }
    }
}
