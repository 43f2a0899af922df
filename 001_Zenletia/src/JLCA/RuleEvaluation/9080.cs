/*
 * Implements a closure whose apply picks one of four behaviours by the id given at construction.
 * Each behaviour first turns the argument list into a frame, either by binding its single argument
 * directly or by running that argument through one of two nested pattern matchers, then evaluates
 * a fixed body in the closure environment extended with that frame. ArgsMatcher and PairMatcher
 * walk an expression tree step by step; each step checks a functor or a keyword and chains the
 * next step through flatmap with a GenericInternalFunction whose integer label call maps back to
 * the continuing method. A failed step yields KStream.theEmptyStream, which propagates out as an
 * empty result. When no frame is produced, apply falls back on exp: the CallXOperatorSymbol marker
 * gives an empty stream, any other symbol is returned as is, and anything else throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.RuleEvaluation
{
    /// <summary>
    /// The body methods receive the already extended environment, while call serves as the
    /// continuation target for the stream path of apply.
    /// </summary>
    public class SpecialFormClosure:ClosureAtom
    {
    /// <summary>
    /// Accepts only a one-element argument list. For (a) it matches a against ArgsMatcher starting
    /// from an empty PairFrame, then passes each resulting frame through a
    /// SchMatcherInternalFunction built with SchSymbol, the same matcher list and a. For () or (a
    /// b) it returns the empty stream without matching.
    /// </summary>
    public Flowable  MatchSingleArg(Compound  exp, Environment  env, Globals  globals)
    {
      Frame frame= PairFrame.nil;
        if( exp != Compound.nil && exp.cdr == Compound.nil) return new  MatchSchArgs().apply(new  SchMatcherFuncList(new   ArgsMatcher(), (SchMatcherFuncList)null),exp.car,frame,env,globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.SchSymbol,new  SchMatcherFuncList(new  ArgsMatcher(), (SchMatcherFuncList)null),exp.car,env)); else return KStream.theEmptyStream; }
    /// <summary>
    /// Body for id 3: the result is the constant Globals.TRUE whatever the frame held, so only
    /// whether matching succeeded matters.
    /// </summary>
    public Flowable  ReturnTrue(Environment  env, Globals  globals)
    {
 return Globals.TRUE; }
    /// <summary>
    /// For a one-element list (a), binds CodeSymbol to a in a fresh frame and returns that frame as
    /// the result; any other length gives the empty stream.
    /// </summary>
    public Flowable  BindSingleArg(Compound  exp, Environment  env, Globals  globals)
    {
      Frame frame= PairFrame.nil;
        if( exp != Compound.nil && exp.cdr == Compound.nil) { frame = frame.addBinding(new Binding (SymbolAtoms.CodeSymbol, (Flowable)exp.car)); return frame; }
        else return KStream.theEmptyStream; }
    /// <summary>
    /// Body for id 2: yields Globals.FALSE once the single argument was bound, so the bound value
    /// is never read.
    /// </summary>
    public Flowable  ReturnFalse(Environment  env, Globals  globals)
    {
 return Globals.FALSE; }
    /// <summary>
    /// Same shape as MatchSingleArg but matches with PairMatcher, whose pattern binds nothing, so a
    /// success passes the empty frame on unchanged to the SchMatcherInternalFunction step.
    /// </summary>
    public Flowable  MatchSingleArgOr(Compound  exp, Environment  env, Globals  globals)
    {
      Frame frame= PairFrame.nil;
        if( exp != Compound.nil && exp.cdr == Compound.nil) return new  MatchSchArgs().apply(new  SchMatcherFuncList(new   PairMatcher(), (SchMatcherFuncList)null),exp.car,frame,env,globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.SchSymbol,new  SchMatcherFuncList(new  PairMatcher(), (SchMatcherFuncList)null),exp.car,env)); else return KStream.theEmptyStream; }
    /// <summary>
    /// Body for id 1: looks up the value of CaretSymbol and applies it to an argument stream built
    /// from two values: the value of SchSymbol, and the result of applying the value of
    /// PercentTempBlockSymbol to an empty argument list. The nested cross calls with
    /// Compound.consFunc, ending in Compound.nil, combine these the way a two-element list is
    /// consed, so the callee receives both as one argument list.
    /// </summary>
    public Flowable  ApplyCrossedArgs(Environment  env, Globals  globals)
    {
 return env.lookupVariable(SymbolAtoms.CaretSymbol).apply(env.lookupVariable(SymbolAtoms.SchSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentTempBlockSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals); }
    /// <summary>
    /// Same binding step as BindSingleArg; used by id 0, whose body reads the bound value back.
    /// </summary>
    public Flowable  BindArgAsFrame(Compound  exp, Environment  env, Globals  globals)
    {
      Frame frame= PairFrame.nil;
        if( exp != Compound.nil && exp.cdr == Compound.nil) { frame = frame.addBinding(new Binding (SymbolAtoms.CodeSymbol, (Flowable)exp.car)); return frame; }
        else return KStream.theEmptyStream; }
    /// <summary>
    /// Body for id 0: returns the value bound to CodeSymbol, so a call with args (a) yields a
    /// itself.
    /// </summary>
    public Flowable  LookupBoundArg(Environment  env, Globals  globals)
    {
 return env.lookupVariable(SymbolAtoms.CodeSymbol); }
    /// <summary>
    /// Continuation target for the flatmap path in apply. Label 0 runs the id 1 body and label 1
    /// the id 3 body, each in env adjoined with the head of arg, with Globals taken from state[0];
    /// any other label leaves result null.
    /// </summary>
    public override Flowable  call(int label, object[] state, Sexp arg)
    {
      Flowable result=  null;
      switch (label)
        {
            case  0:
            // The extended environment is kept in the static field InternalFunction.addjoinresult
            // and then passed to the body, so that field holds the environment built by the most
            // recent call here.
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = ApplyCrossedArgs(InternalFunction.addjoinresult, ( Globals ) state[0]);
            break;
            case  1:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = ReturnTrue(InternalFunction.addjoinresult, ( Globals ) state[0]);
            break;
        }
        return result;
    }
    /// <summary>
    /// Selects which binder and body apply runs; only ids 0 to 3 have a case in apply.
    /// </summary>
    int   closureid=0;
    /// <summary>
    /// cid sets closureid; globals is not stored, since apply and call receive Globals on every
    /// invocation.
    /// </summary>
    public   SpecialFormClosure(int cid,Environment  env, Globals  globals):base(env)
    {
 closureid=cid; }
    /// <summary>
    /// args is the argument list; exp decides whether every match or only the first is used and
    /// what is returned on failure. pairframe holds the binder's result and ommered the final
    /// value.
    /// </summary>
    public override Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
    {
      Flowable  ommered=  null;
      Flowable  pairframe=  null;
        switch(closureid)
        {
            // Id 3 matches the single argument with ArgsMatcher and answers TRUE. Unless exp is
            // CallXOperatorSymbol, only the head of the frame stream is used; with that marker,
            // every frame goes through call label 1, giving one TRUE per match.
            case  3:
            pairframe = this.MatchSingleArg(args,env,globals);
            // The binders signal failure by returning the shared KStream.theEmptyStream object,
            // which this comparison detects.
            if(pairframe != KStream.theEmptyStream)
{
if ( exp != SymbolAtoms.CallXOperatorSymbol) ommered =( this.ReturnTrue(env.adjoin((Frame)(object)pairframe.getHead()),globals));
else
{
GenericInternalFunction generic7=  new GenericInternalFunction(this,1, new object[] { globals });
ommered = (pairframe).flatmap(generic7);
}
}
break;
            // Id 2 binds the single argument and answers FALSE; exp is consulted only on failure.
            case  2:
            pairframe = this.BindSingleArg(args,env,globals);
            if(pairframe != KStream.theEmptyStream)
            ommered =( this.ReturnFalse(env.adjoin((Frame)(object)pairframe.getHead()),globals));
            break;
            // Id 1 matches with PairMatcher and runs ApplyCrossedArgs, on the head frame alone
            // unless exp is CallXOperatorSymbol, in which case call label 0 runs it for every
            // frame.
            case  1:
            pairframe = this.MatchSingleArgOr(args,env,globals);
            if(pairframe != KStream.theEmptyStream)
{
if ( exp != SymbolAtoms.CallXOperatorSymbol) ommered =( this.ApplyCrossedArgs(env.adjoin((Frame)(object)pairframe.getHead()),globals));
else
{
GenericInternalFunction generic21=  new GenericInternalFunction(this,0, new object[] { globals });
ommered = (pairframe).flatmap(generic21);
}
}
break;
            // Id 0 binds the argument and returns it: args (a) gives a.
            case  0:
            pairframe = this.BindArgAsFrame(args,env,globals);
            if(pairframe != KStream.theEmptyStream)
            ommered =( this.LookupBoundArg(env.adjoin((Frame)(object)pairframe.getHead()),globals));
            break;
        }
        // Failure path, reached when the argument list did not hold exactly one element or the
        // pattern did not match. Example: id 0 with args (a b) and exp a symbol s returns s; with
        // exp CallXOperatorSymbol it returns the empty stream; with a non-symbol exp it throws
        // UnknownErrorException carrying the text of exp, or "Out of the language" when exp is
        // null.
        if(pairframe == KStream.theEmptyStream)
        {
          if (exp == SymbolAtoms.CallXOperatorSymbol) ommered = ( KStream.theEmptyStream ); else if ( exp is SymbolAtom) ommered = ( exp ); else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
        return ommered; }
    /// <summary>
    /// Matches one fixed shape, written with the symbol field names as functor followed by
    /// operands: (PercentEqualsSymbol (PercentDotSymbol (PercentIdSymbol ClassTag1Text)
    /// PriorityName) (CastSymbol (PercentIdSymbol QualifiedThreadPriorityName) (PercentDotSymbol
    /// (PercentDotSymbol (PercentDotSymbol (PercentIdSymbol SystemName) ThreadingName)
    /// ThreadPriorityName) X))). X is any single expression and is bound to XSymbol; every other
    /// node must match exactly, and the frame is passed on unchanged until X is bound.
    /// </summary>
    public class  ArgsMatcher:SchMatcherFunc
    {
        /// <summary>
        /// Entry point from match. wfeFunctorCheckExpression is given the expected functor; a null
        /// result means exp has another head and the match fails with the empty stream, otherwise
        /// the operands in its cdr are matched.
        /// </summary>
        public Flowable  MatchExpression(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentEqualsSymbol); if(( temp_exp != null)) return MatchArgList(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// Matches the first operand and, for each frame it produces, continues with label 5 on the
        /// remaining operands, carrying the rest list, env and globals in the state array. An empty
        /// operand list fails.
        /// </summary>
        public Flowable  MatchArgList(Compound exp, Frame  cframe, Environment env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_01 = MatchFirstKeyword(exp.car,cframe,env,globals); int temp_02 = 5; object[]  temp_03 = new object[] { exp.cdr, env, globals };
return   temp_01.flatmap(new GenericInternalFunction(this, temp_02, temp_03)); } return KStream.theEmptyStream; }
        /// <summary>
        /// Exactly one operand must remain, so the outer form takes two operands; that operand must
        /// be a CastSymbol form.
        /// </summary>
        public Flowable  MatchSingleItem(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil) return MatchWrapped(exp.car,cframe,env,globals); else return KStream.theEmptyStream; }
        public Flowable  MatchWrapped(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.CastSymbol); if(( temp_exp != null)) return MatchBodyTail(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// The first Cast operand must be (PercentIdSymbol QualifiedThreadPriorityName); each
        /// resulting frame continues at label 4 with the rest.
        /// </summary>
        public Flowable  MatchBodyTail(Compound exp, Frame  cframe, Environment env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_04 = MatchSecondKeyword(exp.car,cframe,env,globals); int temp_05 = 4; object[]  temp_06 = new object[] { exp.cdr, env, globals };
return   temp_04.flatmap(new GenericInternalFunction(this, temp_05, temp_06)); } return KStream.theEmptyStream; }
        /// <summary>
        /// The Cast form must have exactly two operands, the second a PercentDotSymbol form.
        /// </summary>
        public Flowable  MatchSingleItemAlt(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil) return MatchFunctorBody(exp.car,cframe,env,globals); else return KStream.theEmptyStream; }
        public Flowable  MatchFunctorBody(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentDotSymbol); if(( temp_exp != null)) return MatchThirdTail(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// Outermost PercentDotSymbol form: its first operand is a nested one checked by
        /// MatchSecondHead, then label 3 binds the remaining operand.
        /// </summary>
        public Flowable  MatchThirdTail(Compound exp, Frame  cframe, Environment env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_07 = MatchSecondHead(exp.car,cframe,env,globals); int temp_08 = 3; object[]  temp_09 = new object[] { exp.cdr, env, globals };
return   temp_07.flatmap(new GenericInternalFunction(this, temp_08, temp_09)); } return KStream.theEmptyStream; }
        /// <summary>
        /// The only binding step: with exactly one operand left, binds XSymbol to it in the current
        /// frame and returns the extended frame, so X may be any expression. More or fewer operands
        /// fail.
        /// </summary>
        public Flowable  BindCframe(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding (SymbolAtoms.XSymbol, (Flowable)exp.car)); return cframe; }
        else return KStream.theEmptyStream; }
        public Flowable  MatchSecondHead(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentDotSymbol); if(( temp_exp != null)) return MatchSecondTail(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// Middle PercentDotSymbol form: the first operand goes to MatchHead, then label 2 requires
        /// the remaining operand to be ThreadPriorityName.
        /// </summary>
        public Flowable  MatchSecondTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_10 = MatchHead(exp.car,cframe,env,globals); int temp_11 = 2; object[]  temp_12 = new object[] { exp.cdr, env, globals };
return   temp_10.flatmap(new GenericInternalFunction(this, temp_11, temp_12)); } return KStream.theEmptyStream; }
        /// <summary>
        /// Keyword checks like this one return the incoming frame itself as a one-frame result, so
        /// success adds no binding; they need exactly one operand equalp to the expected atom.
        /// </summary>
        public Flowable  MatchKeywordOne(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.ThreadPriorityName)) return cframe; else return KStream.theEmptyStream; }
        public Flowable  MatchHead(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentDotSymbol); if(( temp_exp != null)) return MatchTail(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// Innermost PercentDotSymbol form: the first operand must be (PercentIdSymbol SystemName)
        /// and, through label 1, the remaining one ThreadingName.
        /// </summary>
        public Flowable  MatchTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_13 = MatchFirstHead(exp.car,cframe,env,globals); int temp_14 = 1; object[]  temp_15 = new object[] { exp.cdr, env, globals };
return   temp_13.flatmap(new GenericInternalFunction(this, temp_14, temp_15)); } return KStream.theEmptyStream; }
        public Flowable  MatchKeyword(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.ThreadingName)) return cframe; else return KStream.theEmptyStream; }
        public Flowable  MatchFirstHead(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentIdSymbol); if(( temp_exp != null)) return MatchKeywordAlt(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        public Flowable  MatchKeywordAlt(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.SystemName)) return cframe; else return KStream.theEmptyStream; }
        public Flowable  MatchSecondKeyword(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentIdSymbol); if(( temp_exp != null)) return MatchTrailKeyword(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        public Flowable  MatchTrailKeyword(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.QualifiedThreadPriorityName)) return cframe; else return KStream.theEmptyStream; }
        public Flowable  MatchFirstKeyword(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentDotSymbol); if(( temp_exp != null)) return MatchFirstTail(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// First operand of the outer form: MatchFunctorTail checks (PercentIdSymbol
        /// ClassTag1Text), and label 0 then requires PriorityName as the only remaining operand.
        /// </summary>
        public Flowable  MatchFirstTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_16 = MatchFunctorTail(exp.car,cframe,env,globals); int temp_17 = 0; object[]  temp_18 = new object[] { exp.cdr, env, globals };
return   temp_16.flatmap(new GenericInternalFunction(this, temp_17, temp_18)); } return KStream.theEmptyStream; }
        public Flowable  MatchFunctorKeyword(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.PriorityName)) return cframe; else return KStream.theEmptyStream; }
        public Flowable  MatchFunctorTail(Sexp exp, Frame  cframe, Environment env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentIdSymbol); if(( temp_exp != null)) return MatchTailKeyword(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        public Flowable  MatchTailKeyword(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.ClassTag1Text)) return cframe; else return KStream.theEmptyStream; }
        /// <summary>
        /// Continuation dispatcher for the flatmap steps: arg is the frame produced by the previous
        /// step and state carries the rest list, env and globals in that order, matching the casts
        /// here; the label picks the step that consumes the rest. Unknown labels return null rather
        /// than the empty stream.
        /// </summary>
        public override Flowable  call(int label, object[] state, Sexp arg)
        {
            switch(label)
            {
                case  0:
                {
                    return MatchFunctorKeyword((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
                case  1:
                {
                    return MatchKeyword((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
                case  2:
                {
                    return MatchKeywordOne((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
                case  3:
                {
                    return BindCframe((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
                case  4:
                {
                    return MatchSingleItemAlt((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
                case  5:
                {
                    return MatchSingleItem((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
            }
            return null;
        }
        public override Flowable  match(Sexp exp, Frame  cframe, Environment  env, Globals  globals)
        {
 return MatchExpression(exp,cframe,env,globals); }
        public ArgsMatcher()
        {
        }
    }
    /// <summary>
    /// Matches (PercentCallSymbol (PercentDotSymbol (PercentIdSymbol BaseText) StartName)
    /// (PercentParamSymbol)); it binds nothing, so a success returns the starting frame.
    /// </summary>
    public class  PairMatcher:SchMatcherFunc
    {
        public  Flowable  MatchPairHead(Sexp exp, Frame  cframe, Environment  env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentCallSymbol); if(( temp_exp != null)) return MatchPairTail(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// Checks the first operand, then label 1 requires exactly one further operand, the
        /// PercentParamSymbol form.
        /// </summary>
        public Flowable  MatchPairTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_28 = MatchPairFirst(exp.car,cframe,env,globals); int temp_29 = 1; object[]  temp_30 = new object[] { exp.cdr, env, globals };
return   temp_28.flatmap(new GenericInternalFunction(this, temp_29, temp_30)); } return KStream.theEmptyStream; }
        public Flowable  MatchPairSingle(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil) return MatchPairInner(exp.car,cframe,env,globals); else return KStream.theEmptyStream; }
        public Flowable  MatchPairInner(Sexp exp, Frame  cframe, Environment  env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentParamSymbol); if(( temp_exp != null)) return MatchEmptyTail(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// The PercentParamSymbol form must have no operands: (PercentParamSymbol) matches,
        /// (PercentParamSymbol y) fails.
        /// </summary>
        public Flowable  MatchEmptyTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }
        public Flowable  MatchPairFirst(Sexp exp, Frame  cframe, Environment  env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentDotSymbol); if(( temp_exp != null)) return MatchPairRest(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        /// <summary>
        /// The first operand must be (PercentIdSymbol BaseText), then label 0 requires the only
        /// remaining operand to be StartName.
        /// </summary>
        public Flowable  MatchPairRest(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if (exp != Compound.nil) { Flowable  temp_18 = MatchPairLead(exp.car,cframe,env,globals); int temp_19 = 0; object[]  temp_20 = new object[] { exp.cdr, env, globals };
return   temp_18.flatmap(new GenericInternalFunction(this, temp_19, temp_20)); } return KStream.theEmptyStream; }
        public Flowable  MatchPairKeyword(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.StartName)) return cframe; else return KStream.theEmptyStream; }
        public Flowable  MatchPairLead(Sexp exp, Frame  cframe, Environment  env, Globals  globals)
        {
 { Sexp  temp_exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentIdSymbol); if(( temp_exp != null)) return MatchPairLeadKeyword(((Compound)temp_exp).cdr, cframe, env, globals); return KStream.theEmptyStream; }
}
        public Flowable  MatchPairLeadKeyword(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
 if( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ThreadingAtoms.BaseText)) return cframe; else return KStream.theEmptyStream; }
        /// <summary>
        /// Same continuation scheme as ArgsMatcher.call, with labels 0 and 1 only.
        /// </summary>
        public override Flowable  call(int label, object[] state, Sexp arg)
        {
            switch(label)
            {
                case  0:
                {
                    return MatchPairKeyword((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
                case  1:
                {
                    return MatchPairSingle((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
                }
            }
            return null;
        }
        public override Flowable  match(Sexp exp, Frame  cframe, Environment  env, Globals  globals)
        {
 return MatchPairHead(exp,cframe,env,globals); }
        public PairMatcher()
        {
        }
    }
    }
}
