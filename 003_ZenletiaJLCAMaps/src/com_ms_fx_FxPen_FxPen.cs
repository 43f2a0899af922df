/*
 * Implements a callable closure that matches its argument against six clauses tried in a fixed
 * order and builds its result from runtime functions looked up in the environment. apply binds the
 * incoming arguments through the m8 pattern, and z11967 passes the head of that binding to each
 * clause matcher in turn. The first matcher that does not return KStream.theEmptyStream has its
 * first frame adjoined to the environment, and that clause's body is evaluated. Matchers check the
 * z131 functor, then bind the argument list one element at a time into a Frame. Some elements are
 * tested by a predicate built on z1103, and the remaining elements are chained through flatmap
 * continuations. Those continuations re-enter the class through call, whose integer label selects
 * the step to resume, so each label given to a GenericInternalFunction must stay in step with its
 * case in call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure whose behaviour is a single match over its argument: each clause is split into a
    /// matcher method that builds a Frame and a body method or expression that reads the bindings
    /// in that frame.
    /// </summary>
    public class com_ms_fx_FxPen_FxPen : ClosureAtom
    {
        /// <summary>
        /// Passes env to the ClosureAtom base; apply later reads this.env as the scope the argument
        /// bindings are layered onto.
        /// </summary>
        public com_ms_fx_FxPen_FxPen(Environment env) : base(env)
        {
        }
        /// <summary>
        /// Entry point for a call: binds args against the m8 pattern on top of the closure's own
        /// environment, then dispatches on the bound value. The exp parameter is not read here.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // mmpat supplies the environment holding the m8 binding that every later lookup in
            // z11967 relies on.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, this.env);
            return z11967(env, globals);
        }
        /// <summary>
        /// Tries the clause matchers in a fixed order and evaluates the body of the first one that
        /// does not return KStream.theEmptyStream, or returns Globals.FALSE if none does. Order
        /// matters: clauses two, three and four accept the same three-element shape with the same
        /// test on the second element and differ only in the test on the third, and the last
        /// matcher accepts anything, so moving it earlier would hide every clause after it.
        /// </summary>
        public Flowable z11967(Environment env, Globals globals)
        {
            // Only the head of the m8 value is handed to the matchers.
            Sexp matchtarget = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable matchresult = null;
            // Each matcher is handed this same empty starting frame.
            Frame cframe = PairFrame.nil;
            // A matcher yields KStream.theEmptyStream on failure, or a frame or stream of frames
            // on success; only the first frame, taken with getHead, is adjoined, so any further
            // solutions are dropped.
            if ((matchresult = z11969(matchtarget, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Five-argument clause: every element is bound, so m1970 can read z125, m26, z127
                // and m28.
                return m1970(env, globals);
            }
            else if ((matchresult = m1984(matchtarget, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Second clause body: calls z11985 on one argument built by m1868 from m1986's
                // no-argument result and an m1872 list of two z11987 calls. One pairs z11823 of
                // the constant m1988 with z11873 of m26; the other pairs z11823 of z11989 with
                // z11873 of z125. Each cross with Compound.consFunc ending in Compound.nil builds
                // an argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11985).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1986).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m1988).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z11989).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((matchresult = m2000(matchtarget, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Third clause: same shape as the second, but its third element passed the z11995
                // test, so z12001 builds a result from the two bound values.
                return z12001(env, globals);
            }
            else if ((matchresult = m2012(matchtarget, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Identical to the second clause's body; only the test on the third element
                // (z12007 versus z11979) separates these clauses, so changing one copy without the
                // other makes them diverge.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11985).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1986).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m1988).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z11989).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((matchresult = m2014(matchtarget, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Fifth clause: a single-argument z131 form. Its argument is bound to z121, but
                // the body ignores it and returns the value of z11815 from the environment.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else if ((matchresult = z12015(matchtarget, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Catch-all: the frame adjoined here is the unchanged starting frame, and the
                // result is the empty list Compound.nil.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Final matcher: returns the frame it was given without looking at expr, so it accepts
        /// whatever target reaches it.
        /// </summary>
        public Flowable z12015(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Matcher for the fifth clause: wfeFunctorCheckExpression returns null unless exp carries
        /// the z131 functor; on success the argument list (cdr) goes to z12013.
        /// </summary>
        public Flowable m2014(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return z12013(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one argument: an empty list, or one with a second element, fails. For
        /// example, a single argument a binds z121 to a, while two arguments a and b give the empty
        /// stream, so the catch-all runs instead.
        /// </summary>
        public Flowable z12013(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matcher for the fourth clause; same functor test as the others, with z12011 matching the
        /// arguments.
        /// </summary>
        public Flowable m2012(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return z12011(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first argument to z121, then binds the second to z125 and keeps the frame only
        /// if the z12003 test passes (via m2006). Each surviving frame goes through label 8 of call
        /// to m2002 with the remaining list, which must hold exactly one element. A list shorter
        /// than two fails here; a longer one fails in m2002.
        /// </summary>
        public Flowable z12011(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails on an empty argument list before anything is bound.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                // m2004 binds the element; m2006 then filters the frame, yielding the empty
                // stream, the frame itself, or a stream of frames.
                Flowable outerFlowable = m2006(m2004(exp.car, cframe, env, globals), env, globals);
                // state holds the unmatched tail, env and globals in the order case 8 unpacks
                // them; each frame arrives as call's arg.
                Flowable zz18 = outerFlowable.flatmap(new GenericInternalFunction(this, 8, new Object[] {
				exp.cdr,
				env,
				globals
			}));
                return zz18;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last step of the fourth clause: requires exactly one remaining element, binds it to m26
        /// via m2008, and keeps the frame only if z12007 accepts it.
        /// </summary>
        public Flowable m2002(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m2010(m2008(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Predicate filter with the same shape as m1982, m1994, m1998, m2006 and z11977. A single
        /// non-FALSE result keeps the frame and a single FALSE drops it. A multi-valued result is
        /// flatmapped through call label 7, which keeps one copy of the frame per non-FALSE value.
        /// </summary>
        public Flowable m2010(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty match returns at once, so the predicate never runs without its binding.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable predresult = null;
            // The predicate sees the new binding only through env.adjoin; the frame itself is what
            // gets kept on success.
            predresult = z12007(env.adjoin((Frame)matchresult), globals);
            if (predresult == KStream.theEmptyStream) predresult = KStream.theEmptyStream;
            else if (predresult.isSingletonStream())
                if (predresult != Globals.FALSE) predresult = matchresult;
                else predresult = KStream.theEmptyStream;
            else predresult = predresult.flatmap(new GenericInternalFunction(this, 7, new Object[] {
					matchresult
			}));
            return predresult;
        }
        /// <summary>
        /// Test for the fourth clause's third element: z1103 applied to the m26 value and to m104
        /// of the constant z1121.
        /// </summary>
        public Flowable z12007(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the element to m26 with no test of its own; m2010 applies the test afterwards.
        /// </summary>
        public Flowable m2008(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Predicate filter for the fourth clause's second element; multi-valued results resume
        /// through label 6.
        /// </summary>
        public Flowable m2006(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable predresult = null;
            predresult = z12003(env.adjoin((Frame)matchresult), globals);
            if (predresult == KStream.theEmptyStream) predresult = KStream.theEmptyStream;
            else if (predresult.isSingletonStream())
                if (predresult != Globals.FALSE) predresult = matchresult;
                else predresult = KStream.theEmptyStream;
            else predresult = predresult.flatmap(new GenericInternalFunction(this, 6, new Object[] {
					matchresult
			}));
            return predresult;
        }
        /// <summary>
        /// Test on the second element, shared in form by clauses two, three and four: z1103 applied
        /// to the z125 value and to the result of calling z11973 with no arguments.
        /// </summary>
        public Flowable z12003(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the second element to z125.
        /// </summary>
        public Flowable m2004(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body of the third clause. It returns m1868 of two parts: z11869 applied to z11823 of
        /// m1870's no-argument result and the constant z11971, and an m1872 list of z11873 over
        /// z125 and m26.
        /// </summary>
        public Flowable z12001(Environment env, Globals globals)
        {
            // The value of this z11865 call on m1866 is discarded; forceAllSolutions makes it
            // evaluate fully here, before the result below is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11865).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1866).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1870).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z11971).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matcher for the third clause, passing the argument list to z11999.
        /// </summary>
        public Flowable m2000(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return z11999(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same three-step shape as z12011. The first argument binds to z121, and the second binds
        /// to z125 and is filtered by z11991 (label 3). The rest goes through label 5 to m1990,
        /// which needs exactly one element, bound to m26 and filtered by z11995 (label 4).
        /// </summary>
        public Flowable z11999(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                Flowable outerFlowable = m1994(m1992(exp.car, cframe, env, globals), env, globals);
                // Tail, env and globals are captured for label 5, which hands them to m1990.
                Flowable zz17 = outerFlowable.flatmap(new GenericInternalFunction(this, 5, new Object[] {
				exp.cdr,
				env,
				globals
			}));
                return zz17;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Final element of the third clause; returns the empty stream unless exactly one element
        /// remains.
        /// </summary>
        public Flowable m1990(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m1998(m1996(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m1998(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable predresult = null;
            predresult = z11995(env.adjoin((Frame)matchresult), globals);
            if (predresult == KStream.theEmptyStream) predresult = KStream.theEmptyStream;
            else if (predresult.isSingletonStream())
                if (predresult != Globals.FALSE) predresult = matchresult;
                else predresult = KStream.theEmptyStream;
            else predresult = predresult.flatmap(new GenericInternalFunction(this, 4, new Object[] {
					matchresult
			}));
            return predresult;
        }
        /// <summary>
        /// Third-clause test on m26: z1103 of the m26 value and z11973's no-argument result, the
        /// same form as the z125 test but applied to the third element.
        /// </summary>
        public Flowable z11995(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the third element to m26; m1998 tests it.
        /// </summary>
        public Flowable m1996(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Predicate filter for the third clause's second element; multi-valued results resume
        /// through label 3.
        /// </summary>
        public Flowable m1994(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable predresult = null;
            predresult = z11991(env.adjoin((Frame)matchresult), globals);
            if (predresult == KStream.theEmptyStream) predresult = KStream.theEmptyStream;
            else if (predresult.isSingletonStream())
                if (predresult != Globals.FALSE) predresult = matchresult;
                else predresult = KStream.theEmptyStream;
            else predresult = predresult.flatmap(new GenericInternalFunction(this, 3, new Object[] {
					matchresult
			}));
            return predresult;
        }
        public Flowable z11991(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the second element to z125; m1994 tests it.
        /// </summary>
        public Flowable m1992(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Matcher for the second clause, tried right after the five-argument clause.
        /// </summary>
        public Flowable m1984(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return z11983(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// First two arguments: z121 is bound unchecked, and z125 is filtered by m1974 through
        /// label 0. Survivors continue via label 2 to m1972 for the final element.
        /// </summary>
        public Flowable z11983(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                // z11975 binds z125, and z11977 runs the test on it.
                Flowable outerFlowable = z11977(z11975(exp.car, cframe, env, globals), env, globals);
                Flowable zz16 = outerFlowable.flatmap(new GenericInternalFunction(this, 2, new Object[] {
				exp.cdr,
				env,
				globals
			}));
                return zz16;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one element left, binds it to m26 via m1980, and filters it with z11979
        /// through label 1. For arguments a, b, c this sees the list holding c; for a, b, c, d it
        /// sees c and d and fails.
        /// </summary>
        public Flowable m1972(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m1982(m1980(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m1982(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable predresult = null;
            predresult = z11979(env.adjoin((Frame)matchresult), globals);
            if (predresult == KStream.theEmptyStream) predresult = KStream.theEmptyStream;
            else if (predresult.isSingletonStream())
                if (predresult != Globals.FALSE) predresult = matchresult;
                else predresult = KStream.theEmptyStream;
            else predresult = predresult.flatmap(new GenericInternalFunction(this, 1, new Object[] {
					matchresult
			}));
            return predresult;
        }
        /// <summary>
        /// Second-clause test on m26: z1103 of m26 and m104 of the constant m1978; it differs from
        /// z12007 only in that constant.
        /// </summary>
        public Flowable z11979(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m1978).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m1980(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Predicate filter for the second clause's z125 element; multi-valued results resume
        /// through label 0.
        /// </summary>
        public Flowable z11977(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable predresult = null;
            predresult = m1974(env.adjoin((Frame)matchresult), globals);
            if (predresult == KStream.theEmptyStream) predresult = KStream.theEmptyStream;
            else if (predresult.isSingletonStream())
                if (predresult != Globals.FALSE) predresult = matchresult;
                else predresult = KStream.theEmptyStream;
            else predresult = predresult.flatmap(new GenericInternalFunction(this, 0, new Object[] {
					matchresult
			}));
            return predresult;
        }
        /// <summary>
        /// Same test as z11991 and z12003, run here for the second clause.
        /// </summary>
        public Flowable m1974(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable z11975(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body of the first clause. After forcing the z11865 call on m1866 as z12001 does, it
        /// builds m1868 of the same z11869 part and an m1872 list of z11873 applied to z125, m26,
        /// z127 and m28, in that order.
        /// </summary>
        public Flowable m1970(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11865).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1866).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1870).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z11971).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matcher for the first clause, the first one z11967 tries.
        /// </summary>
        public Flowable z11969(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null) return m1968(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly five arguments and binds them in order with no predicate; any other
        /// length fails. For example, arguments a b c d e give z121=a, z125=b, m26=c, z127=d and
        /// m28=e.
        /// </summary>
        public Flowable m1968(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation entry for the flatmap calls above. Labels 0, 1, 3, 4, 6 and 7 resume a
        /// predicate filter: arg is one predicate value, state[0] is the frame under test, and the
        /// frame is returned unless arg is Globals.FALSE. Labels 2, 5 and 8 resume argument
        /// matching: arg is a frame that passed the second-element test, and state holds the
        /// remaining list, env and globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable predresult = null;
            // Labels and the methods that create them: 0 z11977, 1 m1982, 2 z11983, 3 m1994, 4
            // m1998, 5 z11999, 6 m2006, 7 m2010, 8 z12011.
            switch (label)
            {
                case 0:
                    {
                        if (arg != Globals.FALSE) predresult = (Flowable)state[0];
                        else return KStream.theEmptyStream;
                        break;
                    }
                case 1:
                    {
                        if (arg != Globals.FALSE) predresult = (Flowable)state[0];
                        else return KStream.theEmptyStream;
                        break;
                    }
                case 2:
                    {
                        predresult = m1972((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
                case 3:
                    {
                        if (arg != Globals.FALSE) predresult = (Flowable)state[0];
                        else return KStream.theEmptyStream;
                        break;
                    }
                case 4:
                    {
                        if (arg != Globals.FALSE) predresult = (Flowable)state[0];
                        else return KStream.theEmptyStream;
                        break;
                    }
                case 5:
                    {
                        predresult = m1990((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
                case 6:
                    {
                        if (arg != Globals.FALSE) predresult = (Flowable)state[0];
                        else return KStream.theEmptyStream;
                        break;
                    }
                case 7:
                    {
                        if (arg != Globals.FALSE) predresult = (Flowable)state[0];
                        else return KStream.theEmptyStream;
                        break;
                    }
                case 8:
                    {
                        predresult = m2002((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
            }
            // A label outside 0 to 8 matches no case, so predresult stays null and is returned.
            return predresult;
        }
    }
}
