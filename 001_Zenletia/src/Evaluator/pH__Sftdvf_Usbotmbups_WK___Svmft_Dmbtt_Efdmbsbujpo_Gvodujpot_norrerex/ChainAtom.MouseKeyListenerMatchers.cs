/*
 * Matches parsed s-expressions against fixed, nested dotted-name patterns for three listener types
 * and yields streams of binding frames. Each entry matcher checks that an expression has a given
 * functor, either the dot token or the id token, and passes its argument list to a companion Args
 * method. Args methods for dot forms match the first argument with the next inner matcher. They
 * then flatmap each frame it yields through a numbered internal function that carries the
 * remaining arguments, the environment and the globals. Leaf matchers accept a one-element
 * argument list equal to a constant and return the incoming frame unchanged. A failed check at any
 * level yields the shared empty stream, so no frames reach later steps.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex {
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
    public partial class ChainAtom : ClosureAtom {
        /// <summary>
        /// Entry point for an id-token form: the result comes from the argument check below, or is
        /// empty when the functor differs.
        /// </summary>
        public Flowable MatchJavaId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The result of the functor check is assigned back to exp, so the Compound cast
            // applies to the checked expression. Comparing through object tests the reference
            // itself and skips any == overload on Sexp.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.IdToken)) != null) return MatchJavaIdArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for an argument list of exactly one element that is equalp to the
        /// constant. For (c) it returns cframe; for nil or (c d) it returns the empty stream.
        /// </summary>
        public Flowable MatchJavaIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // A successful leaf match binds nothing new, so the unchanged input frame is the
            // single result.
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.JavaPackage)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Outer matcher for the mouse-motion listener type. It requires a dot form; every other
        /// functor gives no frames.
        /// </summary>
        public Flowable MatchMouseMotionListenerType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchMouseMotionListenerTypeArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// A dot form's arguments are split into a head and a tail. The head is matched
        /// recursively, and the tail is matched later, once for each frame the head yields.
        /// </summary>
        public Flowable MatchMouseMotionListenerTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // The head must itself be a dotted event-package expression. Each frame it yields
                // is a separate candidate, which lets matching continue along several paths.
                Flowable candidateCalls = MatchMouseMotionEventPackage(exp.car, cframe, env, globals);
                // flatmap hands each candidate frame to internal function 97 together with the
                // captured tail, env and globals, then concatenates the streams that come back. If
                // the head yields nothing, this level yields nothing.
                return candidateCalls.flatmap(new GenericInternalFunction(this, 97, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Leaf check for the simple listener name: the list must hold exactly that one name.
        /// </summary>
        public Flowable MatchMouseMotionListenerSimpleName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.MouseMotionListenerName)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Middle matcher for the mouse-motion chain; like the outer one, it requires the dot
        /// functor.
        /// </summary>
        public Flowable MatchMouseMotionEventPackage(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchMouseMotionEventPackageArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same head-then-tail scheme, one level further in: the head goes to the awt-package
        /// matcher.
        /// </summary>
        public Flowable MatchMouseMotionEventPackageArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable candidateCalls = MatchMouseMotionAwtPackage(exp.car, cframe, env, globals);
                // Internal function 96 receives each frame from the awt-package match along with
                // this level's tail.
                return candidateCalls.flatmap(new GenericInternalFunction(this, 96, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Leaf check for the event keyword, using the same one-element rule as the other leaves.
        /// </summary>
        public Flowable MatchMouseMotionEventName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.EventKeyword)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the dot form one level above the innermost id form of the mouse-motion chain.
        /// </summary>
        public Flowable MatchMouseMotionAwtPackage(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchMouseMotionAwtPackageArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The head here must be an id-token form. This is the deepest dot level in the chain.
        /// </summary>
        public Flowable MatchMouseMotionAwtPackageArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable candidateCalls = MatchMouseMotionJavaId(exp.car, cframe, env, globals);
                // Internal function 95 continues matching with the tail of this argument list.
                return candidateCalls.flatmap(new GenericInternalFunction(this, 95, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Leaf check for the awt package name.
        /// </summary>
        public Flowable MatchMouseMotionAwtName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.AwtPackage)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Innermost matcher of the mouse-motion chain: it checks the id functor rather than the
        /// dot functor.
        /// </summary>
        public Flowable MatchMouseMotionJavaId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.IdToken)) != null) return MatchMouseMotionJavaIdArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The id form must wrap exactly the one constant package name.
        /// </summary>
        public Flowable MatchMouseMotionJavaIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.JavaPackage)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Outer matcher for the mouse listener type; it has the same shape as the mouse-motion
        /// chain but its own internal function numbers.
        /// </summary>
        public Flowable MatchMouseListenerType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchMouseListenerTypeArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the head as the mouse event package, then continues with the tail for each
        /// resulting frame.
        /// </summary>
        public Flowable MatchMouseListenerTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable candidateCalls = MatchMouseEventPackage(exp.car, cframe, env, globals);
                // Internal function 94 carries the tail, env and globals for each candidate frame.
                return candidateCalls.flatmap(new GenericInternalFunction(this, 94, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Leaf check for the simple mouse listener name.
        /// </summary>
        public Flowable MatchMouseListenerSimpleName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.MouseListenerName)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Middle matcher of the mouse chain; it requires a dot form.
        /// </summary>
        public Flowable MatchMouseEventPackage(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchMouseEventPackageArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The head is matched as the awt package, and internal function 93 continues with the
        /// tail.
        /// </summary>
        public Flowable MatchMouseEventPackageArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable candidateCalls = MatchMouseAwtPackage(exp.car, cframe, env, globals);
                return candidateCalls.flatmap(new GenericInternalFunction(this, 93, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Event keyword leaf for the mouse chain, with the same rule as the mouse-motion version.
        /// </summary>
        public Flowable MatchMouseEventName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.EventKeyword)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Dot-form matcher one level above the mouse chain's id form.
        /// </summary>
        public Flowable MatchMouseAwtPackage(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchMouseAwtPackageArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The head must be an id form; internal function 92 continues with the tail.
        /// </summary>
        public Flowable MatchMouseAwtPackageArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable candidateCalls = MatchMouseJavaId(exp.car, cframe, env, globals);
                return candidateCalls.flatmap(new GenericInternalFunction(this, 92, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Awt name leaf for the mouse chain.
        /// </summary>
        public Flowable MatchMouseAwtName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.AwtPackage)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Id-form matcher that closes the mouse chain.
        /// </summary>
        public Flowable MatchMouseJavaId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.IdToken)) != null) return MatchMouseJavaIdArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument equalp to the package constant; otherwise there are no frames.
        /// </summary>
        public Flowable MatchMouseJavaIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.JavaPackage)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Outer matcher for the key listener type, the third chain with the same shape.
        /// </summary>
        public Flowable MatchKeyListenerType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchKeyListenerTypeArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the head as the key event package; internal function 91 continues with the tail.
        /// </summary>
        public Flowable MatchKeyListenerTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable candidateCalls = MatchKeyEventPackage(exp.car, cframe, env, globals);
                return candidateCalls.flatmap(new GenericInternalFunction(this, 91, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Leaf check for the simple key listener name.
        /// </summary>
        public Flowable MatchKeyListenerSimpleName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.KeyListenerName)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Middle matcher of the key chain; it requires the dot functor.
        /// </summary>
        public Flowable MatchKeyEventPackage(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchKeyEventPackageArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The head is matched as the awt package; internal function 90 handles the tail for each
        /// frame.
        /// </summary>
        public Flowable MatchKeyEventPackageArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable candidateCalls = MatchKeyAwtPackage(exp.car, cframe, env, globals);
                return candidateCalls.flatmap(new GenericInternalFunction(this, 90, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Event keyword leaf for the key chain.
        /// </summary>
        public Flowable MatchKeyEventName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.EventKeyword)) return cframe; else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Dot-form matcher above the innermost form of the key chain.
        /// </summary>
        public Flowable MatchKeyAwtPackage(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolConstants.DotToken)) != null) return MatchKeyAwtPackageArgs(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable MatchKeyAwtPackageArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // Unlike the other two chains, the head here goes to MatchJavaIdentifier. Its
                // frames are then passed with the tail to internal function 89.
                Flowable candidateCalls = MatchJavaIdentifier(exp.car, cframe, env, globals);
                return candidateCalls.flatmap(new GenericInternalFunction(this, 89, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Awt name leaf for the key chain. Like every leaf here, it returns cframe for a
        /// one-element match and the empty stream otherwise.
        /// </summary>
        public Flowable MatchKeyAwtName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == (Sexp)Compound.nil && exp.car.equalp((Sexp)AppletStrings.AwtPackage)) return cframe; else return KStream.theEmptyStream;
        }
    }
}
