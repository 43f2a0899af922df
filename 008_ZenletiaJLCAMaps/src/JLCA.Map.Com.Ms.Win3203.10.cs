/*
 * Three closure atoms each match the first expression of their argument stream against a functor
 * pattern, bind its operands, and on success rewrite it by calling functions looked up by name in
 * their captured environment. Control runs apply → Evaluate → MatchFunctor → BindArguments. The
 * frame that BindArguments returns is adjoined to the environment, so Rewrite can look up the
 * bound operands. Every Rewrite first runs Perform on FirstStep and then on SecondStep, forcing
 * both, and only then builds its result. Two classes accept a two-operand AccessFunctor form and
 * access a named member of the converted target; the third accepts a one-operand
 * ConstructorFunctor form and builds an invocation on a member of the wrapped current type.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.MapSymbols;

    /// <summary>
    /// Turns a two-operand access form (target, argument) into a MemberAccess call that names
    /// HdrName on the converted target. Apart from that atom, it matches the wVKey class below step
    /// for step.
    /// </summary>
    public class com_ms_win32_NMTVKEYDOWN_hdr : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment given here is held by the base ClosureAtom. apply matches against it,
        /// and Rewrite later looks up every name it uses in it, so Perform, Convert, MemberAccess
        /// and the step values must already be bound there.
        /// </summary>
        public com_ms_win32_NMTVKEYDOWN_hdr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
               // mmpat binds the Args pattern to the incoming argument list on top of the captured
               // environment. Evaluate then reads Args back from the resulting env1, and not from
               // the original env.
               env1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat (MapSymbols.Vars.Args , args, env); return Evaluate(env1 , globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                // The rules are tried in order. If MatchFunctor yields anything other than the
                // empty stream, its head is the frame of operand bindings, which is adjoined
                // before Rewrite runs. Otherwise the default rule gets an empty PairFrame, and if
                // it does not yield the empty stream the result is Compound.nil; failing both,
                // Globals.FALSE is returned. Only the head of Args is examined, so any later
                // values in that stream play no part.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1=env.lookupVariable(MapSymbols.Vars.Args ).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ((fl=MatchFunctor ( exp1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead()); return Rewrite(env, globals);} else if ( (fl=MatchDefault( exp1,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The default rule binds nothing and hands back the frame it received unchanged.
            // Evaluate's second branch therefore returns Compound.nil exactly when that frame does
            // not compare equal to KStream.theEmptyStream.
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    // The two Perform calls are forced one after the other before the result
                    // expression is built, so FirstStep's effects happen before SecondStep's; both
                    // return values are dropped. Each argument list is formed by crossing values
                    // with Compound.nil through consFunc. For an input form with operands (t, k),
                    // Target is t, so the value returned is MemberAccess applied to the list
                    // (Convert(t), HdrName).
                    env.lookupVariable(MapSymbols.Vars.Perform ).apply(env.lookupVariable(MapSymbols.Vars.FirstStep ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();env.lookupVariable(MapSymbols.Vars.Perform ).apply(env.lookupVariable(MapSymbols.Vars.SecondStep ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();return env.lookupVariable(MapSymbols.Vars.MemberAccess ).apply(env.lookupVariable(MapSymbols.Vars.Convert ).apply(env.lookupVariable(MapSymbols.Vars.Target ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MapSymbols.Atoms.HdrName .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),null,globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the expression failed the AccessFunctor
            // check, and the empty stream sends Evaluate to its fallback. On success, the cdr
            // drops the leading functor and leaves only the operand list for BindArguments.
            if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , MapSymbols.Vars.AccessFunctor )) !=null)) return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
 // Exactly two operands are required. For (a b), the frame gains Target = a and then Argument = b,
 // and is returned as the single match. For (a) or (a b c), Length is not 2, so the empty stream
 // is returned and nothing is bound.
 if ( exp.Length ()== 2 ){cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( MapSymbols.Vars.Target, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp= exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( MapSymbols.Vars.Argument , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); exp=exp.cdr;return cframe;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// Turns a one-operand constructor form into a call chain over the current type and current
    /// argument, which Combine wraps at the end. Its dispatch in apply and Evaluate is the same as
    /// in the classes beside it; only the functor, the binding rule and the rewrite differ.
    /// </summary>
    public class com_ms_win32_NMTVKEYDOWN_NMTVKEYDOWN : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_NMTVKEYDOWN_NMTVKEYDOWN(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
               // Same binding of Args as in the hdr class; Evaluate depends on env1 carrying that
               // binding.
               env1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat (MapSymbols.Vars.Args , args, env); return Evaluate(env1 , globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                // Same dispatch order as the hdr class, but a successful match here binds only
                // Argument, so Rewrite must not rely on Target being present.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1=env.lookupVariable(MapSymbols.Vars.Args ).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ((fl=MatchFunctor ( exp1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead()); return Rewrite(env, globals);} else if ( (fl=MatchDefault( exp1,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Like the other default rules, this returns the empty PairFrame unchanged, leading
            // Evaluate to Compound.nil unless that frame equals the empty stream.
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    // After both forced Perform steps, the nested calls evaluate from the inside
                    // out. With CurrentType() = T and CurrentArgument() = a, it computes w =
                    // Wrap(T), then m = MemberAccess(w, TypeName), then i = Invoke(m, a), and
                    // returns Combine(i). CurrentType and CurrentArgument are applied to empty
                    // argument lists, and each inner result is wrapped in a one-element list
                    // before it is passed outward.
                    env.lookupVariable(MapSymbols.Vars.Perform ).apply(env.lookupVariable(MapSymbols.Vars.FirstStep ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();env.lookupVariable(MapSymbols.Vars.Perform ).apply(env.lookupVariable(MapSymbols.Vars.SecondStep ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();return env.lookupVariable(MapSymbols.Vars.Combine ).apply(env.lookupVariable(MapSymbols.Vars.Invoke ).apply(env.lookupVariable(MapSymbols.Vars.MemberAccess ).apply(env.lookupVariable(MapSymbols.Vars.Wrap ).apply(env.lookupVariable(MapSymbols.Vars.CurrentType ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MapSymbols.Atoms.TypeName .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,  env.lookupVariable(MapSymbols.Vars.CurrentArgument ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The check uses ConstructorFunctor instead of AccessFunctor, so access forms never
            // reach this class's rewrite. As elsewhere, the functor is dropped and the operands go
            // to BindArguments.
            if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , MapSymbols.Vars.ConstructorFunctor )) !=null)) return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
 // Exactly one operand is accepted: the list must be non-nil and its cdr nil. For (a), the frame
 // gains Argument = a. For () or (a b), the empty stream is returned. No Target binding is made,
 // and this class's Rewrite does not look one up.
 if ( exp!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( MapSymbols.Vars.Argument , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); return cframe;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// Turns a two-operand access form into a MemberAccess call that names VKeyName on the
    /// converted target. Its matching, binding and step order are the same as in the hdr class.
    /// </summary>
    public class com_ms_win32_NMTVKEYDOWN_wVKey : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_NMTVKEYDOWN_wVKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
               // Binds Args to the incoming list exactly as the other two classes do.
               env1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat (MapSymbols.Vars.Args , args, env); return Evaluate(env1 , globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                // Tries the AccessFunctor rule first, then the default rule, and returns
                // Globals.FALSE only if both yield the empty stream.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1=env.lookupVariable(MapSymbols.Vars.Args ).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ((fl=MatchFunctor ( exp1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead()); return Rewrite(env, globals);} else if ( (fl=MatchDefault( exp1,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The default rule adds no bindings; it passes back the empty frame it is given.
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    // As in the hdr rewrite, FirstStep and then SecondStep are performed and
                    // forced before the result is built. For operands (t, k), the value returned
                    // is MemberAccess applied to (Convert(t), VKeyName); the bound Argument does
                    // not enter this expression.
                    env.lookupVariable(MapSymbols.Vars.Perform ).apply(env.lookupVariable(MapSymbols.Vars.FirstStep ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();env.lookupVariable(MapSymbols.Vars.Perform ).apply(env.lookupVariable(MapSymbols.Vars.SecondStep ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();return env.lookupVariable(MapSymbols.Vars.MemberAccess ).apply(env.lookupVariable(MapSymbols.Vars.Convert ).apply(env.lookupVariable(MapSymbols.Vars.Target ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MapSymbols.Atoms.VKeyName .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),null,globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Shares the AccessFunctor check with the hdr class, so both accept the same form
            // shape; which one runs depends on how each atom is bound.
            if ( (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , MapSymbols.Vars.AccessFunctor )) !=null)) return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
 // Requires two operands, binding the first to Target and the second to Argument. Any other count
 // gives the empty stream, and Evaluate then falls back.
 if ( exp.Length ()== 2 ){cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( MapSymbols.Vars.Target, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp= exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( MapSymbols.Vars.Argument , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); exp=exp.cdr;return cframe;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }
}
