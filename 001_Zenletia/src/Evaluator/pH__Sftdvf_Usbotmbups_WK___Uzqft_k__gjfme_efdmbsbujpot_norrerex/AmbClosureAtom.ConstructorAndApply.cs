/*
 * Runs one of several closure bodies for a parser-evaluator closure, picked by the closure id
 * given to the constructor. Each apply first matches the call's argument list against that id's
 * binder. If the binder accepts, its result is a stream whose head is a Frame of bindings, and the
 * body runs in env extended by that frame. If it refuses, it returns the shared empty stream, and
 * the fallback at the end decides the result from exp. The nested matcher classes are small type
 * tests that either pass the current frame through or return the empty stream.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
    using System;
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
    
    public partial class AmbClosureAtom  : ClosureAtom
    {
        /// <summary>
        /// Match step that succeeds only when AMHelper.isType accepts exp for VjRegularVarSymbol.
        /// On success it returns the incoming frame unchanged, so no bindings are added. On failure
        /// it returns KStream.theEmptyStream, which callers read as "no match".
        /// </summary>
        public class TypeCheckMatcher  : SchMatcherFunc
        {
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!AMHelper.isType(SymbolRegistry.VjRegularVarSymbol, exp, env, globals))
                    return ((Flowable)(KStream.theEmptyStream));
                
                return ((Flowable)(cframe));
            }
        }
        /// <summary>
        /// Same pass-or-empty test as the other matchers, but against VjConstantSymbol, which is
        /// cast to SymbolAtom before the check.
        /// </summary>
        public class ListTypeMatcher  : SchMatcherFunc
        {
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!AMHelper.isType(((SymbolAtom)(SymbolRegistry.VjConstantSymbol)), exp, env, globals))
                    return ((Flowable)(KStream.theEmptyStream));
                
                return ((Flowable)(cframe));
            }
        }
        /// <summary>
        /// Tests exp against VjRegularVarSymbol, the same symbol TypeCheckMatcher uses. It returns
        /// cframe when the test passes and the empty stream when it fails.
        /// </summary>
        public class AtomTypeMatcher  : SchMatcherFunc
        {
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!AMHelper.isType(SymbolRegistry.VjRegularVarSymbol, exp, env, globals))
                    return ((Flowable)(KStream.theEmptyStream));
                
                return ((Flowable)(cframe));
            }
        }
        /// <summary>
        /// Set once by the constructor and read only by apply to choose a case from 0 to 13. Any
        /// other value matches no case, so pair and retval stay null and apply returns null without
        /// reaching the error branch.
        /// </summary>
        private int closureid = 0;

        public AmbClosureAtom(int cid, Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// For an accepted call, the result is the body's stream. For a refused call it is the
        /// empty stream, exp itself, or an exception, as decided after the switch. exp carries the
        /// calling mode: the CallXOperatorSymbol marker, a symbol or something else.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable pair = null;
            object[] state;
            // Most cases follow one shape: a binder turns args into a frame or the empty stream,
            // and a body runs in env.adjoin of that frame. Only a refused binder leaves pair equal
            // to the empty stream, which the check after the switch relies on.
            switch (closureid)
            {
                // Only the head frame of the binder's result is used here. Any further frames in
                // that stream are not visited by this case.
                case 13:  pair = BuildSingletonFrame(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = BuildPairList(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 12:  pair = MatchSingleSegment(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        // For cases 12, 5, 1 and 0, a plain call runs the body once on the head
                        // frame. A call marked by CallXOperatorSymbol takes the flatmap path below
                        // instead.
                        if (exp != ((Flowable)(SymbolRegistry.CallXOperatorSymbol)))
                        {
                            retval = RunAppendQuery(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            state = new object[1];
                            state[0] = globals;
                            // The flatmap visits every frame of pair, not just the head. It calls
                            // back into this object through DelayedCallInterface with label 65 and
                            // a state array holding globals. Cases 5, 1 and 0 use labels 4, 1 and
                            // 0 the same way.
                            retval = pair.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 65, state))));
                        }
                    }
                    break;
                case 11:  pair = BindSingleArg(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = EvalAssertion(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 10:  pair = BindSingleton(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = EvaluateQuery(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 9:  pair = m11556(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = m11554(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 8:  pair = m11550(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = m11548(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 7:  pair = BindSingleArgument(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = EvaluateHeadCall(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 6:  pair = MatchSingleArgument(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = ExpandSingleArgument(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                case 5:  pair = m11196(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        if (exp != ((Flowable)(SymbolRegistry.CallXOperatorSymbol)))
                        {
                            retval = m11192(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            state = new object[1];
                            state[0] = globals;
                            retval = pair.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 4, state))));
                        }
                    }
                    break;
                // Case 4 accepts only an empty argument list. It binds nothing, using
                // PairFrame.nil as the frame, so the body sees env with no new names. Any argument
                // makes the call a no-match.
                case 4:  if (args == ((Compound)(Compound.nil)))
                        {
                            pair = ((Flowable)(PairFrame.nil));
                            retval = DefineAndApplyFrames(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            pair = ((Flowable)(KStream.theEmptyStream));
                        }
                    break;
                case 3:  pair = BindSingleArgument2(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        retval = EvaluateCond(env.adjoin(((Frame)(pair.getHead()))), globals);
                    }
                    break;
                // Like case 4, case 2 runs ApplyFunctionToPairs only when args is nil and refuses
                // everything else.
                case 2:  if (args == ((Compound)(Compound.nil)))
                        {
                            pair = ((Flowable)(PairFrame.nil));
                            retval = ApplyFunctionToPairs(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            pair = ((Flowable)(KStream.theEmptyStream));
                        }
                    break;
                case 1:  pair = EvaluateTopLevelQuery(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        if (exp != ((Flowable)(SymbolRegistry.CallXOperatorSymbol)))
                        {
                            retval = z111109(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            state = new object[1];
                            state[0] = globals;
                            retval = pair.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 1, state))));
                        }
                    }
                    break;
                case 0:  pair = m11106(args, env, globals);
                    if (pair != ((Flowable)(KStream.theEmptyStream)))
                    {
                        if (exp != ((Flowable)(SymbolRegistry.CallXOperatorSymbol)))
                        {
                            retval = z111103(env.adjoin(((Frame)(pair.getHead()))), globals);
                        } else 
                        {
                            state = new object[1];
                            state[0] = globals;
                            retval = pair.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 0, state))));
                        }
                    }
                    break;
            }
            // On a refused call the result depends on exp. With CallXOperatorSymbol it is an empty
            // stream, meaning no solutions. With any other SymbolAtom, exp is returned as is.
            // Otherwise an UnknownErrorException carries exp's text, or "Out of the language" when
            // exp is null.
            if (pair == ((Flowable)(KStream.theEmptyStream)))
                if (exp == ((Flowable)(SymbolRegistry.CallXOperatorSymbol)))
                    retval = ((Flowable)(KStream.theEmptyStream));
                else if (exp is SymbolAtom)
                    retval = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return ((Flowable)(retval));
        }
    }
}
