/*
 * Matches one argument shaped as a call-token form over a dot-token pair plus one more expression,
 * and binds ASymbol and BSymbol to the pair's two parts and PSymbol to the last. It then runs a
 * fixed query in the closure's environment extended with that frame. apply drives the matchers in
 * order, from EvaluateSingleArgument down to AddPairBindings, and AddSingleBinding runs later
 * through call label 0 as a flatmap continuation. Every stage returns KStream.theEmptyStream when
 * the shape doesn't fit. The exp given to apply selects a mode: CallXOperator runs the query for
 * every frame, anything else only for the first.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Evaluation
{
    public class JoinClosure : ClosureAtom {
        public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals) {
            // Matching starts from an empty frame, and only a one-element argument list is
            // accepted, so two or more arguments give the empty stream.
            Frame frame = PairFrame.nil;;
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil) return EvaluateFunctorArguments(exp.car, frame, env, globals);
            return KStream.theEmptyStream;;
        }
        /// <summary>
        /// When the functor check against CallToken succeeds, the cdr of the compound it returns is
        /// taken as the argument list to match.
        /// </summary>
        public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallToken)) != null) return EvaluateArgumentList((( Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;;
        }
        public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The first argument is matched as a dot pair, and each resulting frame goes with the
            // remaining arguments to call label 0, which finishes the match through
            // AddSingleBinding.
            if (!(exp == Compound.nil)) {return EvaluatePairArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));}
            return KStream.theEmptyStream;;
        }
        public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument must remain after the pair; that expression, unevaluated, is
            // bound to PSymbol and the extended frame is returned as a single-result flowable.
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.PSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;;
        }
        public Flowable EvaluatePairArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // When the functor check against DotToken succeeds, the compound's cdr holds the
            // pair's parts.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotToken)) != null) return AddPairBindings((( Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;;
        }
        /// <summary>
        /// Only two-part pairs match: the first part is bound to ASymbol and the second to BSymbol,
        /// and any other length gives the empty stream.
        /// </summary>
        public Flowable AddPairBindings(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(Symbols.ASymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.BSymbol, exp.car));
            exp = exp.cdr;
            return cframe;
            }
            return KStream.theEmptyStream;;
        }
        public Flowable RunJoinQuery(Environment env, Globals globals) {
            // Applies RemoveSourceExpression to a one-element list holding A's value and forces
            // all its solutions, so its effects happen before the later steps; its results are
            // discarded.
            env.lookupVariable(Symbols.RemoveSourceExpression).apply(env.lookupVariable(Symbols.ASymbol).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
            // Likewise forces the statement-control call built with AddPreStats, for its effects
            // only.
            MUtils.theexecuting(new Compound(Symbols.AddPreStats,Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            // DotOperator calls nest from IdOperator on SystemName, adding WindowsName, FormsName,
            // MessageBoxName and ShowName in turn. CallOperator applies that chain to a parameter
            // holding ArrowToken over P's value. MapCast gets IntegerOperator's result paired with
            // that call.
            return env.lookupVariable(Symbols.MapCast).apply(env.lookupVariable(Symbols.IntegerOperator).apply(Compound.nil, null, globals).cross(Compound.consFunc,env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(TranslationConstants.SystemName.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,TranslationConstants.WindowsName.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,TranslationConstants.FormsName.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,TranslationConstants.MessageBoxName.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,TranslationConstants.ShowName.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.PSymbol).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
        }
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch ( label) {
                 // Label 0 continues EvaluateArgumentList: state holds the leftover arguments,
                 // environment and globals, and arg is a frame from the pair match.
                 case 0: res = AddSingleBinding((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
                 // Label 1 runs once per binding frame in CallX mode: it extends this closure's
                 // environment with the frame, stores it in InternalFunction.addjoinresult, and
                 // runs the query with the globals from state.
                 case 1: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); res = RunJoinQuery(InternalFunction.addjoinresult,(Globals)state[0]); break;
            }
            return res;
        }
        /// <summary>
        /// Selects apply's behavior; only 0 is handled, and any other value leaves both res and
        /// bindings null, so apply returns null.
        /// </summary>
        private int closureid = 0;
        public JoinClosure(int cid, Environment env, Globals globals):base(env) {closureid = cid;}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable bindings = null;
            switch ( closureid) {
                case 0:
                    bindings = EvaluateSingleArgument(args, env, globals);
                    // Empty results are recognized by reference comparison with
                    // KStream.theEmptyStream.
                    if (bindings != KStream.theEmptyStream) {
                        // Outside CallX mode only the first binding frame is used.
                        if (exp != Symbols.CallXOperator) {
                            res = RunJoinQuery(env.adjoin((Frame)bindings.getHead()), globals);
                        } else {
                            res = bindings.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { globals }));
                        }
                    }
                    break;
            }
            // On a failed match, CallX mode yields the empty stream, and a symbol exp is returned
            // as is. Otherwise it throws, with "Out of the language" as the message when exp is
            // null.
            if (bindings == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator) {
                    res = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    res = exp;
                } else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return res;
        }    }
}
