/*
 * Rewrites an argument list whose head is a field declaration; the closureid given at construction
 * picks one of four rewrites. Ids 3 and 2 first match the head against a FieldDecl form with three
 * or two arguments. That match binds Name, Val, Init and the tail (as RestFields) into frames, and
 * a goal is then evaluated in the closure's environment extended by a frame. For id 3, ResolveGoal
 * looks at the shape of the Init expression and may record assignment statements into the shared
 * Inits variable, between opening and closing a block through StatementsControl. Ids 1 and 0
 * accept only an empty list, and call resumes flatmap continuations by label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex {
    /// <summary>
    /// The env that apply and call labels 1 and 3 extend is the inherited one given to the base
    /// constructor, not an argument of those calls.
    /// </summary>
    public class QueryClosure : ClosureAtom {
        /// <summary>
        /// Matches the first element against a three-argument FieldDecl, then hands each resulting
        /// frame to call label 2 with the tail so RestFields is bound as well. An empty list yields
        /// the empty stream, which sends apply to its fallback.
        /// </summary>
        public Flowable EvaluateSequence( Compound exp, Environment env, Globals globals) {
            if (exp != Compound.nil) { Flowable frames = BindFunctorCall(exp.car, PairFrame.nil, env, globals); 
                return frames.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals})); } return KStream.theEmptyStream; }
        public Flowable  BindSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentTail(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds RestFields to a segment holding the whole remaining list and never fails, so
        /// ((FieldDecl a 1 x) f2 f3) adds RestFields = f2 f3 to the frame, which is returned as the
        /// Flowable result.
        /// </summary>
        public Flowable  BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(SymbolCatalog.RestFields, new SegmentAtom(exp, Compound.nil)));
                       }
        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp has FieldDecl as its functor; only the
        /// argument list (cdr) goes on to the arity check.
        /// </summary>
        public Flowable  BindFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FieldDecl)) != null) return BindTernaryArgs(((Compound)exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
        public Flowable  BindTernaryArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly three arguments bind in order to Name, Val and Init, so (a 1 x) gives
            // Name=a, Val=1, Init=x; any other length, such as (a 1), yields the empty stream and
            // the id-3 match fails.
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Val, exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Init, exp.car)); exp = exp.cdr;
                return cframe; } return KStream.theEmptyStream; }
        /// <summary>
        /// Builds Segment's arguments as the resolved field first, followed by the elements
        /// GetInits returns for the RestFields elements. With RestFields = f2 f3 this is
        /// Segment(resolved, ...GetInits(f2, f3)). ResolveGoal is evaluated before GetInits is
        /// applied, so any change it makes to Inits is already in place.
        /// </summary>
        public Flowable  EvaluateGoal(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.Segment).apply(ResolveGoal(env, globals).cross((InternalFunction)Compound.consFunc,
                   env.lookupVariable(SymbolCatalog.GetInits).apply(env.lookupVariable(SymbolCatalog.RestFields).cross((InternalFunction)Compound.appendFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.appendFunc, Compound.nil)), null, globals); }
        /// <summary>
        /// Chooses a rewrite from the head of Init's value, with tests tried in a fixed order. A
        /// constant expression keeps all three FieldDecl arguments, an InterpolationMarker form
        /// goes to DefineAndAssert, a NewArray form goes to ApplyKeyedUpdate, and the rest goes to
        /// ApplyUpdate. The constant test runs first, so a constant is never rewritten into
        /// assignments.
        /// </summary>
        public Flowable  ResolveGoal(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.Init).getHead(); Flowable bindings = null; Frame cframe = PairFrame.nil;
            if ((bindings = RequireType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
                 // Only this branch rebinds env; the later branches adjoin their own frame to the
                 // original env.
                 env = env.adjoin((Frame)bindings.getHead());
                 return env.lookupVariable(SymbolCatalog.FieldDecl).apply(env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc, 
                        env.lookupVariable(SymbolCatalog.Val).cross((InternalFunction)Compound.consFunc, 
                        env.lookupVariable(SymbolCatalog.Init).cross((InternalFunction)Compound.consFunc,  Compound.nil))), null, globals); } else 
                 if ((bindings = MatchPairFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) return  DefineAndAssert(env.adjoin((Frame)bindings.getHead()), globals); else 
                 if ((bindings = MatchHeadFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) return  ApplyKeyedUpdate(env.adjoin((Frame)bindings.getHead()), globals); else 
                 if ((bindings = PassThroughFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) return  ApplyUpdate(env.adjoin((Frame)bindings.getHead()), globals); else return Globals.FALSE; }
        /// <summary>
        /// Records one assignment for the field and returns FieldDecl with just Name and Val,
        /// dropping Init. The three StatementsControl steps run in order: open block, append to
        /// Inits, close block. Each returned stream is forced and its value discarded, so the
        /// effect takes place before the next step starts.
        /// </summary>
        public Flowable  ApplyUpdate(Environment env, Globals globals) {
            MUtils.theexecuting(new Compound(SymbolCatalog.InitNewBlock,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil,
                   null, globals).forceAllSolutions();
            // Appends a single element to Inits: ApplyChanges applied to
            // AssignMarker(IdMarker(Name), Arrow(Init)). For Name=a and Init=x that is
            // ApplyChanges(AssignMarker(IdMarker(a), Arrow(x))). The combined list is passed to
            // Segment and the result is stored back in Inits.
            env.setVariable(SymbolCatalog.Inits, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Inits).cross((InternalFunction)Compound.appendFunc,
                   MUtils.theexecuting(new Compound(SymbolCatalog.ApplyChanges,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.AssignMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(
                   env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Init).cross((InternalFunction)Compound.consFunc, 
                   Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(SymbolCatalog.CloseBlock,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil,
                   null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.FieldDecl).apply(env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc, 
                   env.lookupVariable(SymbolCatalog.Val).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals); }
        /// <summary>
        /// Ignores expr and returns the frame it was given with no bindings added.
        /// </summary>
        public Flowable  PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe; }
        /// <summary>
        /// Follows the same open, append and close steps as ApplyUpdate, but the Arrow gets a
        /// second argument, IdSymbol(Name). So Name=a, Init=x records
        /// ApplyChanges(AssignMarker(IdMarker(a), Arrow(x, IdSymbol(a)))).
        /// </summary>
        public Flowable  ApplyKeyedUpdate(Environment env, Globals globals) {
            MUtils.theexecuting(new Compound(SymbolCatalog.InitNewBlock,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil,
                   null, globals).forceAllSolutions();
            env.setVariable(SymbolCatalog.Inits, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Inits).cross((InternalFunction)Compound.appendFunc,
                   MUtils.theexecuting(new Compound(SymbolCatalog.ApplyChanges,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.AssignMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(
                   env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Init).cross((InternalFunction)Compound.consFunc, 
                   env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(SymbolCatalog.CloseBlock,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil,
                   null, globals).forceAllSolutions();
            // After the block closes, the elements of InterfaceInit are spliced onto the end of
            // Inits.
            env.setVariable(SymbolCatalog.Inits, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Inits).cross((InternalFunction)Compound.appendFunc, 
                   env.lookupVariable(SymbolCatalog.InterfaceInit).cross((InternalFunction)Compound.appendFunc,  Compound.nil)), 
                   null, globals)).forceAllSolutions();
            // InterfaceInit is then reset to Segment applied to no arguments; running this before
            // the append above would drop its entries.
            env.setVariable(SymbolCatalog.InterfaceInit, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,  null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.FieldDecl).apply(env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc, 
                   env.lookupVariable(SymbolCatalog.Val).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals); }
        /// <summary>
        /// Matches a NewArray form of any arity and binds its whole argument list, as a segment, to
        /// Rest.
        /// </summary>
        public Flowable  MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewArray)) != null) return BindRestSegment(((Compound)exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
        public Flowable  BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRestSegmentTail(exp, exp, cframe, env, globals); }
        public Flowable  BindRestSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
                       }
        /// <summary>
        /// Defines ArrType as GetTypeSymbol applied to the InterpolationMarker form, rebuilt by
        /// splicing the Symbol1 segment back as its arguments. For example, (InterpolationMarker p
        /// q) gives GetTypeSymbol((InterpolationMarker p q)). The definition has to come first
        /// because the recorded Arrow reads ArrType. The block steps then follow as in ApplyUpdate.
        /// </summary>
        public Flowable  DefineAndAssert(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.ArrType, env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.InterpolationMarker).apply(env.lookupVariable(SymbolCatalog.Symbol1).cross((InternalFunction)Compound.appendFunc, 
                   Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil), null, globals))).forceAllSolutions();
            MUtils.theexecuting(new Compound(SymbolCatalog.InitNewBlock,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil,
                   null, globals).forceAllSolutions();
            // Here the Arrow carries Init, Val and ArrType in that order, so Name=a, Val=1, Init=x
            // records ApplyChanges(AssignMarker(IdMarker(a), Arrow(x, 1, t))), where t is the
            // ArrType value.
            env.setVariable(SymbolCatalog.Inits, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Inits).cross((InternalFunction)Compound.appendFunc,
                   MUtils.theexecuting(new Compound(SymbolCatalog.ApplyChanges,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.AssignMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(
                   env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Init).cross((InternalFunction)Compound.consFunc, 
                   env.lookupVariable(SymbolCatalog.Val).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrType).cross((InternalFunction)Compound.consFunc,  Compound.nil))), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil), 
                   null, globals).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals)).forceAllSolutions();
            MUtils.theexecuting(new Compound(SymbolCatalog.CloseBlock,Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil,
                   null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.FieldDecl).apply(env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc, 
                   env.lookupVariable(SymbolCatalog.Val).cross((InternalFunction)Compound.consFunc,  Compound.nil)), 
                   null, globals); }
        /// <summary>
        /// Matches an InterpolationMarker form of any arity and binds its argument list, as a
        /// segment, to Symbol1 for DefineAndAssert to splice back.
        /// </summary>
        public Flowable  MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.InterpolationMarker)) != null) return BindPairArgs(((Compound)exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
        public Flowable  BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindPairSegment(exp, exp, cframe, env, globals); }
        public Flowable  BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbol1, new SegmentAtom(exp, Compound.nil)));
                       }
        /// <summary>
        /// Succeeds with the given frame, adding no bindings, when AMHelper.isType reports expr as
        /// VjConstantExpression; otherwise yields the empty stream.
        /// </summary>
        public Flowable  RequireType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(SymbolCatalog.VjConstantExpression, expr, env, globals)) return KStream.theEmptyStream; return cframe; }
        /// <summary>
        /// The id-2 counterpart of EvaluateSequence: the head must be a two-argument FieldDecl, and
        /// each frame continues at call label 0 so the tail gets bound to RestFields.
        /// </summary>
        public Flowable  EvaluateHeadSequence(Compound exp, Environment env, Globals globals) {
            if (exp != Compound.nil) { Flowable frames = BindHeadFunctorCall(exp.car, PairFrame.nil, env, globals); 
                return frames.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})); } return KStream.theEmptyStream; }
        public Flowable  BindHeadSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindHeadSegmentTail(exp, exp, cframe, env, globals); }
        public Flowable  BindHeadSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(SymbolCatalog.RestFields, new SegmentAtom(exp, Compound.nil)));
                       }
        public Flowable  BindHeadFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FieldDecl)) != null) return BindBinaryArgs(((Compound)exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
        public Flowable  BindBinaryArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments bind Name and Val, so (a 1) gives Name=a, Val=1; a
            // three-argument FieldDecl fails here and is left to id 3.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Val, exp.car)); exp = exp.cdr;
                return cframe; } return KStream.theEmptyStream; }
        /// <summary>
        /// Passes FieldDecl(Name, Val) to Segment, followed by the elements GetInits returns for
        /// the RestFields elements. So ((FieldDecl a 1) f2) yields Segment(FieldDecl(a, 1),
        /// ...GetInits(f2)). Unlike EvaluateGoal, the head is rebuilt as matched, not rewritten.
        /// </summary>
        public Flowable  ExpandPairs(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.FieldDecl).apply(
                   env.lookupVariable(SymbolCatalog.Name).cross((InternalFunction)Compound.consFunc, 
                   env.lookupVariable(SymbolCatalog.Val).cross((InternalFunction)Compound.consFunc, 
                   Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, 
                   env.lookupVariable(SymbolCatalog.GetInits).apply(env.lookupVariable(SymbolCatalog.RestFields).cross((InternalFunction)Compound.appendFunc, 
                   Compound.nil), null, globals).cross((InternalFunction)Compound.appendFunc, 
                   Compound.nil)), null, globals); }
        /// <summary>
        /// Result for id 1: Segment applied to no arguments.
        /// </summary>
        public Flowable  EvaluateEmptyGoal(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.Segment).apply( Compound.nil, null, globals); }
        /// <summary>
        /// Result for id 0: always the empty list, without reading the environment.
        /// </summary>
        public Flowable  EmptyResult(Environment env, Globals globals) {
            return  Compound.nil; }
        /// <summary>
        /// Continuation entry for flatmap, where label picks the step and state holds what was
        /// captured when the GenericInternalFunction was built. Labels 0 and 2 take a frame in arg
        /// with state {tail, env, globals} and bind RestFields. Labels 1 and 3 take state
        /// {globals}, adjoin the head of arg to the inherited env, and run ExpandPairs or
        /// EvaluateGoal. An unlisted label leaves result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch(label) {
               case 0:
               result = BindHeadSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
            case 1:
               // The adjoined environment passes through the static
               // InternalFunction.addjoinresult, which is written and read at once; being static,
               // the slot is shared with every other user of it.
               InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
               result = ExpandPairs(InternalFunction.addjoinresult, (Globals) state[0]); break;
            case 2:
               result = BindSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
            case 3:
               InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
               result = EvaluateGoal(InternalFunction.addjoinresult, (Globals) state[0]); break;}
            return result; }
        /// <summary>
        /// Set once by the constructor; apply has cases only for 0 to 3.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// globals is not kept here; apply and call receive it on each invocation.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid; }
        /// <summary>
        /// exp doubles as a mode flag. With CallXOperator every matching frame is evaluated through
        /// flatmap and the results are flattened; otherwise only the head frame is used. When
        /// matching fails, CallXOperator gives the empty stream and a SymbolAtom exp is itself
        /// returned. Any other exp throws UnknownErrorException, with "Out of the language" as the
        /// text when exp is null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;Flowable joinresult= null;
            switch(closureid) {
         // For example, args ((FieldDecl a 1 x) f2) with x a constant yields Segment(FieldDecl(a,
         // 1, x), ...GetInits(f2)).
         case 3:
             joinresult = EvaluateSequence(args, env, globals);
             if (joinresult != KStream.theEmptyStream) if (exp != SymbolCatalog.CallXOperator) result = EvaluateGoal(env.adjoin((Frame)(joinresult).getHead()), globals); else result =
                 joinresult.flatmap(new GenericInternalFunction(this, 3, new object[]{ globals }));
             break;
            case 2:
               joinresult = EvaluateHeadSequence(args, env, globals);
            if (joinresult != KStream.theEmptyStream) if (exp != SymbolCatalog.CallXOperator) result = ExpandPairs(env.adjoin((Frame)(joinresult).getHead()), globals); else result = joinresult.flatmap(new GenericInternalFunction(this, 1, new object[]{ globals }));
            break;
            // Id 1 accepts only an empty argument list; a non-empty one sets joinresult to the
            // empty stream so the fallback below decides the result.
            case 1:
               if (args == Compound.nil) {
             joinresult =  PairFrame.nil;
            result = EvaluateEmptyGoal(env.adjoin((Frame)(joinresult).getHead()), globals);
        } else joinresult = KStream.theEmptyStream;
            break;
            // Id 0 likewise accepts only an empty list, returning the empty list.
            case 0:
               if (args == Compound.nil) {
             joinresult =  PairFrame.nil;
            result = EmptyResult(env.adjoin((Frame)(joinresult).getHead()), globals);
        } else joinresult = KStream.theEmptyStream;
            break;}
            // Reached for a failed match of any id, including an empty args list for ids 2 and 3
            // and a non-empty one for ids 0 and 1.
            if (joinresult == KStream.theEmptyStream) 
                if (exp == SymbolCatalog.CallXOperator) result = KStream.theEmptyStream; else
                if (exp is SymbolAtom) result = exp; else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());           
            return result; }
    }
}
