/*
 * Exposes a callable closure that takes the head of its z146341 argument and classifies it by
 * walking nested functor and arity checks. Each check passes along a frame on success or returns
 * KStream.theEmptyStream on failure. A z146367 wrapper around a single two-argument m46364 form
 * binds m46360 and z146361. The closure then calls z146353, found in the environment adjoined with
 * the match result. An m46370 form with no arguments calls z146371. Otherwise the empty list is
 * returned by the fallback, and Globals.FALSE is returned if even that fails.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq;

namespace Zenletia.JLCA.Maps
{
	public class java_text_CharacterBreakData_forward : ClosureAtom
	{

        public java_text_CharacterBreakData_forward(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // The name z146341 used here is the same name evaluate looks up. Changing one without
            // the other would break the argument lookup.
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
            return evaluate(callEnv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp expsArgJi = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable cont = null;
            Frame cframe = PairFrame.nil;

            // This branch is checked before the empty pattern, so a z146367 form never reaches the
            // m46370 test. Given (z146367 (m46364 p q)), the frame carries m46360 = p and z146361
            // = q.
            if ((cont = matchOuterPattern(expsArgJi, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cont.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil, null, globals);
            }
            else if ((cont = matchEmptyPattern(expsArgJi, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The empty pattern contributes no bindings. Here z146371 is looked up and invoked
                // with no arguments.
                env = env.adjoin((Frame) cont.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil, null, globals);
            }
            else if ((cont = matchFallback(expsArgJi, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The fallback accepts any expression, so when its frame differs from the empty
                // stream, Globals.FALSE is not reached.
                env = env.adjoin((Frame) cont.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable matchEmptyPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression signals an m46370 head. It is then
            // cast to Compound, and its cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
                return matchNoArguments(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This succeeds only on the empty list. Any argument after m46370 makes the whole
            // empty pattern fail.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchOuterPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This checks for a z146367 head and forwards the argument list to the one-argument
            // check.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
                return matchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The list must be non-empty with an empty cdr, so exactly one element is allowed.
            // Zero or two elements give the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return matchInnerPattern(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The sole argument must be headed by m46364, and its own arguments are handed to
            // bindInnerArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
                return bindInnerArguments(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable bindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length() must equal 2. Given (m46364 p q), p goes to m46360 and q to z146361, in
            // that order. Any other count fails.
            if (exp.Length() == 2)
            {
                // cframe is reassigned with the result of addBinding, so the frame returned below
                // contains both bindings.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
	}
}
