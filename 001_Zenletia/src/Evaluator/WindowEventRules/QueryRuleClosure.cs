/*
 * Matches an argument list against three event rules and, on a match, calls the environment's
 * EventMissing function. The rule is fixed by the closure id given to the constructor. Rules 0 and
 * 1 take a list (class marker). They bind the class to ClassType and keep it only if
 * InheritsPredicate holds between the class's GetHandle result and JavaAwtWindowHandle. The single
 * remaining element must then equal the deiconified (rule 0) or iconified (rule 1) event name.
 * Rule 2 accepts (class EmptyText). Streamed steps resume through call, using the integer labels
 * passed to GenericInternalFunction.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.WindowEventRules {
	using KnownSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex.KnownSymbols;
	using EventNames = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex.EventNames;

    public class QueryRuleClosure : ClosureAtom {

        /// <summary>
        /// Picks the rule that apply runs: 0 deiconified, 1 iconified, 2 empty text; any other
        /// value leaves apply returning null.
        /// </summary>
        private int m_closureid = 0;

        public QueryRuleClosure (int cid, Environment env, Globals globals) : base (env) {
            this.m_closureid = cid;
        }

        /// <summary>
        /// Runs the selected rule's matcher to get a frame stream, then evaluates that rule's end
        /// action in this.env extended by the matched frame. If nothing matched, exp decides the
        /// fallback result.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {

            Flowable result = null;
            Flowable pre_result = null;
            switch (this.m_closureid) {
            case 0 : 

                pre_result = ExpandFirst (args, this.env, globals);
                if (pre_result != KStream.theEmptyStream) {
                    // Outside CallXOperator only the first matched frame is used; under
                    // CallXOperator every frame is mapped through label 2, so the result streams
                    // one end-rule value per match.
                    if (exp != KnownSymbols.CallXOperator) {
                        result = ApplyAltEndRule (this.env.adjoin ((Frame) pre_result.getHead ()), globals);
                    } else {
                        result = pre_result.flatmap (new GenericInternalFunction (this, 2, new object [] { 
                            globals }));
                    }

                }
                break;
            case 1 : 

                pre_result = ExpandRest (args, this.env, globals);
                if (pre_result != KStream.theEmptyStream) {
                    if (exp != KnownSymbols.CallXOperator) {
                        result = ApplyEndRule (this.env.adjoin ((Frame) pre_result.getHead ()), globals);
                    } else {
                        result = pre_result.flatmap (new GenericInternalFunction (this, 5, new object [] { 
                            globals }));
                    }

                }
                break;
            case 2 : 

                // BindSingleVariable returns a single frame rather than a stream, so its head is
                // adjoined directly and no CallXOperator streaming is done.
                pre_result = BindSingleVariable (args, this.env, globals);
                if (pre_result != KStream.theEmptyStream) {
                    result = ApplyEmptyQuery (this.env.adjoin ((Frame) pre_result.getHead ()), globals);
                }
                break;
            }
            // On no match, CallXOperator gets an empty stream and a symbol exp is returned
            // unchanged. Anything else, including null, raises UnknownErrorException.
            if (pre_result == KStream.theEmptyStream) {
                if (exp == KnownSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new UnknownErrorException (exp == null ? "Out of the language" : exp.ToString ());
                }
            }
            return result;
        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction: label selects the step and state carries
        /// the values captured when the continuation was created.
        /// </summary>
        public override Flowable call (int label, object [] state, Sexp arg) {

            Flowable retLabel = null;
            switch (label) {
            // Labels 0 and 3 filter one predicate result: any value other than FALSE yields the
            // saved frame in state[0], FALSE yields nothing.
            case 3 : 

                if (arg != Globals.FALSE) {
                    retLabel = (Flowable) state [0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 4 : 

                retLabel = MatchEndMarker ((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
                break;
            case 5 : 

                // The adjoined environment is stored in the static InternalFunction.addjoinresult
                // before use, so it is shared across all instances; it extends this.env, not an
                // environment from state.
                InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
                retLabel = ApplyEndRule (InternalFunction.addjoinresult, (Globals) state [0]);
                break;
            case 1 : 

                retLabel = MatchSingleMarker ((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
                break;
            case 2 : 

                InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
                retLabel = ApplyAltEndRule (InternalFunction.addjoinresult, (Globals) state [0]);
                break;
            case 0 : 

                if (arg != Globals.FALSE) {
                    retLabel = (Flowable) state [0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            return retLabel;
        }

        /// <summary>
        /// Example: (C EmptyText) gives a frame binding ClassType to C. Lists of any other length,
        /// or whose second element is not EmptyText, give the empty stream.
        /// </summary>
        public Flowable BindSingleVariable (Compound exp, Environment env, Globals globals) {

            Frame tframe = PairFrame.nil;
            if (exp.Length () == 2) {
                tframe = tframe.addBinding (new Binding (KnownSymbols.ClassType, (Flowable) exp.car));
                exp = exp.cdr;
                if (exp.car.equalp ((Sexp) EventNames.EmptyText)) {
                    return tframe;
                } else {
                    return KStream.theEmptyStream;
                }
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls EventMissing with no arguments.
        /// </summary>
        public Flowable ApplyEmptyQuery (Environment env, Globals globals) {
            return env.lookupVariable (KnownSymbols.EventMissing).apply (Compound.nil, null, globals);
        }

        /// <summary>
        /// Binds the first element as ClassType, keeps it only if the inheritance check passes,
        /// then checks the rest of the list through label 4. A nil list matches nothing.
        /// </summary>
        public Flowable ExpandRest (Compound exp, Environment env, Globals globals) {

            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return ContinueMatch (BindFrame (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 4, new object [] { 
                    exp.cdr, 
                    env, 
                    globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one element remains and it equals WindowIconifiedEvent. For
        /// (C WindowIconifiedEvent x) the rest has two elements, so the result is empty.
        /// </summary>
        public Flowable MatchEndMarker (Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp ((Sexp) EventNames.WindowIconifiedEvent)) return cframe; else return KStream.theEmptyStream;
        }

        /// <summary>
        /// A single predicate value is compared directly with FALSE. A multi-valued result is
        /// filtered through label 3, yielding the frame once for each non-FALSE value.
        /// </summary>
        public Flowable ContinueMatch (Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                Flowable cmpresult = null;
                cmpresult = EvaluateMatch (env.adjoin ((Frame) matchresult), globals);
                if (cmpresult == KStream.theEmptyStream) {
                    cmpresult = KStream.theEmptyStream;
                } else if (cmpresult.isSingletonStream ()) {
                    if (cmpresult != Globals.FALSE) {
                        cmpresult = matchresult;
                    } else {
                        cmpresult = KStream.theEmptyStream;
                    }
                } else {
                    cmpresult = cmpresult.flatmap (new GenericInternalFunction (this, 3, new object [] { matchresult }));
                }
                return cmpresult;
            }
        }

        public Flowable EvaluateMatch (Environment env, Globals globals) {
            // Builds the argument list (handle, JavaAwtWindowHandle) by consing onto nil. The
            // handle comes from executing GetHandle on the bound ClassType. That list is passed to
            // InheritsPredicate.
            return env.lookupVariable (KnownSymbols.InheritsPredicate).apply (MUtils.theexecuting (new Compound (KnownSymbols.GetHandle, Compound.nil), env.lookupVariable (KnownSymbols.ClassType)).apply (Compound.nil, null, globals).cross (Compound.consFunc, env.lookupVariable (KnownSymbols.JavaAwtWindowHandle).cross (Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable BindFrame (Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding (new Binding (KnownSymbols.ClassType, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Reports the iconified event by calling EventMissing with a one-element list holding its
        /// qualified name.
        /// </summary>
        public Flowable ApplyEndRule (Environment env, Globals globals) {
            return env.lookupVariable (KnownSymbols.EventMissing).apply (((Sexp) EventNames.WindowIconifiedQualifiedName).cross (Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Same steps as ExpandRest, but the remainder is checked through label 1 against the
        /// deiconified marker.
        /// </summary>
        public Flowable ExpandFirst (Compound exp, Environment env, Globals globals) {

            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return ContinueAltMatch (BindAltFrame (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 1, new object [] { 
                    exp.cdr, 
                    env, 
                    globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one element remains and it equals WindowDeiconifiedEvent.
        /// </summary>
        public Flowable MatchSingleMarker (Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp ((Sexp) EventNames.WindowDeiconifiedEvent)) return cframe; else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as ContinueMatch, using label 0 for multi-valued predicate results.
        /// </summary>
        public Flowable ContinueAltMatch (Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                Flowable cmpresult = null;
                cmpresult = EvaluateAltMatch (env.adjoin ((Frame) matchresult), globals);
                if (cmpresult == KStream.theEmptyStream) {
                    cmpresult = KStream.theEmptyStream;
                } else if (cmpresult.isSingletonStream ()) {
                    if (cmpresult != Globals.FALSE) {
                        cmpresult = matchresult;
                    } else {
                        cmpresult = KStream.theEmptyStream;
                    }
                } else {
                    cmpresult = cmpresult.flatmap (new GenericInternalFunction (this, 0, new object [] { matchresult }));
                }
                return cmpresult;
            }
        }

        /// <summary>
        /// Builds the same inheritance check as EvaluateMatch for the first-rule path.
        /// </summary>
        public Flowable EvaluateAltMatch (Environment env, Globals globals) {
            return env.lookupVariable (KnownSymbols.InheritsPredicate).apply (MUtils.theexecuting (new Compound (KnownSymbols.GetHandle, Compound.nil), env.lookupVariable (KnownSymbols.ClassType)).apply (Compound.nil, null, globals).cross (Compound.consFunc, env.lookupVariable (KnownSymbols.JavaAwtWindowHandle).cross (Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable BindAltFrame (Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding (new Binding (KnownSymbols.ClassType, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Reports the deiconified event by calling EventMissing with a one-element list holding
        /// its qualified name.
        /// </summary>
        public Flowable ApplyAltEndRule (Environment env, Globals globals) {
            return env.lookupVariable (KnownSymbols.EventMissing).apply (((Sexp) EventNames.WindowDeiconifiedQualifiedName).cross (Compound.consFunc, Compound.nil), null, globals);
        }
    }
}
