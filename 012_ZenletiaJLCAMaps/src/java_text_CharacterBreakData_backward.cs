/*
 * Exposes a callable closure that reads the head of its z146341 argument and dispatches on the
 * shape of that value through a chain of small matchers. Each matcher returns either a frame or
 * KStream.theEmptyStream for no match, and evaluate tries them in a fixed order. A z146367 form
 * whose only argument is an m46364 form with exactly two arguments binds those two as m46360 and
 * z146361. The closure then looks up z146353 in the environment adjoined with the match result and
 * calls it with no arguments. A bare m46370 form calls z146371 instead. Anything else goes to a
 * fallback that returns the empty list, or to Globals.FALSE.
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
	public class java_text_CharacterBreakData_backward : ClosureAtom
	{

        public java_text_CharacterBreakData_backward(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // Evaluate reads the arguments back from this environment under z146341, so both steps
            // must use the same name.
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
            return evaluate(callEnv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp expsArgJi = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable cont = null;
            Frame cframe = PairFrame.nil;

            // The outer pattern is tried first, starting from an empty frame. For (z146367 (m46364
            // a b)) the chain returns a frame holding m46360 = a and z146361 = b.
            if ((cont = matchOuterPattern(expsArgJi, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cont.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil, null, globals);
            }
            else if ((cont = matchEmptyPattern(expsArgJi, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // This branch is reached only after the outer pattern fails. It adds no bindings,
                // so z146371 is called with an environment adjoined with the untouched starting
                // frame.
                env = env.adjoin((Frame) cont.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil, null, globals);
            }
            else if ((cont = matchFallback(expsArgJi, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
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
            // A null result from wfeFunctorCheckExpression means the functor is not m46370. A
            // non-null result is cast to Compound, and its cdr is taken as the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
                return matchNoArguments(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches. (m46370) succeeds, and (m46370 x) returns the
            // empty stream.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchOuterPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This applies the same functor test as matchEmptyPattern, but for z146367, and passes
            // the arguments on to matchSingleArgument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
                return matchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required: the list must be non-empty and its cdr empty.
            // (z146367 y) passes y inward, while (z146367) and (z146367 y w) fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return matchInnerPattern(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The single argument must itself be an m46364 form. Its arguments then go to
            // bindInnerArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
                return bindInnerArguments(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable bindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required; one or three arguments return the empty stream.
            // For (m46364 a b), a is bound first to m46360 and then b to z146361.
            if (exp.Length() == 2)
            {
                // The result of addBinding is stored back in cframe, so the second binding is
                // added to the frame that already holds the first.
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
