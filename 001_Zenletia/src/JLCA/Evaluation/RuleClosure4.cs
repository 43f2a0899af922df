/*
 * Implements four rewrite rules that each match one call expression, bind its pieces to variables,
 * type-check them and build a replacement expression; the closure id given at construction picks
 * the rule. apply runs the matching as a chain of parse, bind and check methods that pass a
 * growing Frame along. Steps that can yield several solutions are linked by flatmap with a
 * GenericInternalFunction, and its integer label selects the case in call that resumes the chain.
 * A matching frame is adjoined to the closure's environment, and the rule's Execute...Query method
 * builds the output from operators looked up in that environment. When nothing matches, apply
 * returns the empty stream, returns the symbol it was given, or throws, depending on its exp
 * argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Evaluation
{
	/// <summary>
	/// closureid picks the rule: 3 uses the RunSingleGoal chain, 2 RunAlternatives, 1 RunNegation
	/// and 0 RunAssertion. Labels 0 to 23 in call resume these chains: labels 0 to 6 belong to rule
	/// 0, 7 to 13 to rule 1, 14 to 18 to rule 2 and 19 to 23 to rule 3.
	/// </summary>
	public class RuleClosure4:ClosureAtom
	{
        /// <summary>
        /// Entry point for rule 3. args must hold exactly one expression. An empty list, or a list
        /// of two or more, gives the empty stream before any matching starts.
        /// </summary>
        public Flowable RunSingleGoal(Compound exp,Environment env,Globals globals)
        {
        	// Matching starts from the empty PairFrame, so no bindings from an earlier apply are
        	// present in the frames this call produces.
        	Frame cframe = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return RunGoalExpression(exp.car,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an expression whose functor is CallToken. wfeFunctorCheckExpression returns
        /// null otherwise, and the rule then fails with the empty stream.
        /// </summary>
        public Flowable RunGoalExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // The check's result replaces exp and is cast to Compound, and its cdr is the call's
            // argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallToken) ) != null){
              return RunGoalTail(((Compound)exp).cdr, cframe, env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first call argument must be a DotToken expression with two operands, which
        /// ParseClauseHead binds to ASymbol and BSymbol. For each resulting frame, label 22 passes
        /// the remaining arguments to ConjoinGoals. A call with no arguments fails here.
        /// </summary>
        public Flowable RunGoalTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              // The state is built as (rest of list, env, globals), and that order must match the
              // casts made for label 22 in call.
              return ParseClauseHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,22, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Handles the second call argument. It is bound to P1, and the frame is kept only if
        /// TypeOfCheck accepts P1 against Id(TopLevelWindowInterfaceName). Label 21 then sends the
        /// remaining arguments to ConjoinLastGoal. An empty list here means the call had only the
        /// DotToken argument, and the rule fails.
        /// </summary>
        public Flowable ConjoinGoals(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              // The Bind method runs first to extend the frame, then the Apply method filters it.
              // Despite their names, BindSecondConjunct and ApplyFirstConjunct both act on P1.
              return ApplyFirstConjunct(BindSecondConjunct(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,21, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The third argument must also be the last. If there is no argument left, or more than
        /// one, the rule fails, so rule 3 matches only a call with exactly three arguments: the
        /// two-operand DotToken expression, then P1, then P2. The argument is bound to P2 and
        /// checked against Id(JavaStringType).
        /// </summary>
        public Flowable ConjoinLastGoal(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return ApplyConjoinedMatch(BindFirstConjunct(exp.car,cframe,env,globals),env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters one candidate frame by a type check run in env extended with that frame. An
        /// empty check result drops the frame. A single result keeps the frame unless it is
        /// Globals.FALSE. Several results are flatmapped through label 20, which yields the frame
        /// once for each result that is not FALSE: results x, FALSE, y give the frame twice.
        /// </summary>
        public Flowable ApplyConjoinedMatch(Flowable matchresult,Environment env,Globals globals)
        {
            // matchresult is either the empty stream, when binding failed, or a Frame acting as a
            // one-solution stream. Only in the second case is the cast to Frame below valid.
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              // adjoin layers the frame over env, which lets lookupVariable in the check find P2
              // and the other variables bound during matching.
              tempresult = ResolveConjoinedEnv(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                // This is a reference comparison: only the Globals.FALSE object itself counts as
                // failure, and any other single value passes.
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,20,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Evaluates TypeOfCheck applied to the list (P2, Id(JavaStringType)), where Id is the
        /// IdToken operator applied to a one-element list. Each cross with Compound.consFunc
        /// prepends one element, and the list ends with Compound.nil. Every operator is looked up
        /// in the environment and is not defined in this class.
        /// </summary>
        public Flowable ResolveConjoinedEnv(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P2 to the given argument and returns the extended frame. The frame also serves as
        /// the single-solution Flowable that ApplyConjoinedMatch expects.
        /// </summary>
        public Flowable BindFirstConjunct(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P2, exp));
            return cframe;
        }

        /// <summary>
        /// The same filter as ApplyConjoinedMatch, but it uses ResolveSecondConjunct, so it keeps
        /// frames whose P1 passes. Label 19 handles a check that returns several results.
        /// </summary>
        public Flowable ApplyFirstConjunct(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveSecondConjunct(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,19,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P1 against Id(TopLevelWindowInterfaceName). In rule 3 this is the only check that
        /// does not use JavaStringType.
        /// </summary>
        public Flowable ResolveSecondConjunct(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.TopLevelWindowInterfaceName).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P1, not P2, to the second call argument, whatever the method's name suggests.
        /// </summary>
        public Flowable BindSecondConjunct(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P1, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a DotToken functor and passes its operand list to BindClauseArgs. Any other
        /// first argument makes the rule fail.
        /// </summary>
        public Flowable ParseClauseHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotToken) ) != null){
              return BindClauseArgs(((Compound)exp).cdr,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly two operands. For operands (x, y) it binds ASymbol to x and BSymbol to y
        /// and returns the frame. One operand, or three, gives the empty stream.
        /// </summary>
        public Flowable BindClauseArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2){
              // The frame returned by addBinding is assigned back, so the second binding extends
              // the first and the returned frame holds both.
              cframe = cframe.addBinding(new Binding(Symbols.ASymbol, exp.car));
              exp = exp.cdr;
              cframe = cframe.addBinding(new Binding(Symbols.BSymbol, exp.car));
              exp = exp.cdr;
              return cframe;
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 3's output in an environment that already holds ASymbol, BSymbol, P1 and P2.
        /// Two calls run first for their effects, and forceAllSolutions drains each one so it runs
        /// before the result expression is built. Their results are discarded.
        /// </summary>
        public Flowable ExecuteMainQuery(Environment env,Globals globals)
        {
            // RemoveSourceExpression is applied to a one-element list holding the value bound to
            // ASymbol, the first DotToken operand.
            env.lookupVariable(Symbols.RemoveSourceExpression).apply( env.lookupVariable(Symbols.ASymbol).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
            // MUtils.theexecuting pairs a one-element AddPreStats compound with the
            // StatementsControl value, and the result is applied to an empty argument list.
            MUtils.theexecuting((new Compound(Symbols.AddPreStats, Compound.nil)),env.lookupVariable(Symbols.StatementsControl)).apply(Compound.nil,null,globals).forceAllSolutions();
            // The result is MapCast applied to (IntegerOperator(), call). Here call is
            // CallOperator applied to a DotOperator chain and a ParamOperator list of
            // ArrowToken(P1) and ArrowToken(P2). The chain starts with IdOperator(SystemName), and
            // each DotOperator takes the previous result as its first operand and adds
            // WindowsName, FormsName, MessageBoxName and ShowName in turn, so SystemName ends up
            // innermost.
            return env.lookupVariable(Symbols.MapCast).apply( env.lookupVariable(Symbols.IntegerOperator).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.IdOperator).apply( ((Sexp)TranslationConstants.SystemName).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.WindowsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.MessageBoxName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.ShowName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply( env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Entry point for rule 2. It has the same shape as RunSingleGoal: exactly one argument
        /// expression, matched from an empty frame, or the empty stream otherwise.
        /// </summary>
        public Flowable RunAlternatives(Compound exp,Environment env,Globals globals)
        {
        	Frame cframe = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return ParseAlternativeHead(exp.car,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a CallToken functor and passes the call's argument list on. Any other
        /// expression fails the rule.
        /// </summary>
        public Flowable ParseAlternativeHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallToken) ) != null){
              return RunAlternativeTail(((Compound)exp).cdr,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds ASymbol and BSymbol from the DotToken first argument through ParseAlternativeArgs.
        /// Label 17 then runs RunAlternativeBody on the remaining arguments for each frame.
        /// </summary>
        public Flowable RunAlternativeTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ParseAlternativeArgs(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,17, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the second call argument to P1 and keeps the frame only if P1 passes the check
        /// against Id(JavaStringType). Label 16 then continues with RunAlternativeLast.
        /// </summary>
        public Flowable RunAlternativeBody(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ApplyAlternativeBody(BindAlternativeBody(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,16, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument may remain. It is bound to P2 and checked against
        /// Id(JavaStringType). Rule 2 therefore matches the same three-argument shape as rule 3 and
        /// differs only in the type P1 must have.
        /// </summary>
        public Flowable RunAlternativeLast(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return ApplyAlternativeMatch(BindAlternativeHead(exp.car,cframe,env,globals),env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters the frame by ResolveAlternativeHead, the P2 check. An empty result drops the
        /// frame, a single result keeps it unless it is FALSE, and several results go through label
        /// 15.
        /// </summary>
        public Flowable ApplyAlternativeMatch(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveAlternativeHead(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,15,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P2 against Id(JavaStringType). The expression is the same as ResolveConjoinedEnv.
        /// </summary>
        public Flowable ResolveAlternativeHead(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P2 to the last call argument and returns the extended frame.
        /// </summary>
        public Flowable BindAlternativeHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P2, exp));
            return cframe;
        }

        /// <summary>
        /// Filters the frame by ResolveAlternativeBody, the P1 check, with the same handling of
        /// empty, single and multiple results. Label 14 covers the multiple case.
        /// </summary>
        public Flowable ApplyAlternativeBody(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveAlternativeBody(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,14,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P1 against Id(JavaStringType), where rule 3 checks P1 against
        /// TopLevelWindowInterfaceName.
        /// </summary>
        public Flowable ResolveAlternativeBody(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P1 to the second call argument.
        /// </summary>
        public Flowable BindAlternativeBody(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P1, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a DotToken functor and passes its operands to BindAlternativeArgs.
        /// </summary>
        public Flowable ParseAlternativeArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotToken) ) != null){
              return BindAlternativeArgs(((Compound)exp).cdr,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two operands are bound to ASymbol and BSymbol in order. Any other count makes
        /// the rule fail.
        /// </summary>
        public Flowable BindAlternativeArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2){
              cframe = cframe.addBinding(new Binding(Symbols.ASymbol, exp.car));
              exp = exp.cdr;
              cframe = cframe.addBinding(new Binding(Symbols.BSymbol, exp.car));
              exp = exp.cdr;
              return cframe;
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the same output as ExecuteMainQuery, including both forced calls
        /// (RemoveSourceExpression on ASymbol, then AddPreStats through StatementsControl) and a
        /// parameter list of ArrowToken(P1) and ArrowToken(P2).
        /// </summary>
        public Flowable ExecuteAlternativeQuery(Environment env,Globals globals)
        {
            env.lookupVariable(Symbols.RemoveSourceExpression).apply( env.lookupVariable(Symbols.ASymbol).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
            MUtils.theexecuting((new Compound(Symbols.AddPreStats, Compound.nil)),env.lookupVariable(Symbols.StatementsControl)).apply(Compound.nil,null,globals).forceAllSolutions();
            return env.lookupVariable(Symbols.MapCast).apply( env.lookupVariable(Symbols.IntegerOperator).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.IdOperator).apply( ((Sexp)TranslationConstants.SystemName).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.WindowsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.MessageBoxName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.ShowName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply( env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Entry point for rule 1. It requires exactly one argument expression and starts matching
        /// from an empty frame.
        /// </summary>
        public Flowable RunNegation(Compound exp,Environment env,Globals globals)
        {
        	Frame cframe = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return ParseNegationHead(exp.car,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a CallToken functor and passes the call's argument list to RunNegationTail.
        /// </summary>
        public Flowable ParseNegationHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallToken) ) != null){
              return RunNegationTail(((Compound)exp).cdr,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds ASymbol and BSymbol from the DotToken first argument. Label 12 then runs
        /// RunNegationBody on the remaining arguments.
        /// </summary>
        public Flowable RunNegationTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ParseNegationArgs(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,12, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the second call argument to P1 and checks it against
        /// Id(TopLevelWindowInterfaceName). Label 11 passes the rest to RunNegationStep.
        /// </summary>
        public Flowable RunNegationBody(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ApplyNegationTest(BindNegationTest(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,11, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the third call argument to P2 and checks it against Id(JavaStringType). Label 10
        /// passes the rest to RunNegationLast.
        /// </summary>
        public Flowable RunNegationStep(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ApplyNegationBody(BindNegationBody(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,10, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The fourth argument must be the last. It is bound to P3 and checked against
        /// Id(JavaStringType). Rule 1 therefore matches only a call with four arguments: the
        /// DotToken expression, then P1, P2 and P3.
        /// </summary>
        public Flowable RunNegationLast(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return ApplyNegationMatch(BindNegationHead(exp.car,cframe,env,globals),env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters the frame by the P3 check, with the same handling of empty, single and multiple
        /// results as the other Apply methods. Label 9 covers the multiple case.
        /// </summary>
        public Flowable ApplyNegationMatch(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveNegationEnv(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,9,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P3 against Id(JavaStringType).
        /// </summary>
        public Flowable ResolveNegationEnv(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P3).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P3 to the fourth call argument.
        /// </summary>
        public Flowable BindNegationHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P3, exp));
            return cframe;
        }

        /// <summary>
        /// Filters the frame by the P2 check and uses label 8 when the check returns several
        /// results.
        /// </summary>
        public Flowable ApplyNegationBody(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveNegationBody(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,8,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P2 against Id(JavaStringType).
        /// </summary>
        public Flowable ResolveNegationBody(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P2 to the third call argument.
        /// </summary>
        public Flowable BindNegationBody(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P2, exp));
            return cframe;
        }

        /// <summary>
        /// Filters the frame by the P1 check and uses label 7 when the check returns several
        /// results.
        /// </summary>
        public Flowable ApplyNegationTest(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveNegationTest(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,7,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P1 against Id(TopLevelWindowInterfaceName), the same check rule 3 applies to P1.
        /// </summary>
        public Flowable ResolveNegationTest(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.TopLevelWindowInterfaceName).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P1 to the second call argument.
        /// </summary>
        public Flowable BindNegationTest(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P1, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a DotToken functor for the first call argument and passes its operands on.
        /// </summary>
        public Flowable ParseNegationArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotToken) ) != null){
              return BindNegationArgs(((Compound)exp).cdr,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds exactly two operands to ASymbol and BSymbol. Any other count fails the rule.
        /// </summary>
        public Flowable BindNegationArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2){
              cframe = cframe.addBinding(new Binding(Symbols.ASymbol, exp.car));
              exp = exp.cdr;
              cframe = cframe.addBinding(new Binding(Symbols.BSymbol, exp.car));
              exp = exp.cdr;
              return cframe;
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Has the same structure as ExecuteMainQuery, with both forced calls run first. The
        /// ParamOperator list has three entries, ArrowToken(P1), ArrowToken(P2) and ArrowToken(P3),
        /// one for each argument rule 1 matched.
        /// </summary>
        public Flowable ExecuteNegationQuery(Environment env,Globals globals)
        {
            env.lookupVariable(Symbols.RemoveSourceExpression).apply( env.lookupVariable(Symbols.ASymbol).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
            MUtils.theexecuting((new Compound(Symbols.AddPreStats, Compound.nil)),env.lookupVariable(Symbols.StatementsControl)).apply(Compound.nil,null,globals).forceAllSolutions();
            return env.lookupVariable(Symbols.MapCast).apply( env.lookupVariable(Symbols.IntegerOperator).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.IdOperator).apply( ((Sexp)TranslationConstants.SystemName).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.WindowsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.MessageBoxName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.ShowName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply( env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P3).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Entry point for rule 0. It requires exactly one argument expression and starts matching
        /// from an empty frame.
        /// </summary>
        public Flowable RunAssertion(Compound exp,Environment env,Globals globals)
        {
        	Frame cframe = PairFrame.nil;
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return ParseAssertionHead(exp.car,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a CallToken functor and passes the call's argument list to RunAssertionTail.
        /// </summary>
        public Flowable ParseAssertionHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallToken) ) != null){
              return RunAssertionTail(((Compound)exp).cdr,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds ASymbol and BSymbol from the DotToken first argument. Label 5 continues with
        /// RunAssertionBody.
        /// </summary>
        public Flowable RunAssertionTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ParseAssertionArgs(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the second call argument to P1 and checks it against Id(JavaStringType). Label 4
        /// passes the rest to RunAssertionSecond.
        /// </summary>
        public Flowable RunAssertionBody(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ApplyAssertionTest(BindAssertionTest(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,4, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the third call argument to P2 and checks it against Id(JavaStringType). Label 3
        /// passes the rest to RunAssertionLast.
        /// </summary>
        public Flowable RunAssertionSecond(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil){
              return ApplyAssertionBody(BindAssertionBody(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,3, exp.cdr, env, globals));
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The fourth argument must be the last. It is bound to P3 and checked by
        /// ResolveAssertionEnv, so rule 0 matches four-argument calls, as rule 1 does, but with
        /// different checks.
        /// </summary>
        public Flowable RunAssertionLast(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp!=Compound.nil && exp.cdr==Compound.nil){
              return ApplyAssertionMatch(BindAssertionHead(exp.car,cframe,env,globals),env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters the frame by the P3 check and uses label 2 when the check returns several
        /// results.
        /// </summary>
        public Flowable ApplyAssertionMatch(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveAssertionEnv(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,2,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P3 against the value of IntegerToken applied to an empty list, not against a name
        /// wrapped in IdToken as the other checks do.
        /// </summary>
        public Flowable ResolveAssertionEnv(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P3).cross(Compound.consFunc, env.lookupVariable(Symbols.IntegerToken).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P3 to the fourth call argument.
        /// </summary>
        public Flowable BindAssertionHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P3, exp));
            return cframe;
        }

        /// <summary>
        /// Filters the frame by the P2 check and uses label 1 when the check returns several
        /// results.
        /// </summary>
        public Flowable ApplyAssertionBody(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveAssertionBody(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,1,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P2 against Id(JavaStringType).
        /// </summary>
        public Flowable ResolveAssertionBody(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P2 to the third call argument.
        /// </summary>
        public Flowable BindAssertionBody(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P2, exp));
            return cframe;
        }

        /// <summary>
        /// Filters the frame by the P1 check and uses label 0 when the check returns several
        /// results.
        /// </summary>
        public Flowable ApplyAssertionTest(Flowable matchresult,Environment env,Globals globals)
        {
            if (matchresult==KStream.theEmptyStream){
              return KStream.theEmptyStream;
            }else{
              Flowable result = null;
              Flowable tempresult = null;
              tempresult = ResolveAssertionTest(env.adjoin((Frame)matchresult),globals);
              if (tempresult==KStream.theEmptyStream){
                result = KStream.theEmptyStream;
              }else if (tempresult.isSingletonStream()){
                if (tempresult!=Globals.FALSE){
                  result = matchresult;
                }else{
                  result = KStream.theEmptyStream;
                }
              }else{
                result = tempresult.flatmap(new GenericInternalFunction(this,0,matchresult));
              }
              return result;
            }
        }

        /// <summary>
        /// Checks P1 against Id(JavaStringType).
        /// </summary>
        public Flowable ResolveAssertionTest(Environment env,Globals globals)
        {
        	return env.lookupVariable(Symbols.TypeOfCheck).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, env.lookupVariable(Symbols.IdToken).apply( ((Sexp)TranslationConstants.JavaStringType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Binds P1 to the second call argument.
        /// </summary>
        public Flowable BindAssertionTest(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.P1, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a DotToken functor for the first call argument and passes its operands on.
        /// </summary>
        public Flowable ParseAssertionArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotToken) ) != null){
              return BindAssertionArgs(((Compound)exp).cdr,cframe,env,globals);
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds exactly two operands to ASymbol and BSymbol. Any other count fails the rule.
        /// </summary>
        public Flowable BindAssertionArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2){
              cframe = cframe.addBinding(new Binding(Symbols.ASymbol, exp.car));
              exp = exp.cdr;
              cframe = cframe.addBinding(new Binding(Symbols.BSymbol, exp.car));
              exp = exp.cdr;
              return cframe;
            }else{
              return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unlike the other three rules, this method does not call RemoveSourceExpression or the
        /// AddPreStats step. It first defines Vartemp in env as ArrowToken(P3) and forces that
        /// value. Only after that does it build the output.
        /// </summary>
        public Flowable ExecuteAssertionQuery(Environment env,Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Vartemp, env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P3).cross(Compound.consFunc, Compound.nil),null,globals))).forceAllSolutions();
            // Has the same MapCast and CallOperator shape as the other rules. Its parameter list
            // is ArrowToken(P1), then ArrowToken(P2), then GetIcon(P3) joined with appendFunc
            // instead of consFunc. So GetIcon's result becomes the tail of the list instead of
            // being added as one element.
            return env.lookupVariable(Symbols.MapCast).apply( env.lookupVariable(Symbols.IntegerOperator).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.DotOperator).apply( env.lookupVariable(Symbols.IdOperator).apply( ((Sexp)TranslationConstants.SystemName).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.WindowsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormsName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.MessageBoxName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, ((Sexp)TranslationConstants.ShowName).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply( env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P1).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ArrowToken).apply( env.lookupVariable(Symbols.P2).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(Symbols.GetIcon).apply( env.lookupVariable(Symbols.P3).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.appendFunc, Compound.nil))),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
        }

        /// <summary>
        /// Runs the continuation steps for every GenericInternalFunction this class creates. label
        /// picks the step, state holds the values given when the function was built, and arg is the
        /// current stream element. The labels fall into three groups: frame filters, steps that
        /// advance argument matching, and steps that run a rule's output.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
			Flowable result = null;
			switch (label)
			{
            // Labels 0 to 2 filter rule 0's type checks. state[0] is the candidate frame and arg
            // is one check result, and the frame passes for any result other than Globals.FALSE.
            case 0:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  // An early return of the empty stream means this check result adds no solution,
                  // so the frame is dropped for it.
                  return KStream.theEmptyStream;
                }
              }
                break;
            case 1:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            case 2:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            // Labels 3 to 5 advance rule 0's argument matching. state holds (remaining arguments,
            // env, globals) in the order the creating method passed them, and arg is the frame
            // built so far.
            case 3:
              {
                result = RunAssertionLast((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            case 4:
              {
                result = RunAssertionSecond((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            case 5:
              {
                result = RunAssertionBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            // Labels 6, 13, 18 and 23 run one rule's output for a single matching solution when
            // apply received CallXOperator. Here state[0] is globals.
            case 6:
              {
                // The closure's own environment is extended with the solution's frame. The result
                // is stored in the static InternalFunction.addjoinresult before use, so the next
                // such step overwrites it.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExecuteAssertionQuery(InternalFunction.addjoinresult,(Globals)state[0]);
              }
                break;
            // Labels 7 to 9 filter rule 1's type checks in the same way as labels 0 to 2.
            case 7:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            case 8:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            case 9:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            // Labels 10 to 12 advance rule 1's argument matching with state (remaining arguments,
            // env, globals).
            case 10:
              {
                result = RunNegationLast((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            case 11:
              {
                result = RunNegationStep((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            case 12:
              {
                result = RunNegationBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            // Runs rule 1's output for one solution, in the same way as label 6.
            case 13:
              {
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExecuteNegationQuery(InternalFunction.addjoinresult,(Globals)state[0]);
              }
                break;
            // Labels 14 and 15 filter rule 2's type checks.
            case 14:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            case 15:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            // Labels 16 and 17 advance rule 2's argument matching.
            case 16:
              {
                result = RunAlternativeLast((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            case 17:
              {
                result = RunAlternativeBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            // Runs rule 2's output for one solution.
            case 18:
              {
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExecuteAlternativeQuery(InternalFunction.addjoinresult,(Globals)state[0]);
              }
                break;
            // Labels 19 and 20 filter rule 3's type checks.
            case 19:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            case 20:
              {
                if (arg != Globals.FALSE)
                {
                  result = (Flowable)state[0];
                }
                else {
                  return KStream.theEmptyStream;
                }
              }
                break;
            // Labels 21 and 22 advance rule 3's argument matching.
            case 21:
              {
                result = ConjoinLastGoal((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            case 22:
              {
                result = ConjoinGoals((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              }
                break;
            // Runs rule 3's output for one solution.
            case 23:
              {
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExecuteMainQuery(InternalFunction.addjoinresult,(Globals)state[0]);
              }
                break;
			}
			// A label with no case falls through the switch and returns null.
			return result;
        }

        /// <summary>
        /// Selects which rule apply runs. Only the values 0 to 3 have a case.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// Only env goes to the base class, which keeps it as the env used in apply and call.
        /// globals is not stored and is passed on each call instead.
        /// </summary>
        public RuleClosure4(int cid, Environment env,Globals globals):base(env)
        {
           closureid = cid;
        }

        /// <summary>
        /// Matches args against the selected rule. If exp is CallXOperator, every matching frame is
        /// processed through flatmap. Otherwise only the first matching frame (getHead) is used,
        /// and its output is built at once. exp also decides the result when matching fails.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            Flowable result = null;
            Flowable args1 = null;
            switch (closureid)
            {
               case 3:
                   // For example, rule 3 given one call whose arguments are a two-operand DotToken
                   // expression and two values that pass the checks yields a frame binding
                   // ASymbol, BSymbol, P1 and P2.
                   args1 = RunSingleGoal(args,env,globals);
                   if (args1!=KStream.theEmptyStream){
                     // Any exp other than CallXOperator, including null, takes this
                     // single-solution path.
                     if (exp != Symbols.CallXOperator){
                       result = ExecuteMainQuery(env.adjoin((Frame)args1.getHead()),globals);
                     }else {
                       // Only globals is captured for label 23, because call takes the frame from
                       // each element and the environment from the closure.
                       result = args1.flatmap(new GenericInternalFunction(this,23,globals));
                     }
                   }
                   break;
               case 2:
                   args1 = RunAlternatives(args,env,globals);
                   if (args1!=KStream.theEmptyStream){
                     if (exp != Symbols.CallXOperator){
                       result = ExecuteAlternativeQuery(env.adjoin((Frame)args1.getHead()),globals);
                     }else {
                       result = args1.flatmap(new GenericInternalFunction(this,18,globals));
                     }
                   }
                   break;
               case 1:
                   args1 = RunNegation(args,env,globals);
                   if (args1!=KStream.theEmptyStream){
                     if (exp != Symbols.CallXOperator){
                       result = ExecuteNegationQuery(env.adjoin((Frame)args1.getHead()),globals);
                     }else {
                       result = args1.flatmap(new GenericInternalFunction(this,13,globals));
                     }
                   }
                   break;
               case 0:
                   args1 = RunAssertion(args,env,globals);
                   if (args1!=KStream.theEmptyStream){
                     if (exp != Symbols.CallXOperator){
                       result = ExecuteAssertionQuery(env.adjoin((Frame)args1.getHead()),globals);
                     }else {
                       result = args1.flatmap(new GenericInternalFunction(this,6,globals));
                     }
                   }
                   break;
            }
            // Failure handling: a CallXOperator caller gets the empty stream, a SymbolAtom exp is
            // returned as the result, and any other value or null raises UnknownErrorException
            // with exp's text or "Out of the language". If closureid matched no case, args1 is
            // still null, this block is skipped and null is returned.
            if (args1==KStream.theEmptyStream){
               if (exp == Symbols.CallXOperator){
                 result = KStream.theEmptyStream;
               }else if (exp is SymbolAtom){
                 result = exp;
               }else {
                 throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language":exp.ToString());
               }
            }
            return result;
        }
	}
}
