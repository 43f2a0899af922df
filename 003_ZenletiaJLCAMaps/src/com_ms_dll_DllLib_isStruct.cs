/*
 * Implements a pattern-dispatching closure: apply binds the call's arguments into a fresh
 * environment, and m65518 tests the bound value against five rules in order, returning the first
 * rule's result. Each rule is a chain of matcher methods that take an expression and a frame and
 * return either a frame of new bindings or KStream.theEmptyStream for no match. Rules 1 and 3
 * share one structure, as do rules 2 and 4; each pair differs only in the constant passed to the
 * guard, so the earlier rule wins whenever both guards pass. Guards may yield a stream of several
 * values, so continuations are packed into GenericInternalFunction objects with an integer label
 * and a state array, and call dispatches on that label. The labels created in m65526, z165527,
 * m65532, m65542, z165543 and m65548 must stay in step with the switch cases in call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using System.Collections.Generic;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Relies on the inherited env field as the closure's defining environment, which apply passes
    /// to MUtils.mmpat.
    /// </summary>
    public class com_ms_dll_DllLib_isStruct : ClosureAtom
    {
        public com_ms_dll_DllLib_isStruct(Environment env) : base (env)
        {
        }

        /// <summary>
        /// exp is not used here; only args and globals reach the rule matching.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            // Binds the incoming argument list against the pattern named by xxxx.m64544, extending
            // the closure's env, so m65518 can read that variable back.
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
            // The env parameter of m65518 is this new environment, not the inherited field.
            return m65518(newenv, globals);
        }

        public Flowable m65518(Environment env, Globals globals)
        {
            // getHead takes the first element of the bound value, so all rule matchers inspect
            // that one expression.
            Sexp res =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
            Flowable matchresult = null;
            // Every rule starts from the empty frame; bindings from a failed rule never leak into
            // the next.
            Frame cframe = PairFrame.nil;

            //rule 1:  (~List` ~String` (~eqDotMatch ~Q187eStruct` (just struct)))
            if ((matchresult = m65528 (res, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used; adjoining it is what makes the
                // rule's bindings visible to the lookup below.
                env = env.adjoin((Frame)matchresult.getHead());
                // Rules 1 and 3 return the value of xxxx.z164609 itself, while rules 2 and 4 call
                // the value of xxxx.z164631 with an empty argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164609);
            } //rule 2:  (~List` ~Pointer` (~eqDotMatch ~Q187ePtr` (just ptr)))
            else if ((matchresult = m65534 (res, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
            } //rule 3:  (~List` ~String` ~List` ~Char` ~Numbers + `(~eqDotMatch ~Q187eStruct` (just struct)))
            else if ((matchresult = m65544 (res, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164609);
            } //rule 4:  (~List` ~Pointer` ~List` ~Char` ~Numbers + `(~eqDotMatch ~Q187ePtr` (just ptr)))
            else if ((matchresult = m65550 (res, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
            } //rule 5:  (~List` ~Other `(~eqDotMatch any`))
            else if ((matchresult = z165551 (res, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // z165551 accepts any expression, so this rule catches every value that rules 1 to
                // 4 reject, unless the frame it hands back is the empty stream.
                env = env.adjoin((Frame)matchresult.getHead());
                return Compound.nil;
            } //default
            // Reached only if z165551's frame equals KStream.theEmptyStream, since rule 5
            // otherwise succeeds.
            return Globals.FALSE;
        }

        /// <summary>
        /// Ignores expr and returns the incoming frame unchanged, adding no bindings.
        /// </summary>
        public Flowable z165551 (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        //rule 4:  (~List` ~Pointer` ~List` ~Char` ~Numbers + `(~eqDotMatch ~Q187ePtr` (just ptr)))
        public Flowable m65550 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor is not xxxx.z164583,
            // otherwise the expression as a Compound whose cdr is its arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
            {
                // The same functor and shape checks as rule 2 (m65534); only the guard constant in
                // z165545 differs.
                return z165549 (((Compound)exp).cdr, cframe, env, globals);
            } //.Fail
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument; zero or two or more arguments fail before any binding is
        /// made.
        /// </summary>
        public Flowable z165549 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // m65546 binds the argument, then m65548 runs the guard against that binding.
                return m65548 (m65546 (exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Turns a guard's outcome into a match result: the frame on success, the empty stream on
        /// failure.
        /// </summary>
        public Flowable m65548 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            // The guard must run in env extended by the frame so it can read the value bound to
            // xxxx.m64626.
            result = z165545 (env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                // A singleton result is compared directly with Globals.FALSE: anything other than
                // FALSE counts as true and yields the binding frame.
                if (result != Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            } //.Fail
            else
            {
                // A multi-valued guard is filtered element by element through call label 5, so
                // each non-FALSE value reproduces the frame and each FALSE value drops out.
                result = result.flatmap (new GenericInternalFunction (this, 5, new object[] { matchresult }));
            }
            return result;
        }

        /// <summary>
        /// Guard for rule 4: calls the function bound to xxxx.z164689 with a two-element argument
        /// list built by cross with Compound.consFunc, namely the value bound to xxxx.m64626 and
        /// the result of applying xxxx.m65018 to a one-element list holding xxxxx.m65538.
        /// </summary>
        public Flowable z165545 (Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross (Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m65538.cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }

        //.Try ~DotMatch within ~List` ~Pointer` ~List` ~Char` ~Numbers + `.~DotMatch(~Q187ePtr` (.Just .ptr)).
        public Flowable m65546 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole argument under xxxx.m64626 with no shape test, so this step always
            // succeeds and the guard alone decides.
            cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp));
            return cframe;
        }

        //rule 3:  (~List` ~String` ~List` ~Char` ~Numbers + `(~eqDotMatch ~Q187eStruct` (just struct)))
        public Flowable m65544 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor as rule 1 (xxxx.z164561); rule 3 is tried only after rule 1 fails,
            // which includes rule 1's guard failing.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
            {
                return z165543 (((Compound)exp).cdr, cframe, env, globals);
            } //.Fail
            return KStream.theEmptyStream;
        }

        //.List(.~String`, .~List`, .~Char`, .~Numbers`).
        public Flowable z165543 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs at least one argument; the first must match z165537 and the rest is passed to
            // call label 4 together with env and globals.
            if (exp != Compound.nil)
            {
                // flatmap runs the continuation once per frame produced by the first-argument
                // match, with that frame arriving as the arg of call.
                return z165537 (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 4, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        //.List(.List(.~Char`, .~Numbers`)) const.
        public Flowable z165535 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining arguments must be exactly one expression, so rule 3 as a whole takes
            // exactly two arguments.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return m65542 (m65540 (exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same decision logic as m65548, but it reports multi-valued guards through call label 3.
        /// </summary>
        public Flowable m65542 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            // The frame here already holds the bindings from z165537, which are adjoined as well,
            // though the guard reads only xxxx.m64626.
            result = z165539 (env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            } //.Fail
            else
            {
                result = result.flatmap (new GenericInternalFunction (this, 3, new object[] { matchresult }));
            }
            return result;
        }

        /// <summary>
        /// Differs from z165523 only in the constant xxxxx.m65538, which is what separates rule 3
        /// from rule 1.
        /// </summary>
        public Flowable z165539 (Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross (Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m65538.cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }

        //.Try ~DotMatch within .List(.List`(.~Char`, .~Numbers`)) const.
        public Flowable m65540 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Unconditional binding of the second argument under xxxx.m64626.
            cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp));
            return cframe;
        }

        public Flowable z165537 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument must have functor xxxx.m64576; any other head fails the whole
            // rule.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
            {
                return m65536 (((Compound)exp).cdr, cframe, env, globals);
            } //.Fail
            return KStream.theEmptyStream;
        }

        public Flowable m65536 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two sub-arguments are required: for p and q, p is bound to xxxx.z164573 and
            // q to xxxx.m64556, while any other count fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
                exp = exp.cdr;
                return cframe;
            } //.Fail
            return KStream.theEmptyStream;
        }

        //rule 2:  (~List` ~Pointer` (~eqDotMatch ~Q187ePtr` (just ptr)))
        public Flowable m65534 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Rule 2 uses the same functor test as rule 4 and accepts exactly one argument in
            // z165533.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
            {
                return z165533 (((Compound)exp).cdr, cframe, env, globals);
            } //.Fail
            return KStream.theEmptyStream;
        }

        public Flowable z165533 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For an argument list holding the single expression e, e is bound under xxxx.m64626
            // and checked by the guard; an empty list or two arguments fail here.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return m65532 (m65530 (exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same decision logic as m65548, reporting multi-valued guards through call label 2.
        /// </summary>
        public Flowable m65532 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            // Runs z165529 in the environment extended by the single xxxx.m64626 binding.
            result = z165529 (env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            } //.Fail
            else
            {
                result = result.flatmap (new GenericInternalFunction (this, 2, new object[] { matchresult }));
            }
            return result;
        }

        public Flowable z165529 (Environment env, Globals globals)
        {
            // Guard for rule 2, built like z165545 but with the constant xxxxx.m65522.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross (Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m65522.cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }

        //.Try ~DotMatch within ~List` ~Pointer` (.~DotMatch(~Q187ePtr` (.Just .ptr))).
        public Flowable m65530 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the only argument under xxxx.m64626; the guard in z165529 then decides the
            // rule.
            cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp));
            return cframe;
        }

        //rule 1:  (~List` ~String` (~eqDotMatch ~Q187eStruct` (just struct)))
        public Flowable m65528 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Rule 1 is tried first; its structure matches the same expressions as rule 3, so the
            // guard constant decides which rule applies.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
            {
                return z165527 (((Compound)exp).cdr, cframe, env, globals);
            } //.Fail
            return KStream.theEmptyStream;
        }

        public Flowable z165527 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Example: for arguments (A e), where A has functor xxxx.m64576 with sub-arguments p
            // and q, z165521 binds p and q, then label 1 checks that (e) has one element, binds e
            // and runs the guard.
            if (exp != Compound.nil)
            {
                // The state array order (rest, env, globals) must match the casts in call case 1.
                return z165521 (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 1, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable z165519 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Rejects a remaining list that is empty or longer than one element.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return m65526 (m65524 (exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same decision logic as m65548, reporting multi-valued guards through call label 0.
        /// </summary>
        public Flowable m65526 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            result = z165523 (env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            } //.Fail
            else
            {
                result = result.flatmap (new GenericInternalFunction (this, 0, new object[] { matchresult }));
            }
            return result;
        }

        public Flowable z165523 (Environment env, Globals globals)
        {
            // Guard for rule 1; it shares xxxxx.m65522 with rule 2's guard, and the value from
            // xxxx.m65018 is rebuilt on each call.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross (Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m65522.cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m65524 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding to the same xxxx.m64626 variable as the other rules lets every guard read
            // its candidate from one name.
            cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp));
            return cframe;
        }

        public Flowable z165521 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same head check as z165537, producing the first-argument bindings for rule 1.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
            {
                return m65520 (((Compound)exp).cdr, cframe, env, globals);
            } //.Fail
            return KStream.theEmptyStream;
        }

        public Flowable m65520 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length is computed on the argument list, so a nested list of two elements is
            // accepted regardless of what those elements are.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
                exp = exp.cdr;
                return cframe;
            } //.Fail
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry point for GenericInternalFunction: label picks the step, state is the
        /// array captured when the continuation was built, and arg is one value from the stream
        /// being flatmapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
            // Cases 0, 2, 3 and 5 are guard filters: state[0] is the frame from before the guard,
            // returned when arg is not FALSE.
            case 0:
                if (arg != Globals.FALSE)
                {
                    result = (Flowable)state[0];
                } //.Fail
                else
                {
                    return KStream.theEmptyStream;
                }
                break; 
            // Cases 1 and 4 resume list matching: arg is the frame from the first-argument match,
            // and state carries the remaining arguments, env and globals.
            case 1:
                result = z165519 ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break; 
            case 2:
                if (arg != Globals.FALSE)
                {
                    result = (Flowable)state[0];
                } //.Fail
                else
                {
                    return KStream.theEmptyStream;
                }
                break; 
            case 3:
                if (arg != Globals.FALSE)
                {
                    result = (Flowable)state[0];
                } //.Fail
                else
                {
                    return KStream.theEmptyStream;
                }
                break; 
            case 4:
                result = z165535 ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break; 
            case 5:
                if (arg != Globals.FALSE)
                {
                    result = (Flowable)state[0];
                } //.Fail
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            }
            // A label with no case returns null rather than the empty stream.
            return result;
        }
    }
}
