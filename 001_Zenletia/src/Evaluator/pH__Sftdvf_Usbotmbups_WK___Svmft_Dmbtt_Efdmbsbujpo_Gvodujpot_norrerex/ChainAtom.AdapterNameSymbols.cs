/*
 * Pattern-matching and expansion logic for ChainAtom over s-expressions, where a match returns a
 * Frame as a Flowable and a miss returns KStream.theEmptyStream. Each Form method checks the
 * expression against the IdToken functor through WfeHelper and hands the remaining list to its
 * Symbol partner. The Symbol method accepts only a single element equalp to one AppletStrings
 * name, and on success passes the caller's frame back unchanged. The Entry methods are one-line
 * forwards to some of those Form methods. ExpandCore reads the value of ExtClass and tries
 * MatchHeadForm on it; on success it adjoins the match and calls StInherits through a chain of
 * stream operations, and otherwise it binds the value to X and returns it, with Globals.FALSE as a
 * last resort. BindSingleArgument builds a frame binding ExtClass, the same variable ExpandCore
 * reads.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
    public partial class ChainAtom : ClosureAtom
    {
        
        /// <summary>
        /// Forwards unchanged to MatchDeltaForm, so it succeeds and fails exactly as that method
        /// does; the Entry methods through MatchMuEntry follow the same one-call pattern for their
        /// own letter.
        /// </summary>
        public Flowable MatchDeltaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDeltaForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchEpsilonEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchEpsilonForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchZetaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchZetaForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchEtaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchEtaForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchThetaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchThetaForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchIotaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchIotaForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchKappaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchKappaForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchLambdaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchLambdaForm(exp, cframe, env, globals);
        }
        
        public Flowable MatchMuEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchMuForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A match needs WfeHelper.wfeFunctorCheckExpression to accept exp with IdToken as functor
        /// and return non-null; that result replaces exp, and its cdr (everything after the first
        /// element) goes to MatchAlphaSymbol. A null result gives KStream.theEmptyStream, the
        /// no-match value used by every method here.
        /// </summary>
        public Flowable MatchAlphaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The cast below relies on the checker returning a Compound whenever it is non-null;
            // any other Sexp would raise InvalidCastException.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchAlphaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches only a list of exactly one element that is equalp to AppletStrings.CallbackName.
        /// For (CallbackName) both nil tests pass and cframe is returned. The list () fails the
        /// first test and (CallbackName y) fails the second, each giving the empty stream.
        /// </summary>
        public Flowable MatchAlphaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The nil test comes first, so exp.cdr and exp.car are only read on a non-empty list.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.CallbackName))
            {
                // Returning the caller's frame untouched means a match adds no bindings; the frame
                // itself serves as the successful Flowable.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same functor check as MatchAlphaForm; the only difference is that the cdr goes to
        /// MatchBetaSymbol.
        /// </summary>
        public Flowable MatchBetaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchBetaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element test as MatchAlphaSymbol, here against AppletStrings.ThreadName.
        /// </summary>
        public Flowable MatchBetaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.ThreadName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchGammaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchGammaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.WindowAdapterName; cframe passes through on a
        /// match.
        /// </summary>
        public Flowable MatchGammaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.WindowAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchDeltaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchDeltaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.TextAdapterName, reached through MatchDeltaForm
        /// and MatchDeltaEntry.
        /// </summary>
        public Flowable MatchDeltaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.TextAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchEpsilonForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchEpsilonSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.MouseMotionAdapterName.
        /// </summary>
        public Flowable MatchEpsilonSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.MouseMotionAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchZetaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchZetaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.MouseAdapterName.
        /// </summary>
        public Flowable MatchZetaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.MouseAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchEtaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchEtaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.KeyAdapterName.
        /// </summary>
        public Flowable MatchEtaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.KeyAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchThetaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchThetaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.ItemAdapterName.
        /// </summary>
        public Flowable MatchThetaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.ItemAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchIotaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchIotaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.FocusAdapterName.
        /// </summary>
        public Flowable MatchIotaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.FocusAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchKappaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchKappaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.ContainerAdapterName.
        /// </summary>
        public Flowable MatchKappaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.ContainerAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchLambdaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchLambdaSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.ComponentAdapterName.
        /// </summary>
        public Flowable MatchLambdaSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.ComponentAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchMuForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchMuSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.AdjustmentAdapterName.
        /// </summary>
        public Flowable MatchMuSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.AdjustmentAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same functor check as the other Form methods; no Entry method forwards to it here, so
        /// callers use it directly.
        /// </summary>
        public Flowable MatchNuForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
            {
                return MatchNuSymbol(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-element test against AppletStrings.ActionAdapterName.
        /// </summary>
        public Flowable MatchNuSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(AppletStrings.ActionAdapterName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the match methods, it takes no incoming frame and starts from the empty
        /// PairFrame.nil. For a one-element list such as (A), it returns a new frame holding
        /// exactly one binding, ExtClass to A. Any other length, including (), gives the empty
        /// stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame nframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                // The value returned by addBinding is kept, so the method returns the frame that
                // addBinding gives back rather than PairFrame.nil.
                nframe = nframe.addBinding(new Binding(SymbolConstants.ExtClass, exp.car));
                return nframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Public entry that leaves all of the work to ExpandCore.
        /// </summary>
        public Flowable Expand(Environment env, Globals globals)
        {
            return ExpandCore(env, globals);
        }
        
        public Flowable ExpandCore(Environment env, Globals globals)
        {
            // ExtClass must be bound in env; getHead takes only the first value of its lookup, so
            // one value is expanded per call.
            Sexp args = env.lookupVariable(SymbolConstants.ExtClass).getHead();
            Flowable nframe = null;
            // A fresh empty frame, so MatchHeadForm's bindings start from nothing rather than from
            // any frame already in env.
            Frame seedFrame = PairFrame.nil;
            // MatchHeadForm is tried first; the reference comparison with KStream.theEmptyStream
            // is how every method here detects a miss.
            if ((nframe = MatchHeadForm(args, seedFrame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the first frame of the match lets the lookups below find the variables
                // it bound; the reassignment changes only this call's local env.
                env = env.adjoin(((Frame) nframe.getHead()));
                // Builds a GetHandle compound with an empty tail, runs it through
                // MUtils.theexecuting with the value of S1, and applies the result to nil. That
                // result is combined by consFunc with the value of ComMsDllCallbackHandle and nil
                // to form StInherits' argument list. The resulting stream then goes through two
                // ifinternalfunction steps in order, each given this atom, the extended env and
                // globals.
                return env.lookupVariable(SymbolConstants.StInherits).apply(MUtils.theexecuting(new Compound(SymbolConstants.GetHandle, ((Compound) Compound.nil)), env.lookupVariable(SymbolConstants.S1)).apply(((Compound) Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ComMsDllCallbackHandle).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3984, 3983, this, env, globals)).flatmap(new ifinternalfunction(3986, 3985, this, env, globals));
            }
            else
            {
                // Fallback when the head form does not match: BindExpression2 binds X to the whole
                // args, starting from an empty frame.
                if ((nframe = BindExpression2(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame) nframe.getHead()));
                    // X is looked up through the adjoined environment, whose new frame binds it to
                    // args, so this branch returns the ExtClass value itself.
                    return env.lookupVariable(SymbolConstants.X);
                }
                else
                {
                    // Globals.FALSE is returned only when the fallback binding also yields the
                    // empty stream.
                    return Globals.FALSE;
                }
            }
        }
        
        /// <summary>
        /// Adds a binding of X to expr on cframe and returns the frame that addBinding gives back.
        /// It performs no test, so any expr, including nil, is bound.
        /// </summary>
        public Flowable BindExpression2(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolConstants.X, expr));
            return cframe;
        }
    }
}
